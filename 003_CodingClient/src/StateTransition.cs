using System;
using System.Linq;

namespace CodingClient
{
    /// <summary>Pairs a command with the memento that
    /// records the state belonging to it.
    /// </summary>
    public class StateTransition
    {
        /// <summary>Creates a transition from a command and its memento.</summary>
        public StateTransition(CommandBase command, MementoBase memento)
        {
            // Neither argument is checked, so null is stored as given; OperationIndex is left at 0
            // until assigned.
            this.Command = command;
            Memento = memento;
        }
        /// <summary>Get or Set the Command of this transition.
        /// </summary>
        public CommandBase Command { get; set; }
        /// <summary>Get or Set the Memento of this transition.
        /// </summary>
        public MementoBase Memento { get; set; }
        /// <summary>Get or Set the index of the operation this transition belongs to.
        /// </summary>
        public Int32 OperationIndex { get; set; }
    }

}
