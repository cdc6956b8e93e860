using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.ComponentModel;

namespace CodingClient
{
    /// <summary>
    /// Keeps the undo and redo stacks, and also tracks which transitions differ from the server
    /// state. A transition counts as unsaved while it sits in either unsaved list.
    /// </summary>
    internal class CommandGroup : INotifyPropertyChanged
    {
        protected internal List<StateTransition> UndoableCommands = new List<StateTransition>();
        protected internal List<StateTransition> RedoableCommands = new List<StateTransition>();

        /**
         * UnsavedUndoableCommands are the commands that have been carried out on the VM but have not been saved to the server.
         * These commands would have to be undone to revert back to the state of the VM on the server
         * 
         * UnsavedRedoableCommands are the commands that were unsaved, and have been undone.  These may be similar to commands
         * that were undone but are still on the server.  
         */ 
        protected internal List<StateTransition> UnsavedUndoableCommands = new List<StateTransition>();
        protected internal List<StateTransition> UnsavedRedoableCommands = new List<StateTransition>();

        /// <summary>
        /// Counts every undoable transition, whether saved or not.
        /// </summary>
        public int UndoCount
        {
            get { return UndoableCommands.Count; }
        }

        public int RedoCount
        {
            get { return RedoableCommands.Count; }
        }

        /// <summary>
        /// Document should add a new command to the unsaved commands when it's done executing, though it may have plugged
        /// a command that exists in the unsaved redoable section 
        /// </summary>
        protected internal void AddUnsavedUndoableState(StateTransition state)
        {
            // Re-doing a transition that was undone while unsaved cancels that pending change
            // instead of recording a new one. Contains relies on StateTransition equality.
            if (UnsavedRedoableCommands.Contains(state))
            {
                UnsavedRedoableCommands.Remove(state);
            }
            else
            {
                UnsavedUndoableCommands.Add(state);
            }

            NotifyPropertyChanged("UnsavedCount");
        }

        internal void AddUnsavedRedoableState(StateTransition state)
        {
            // Undoing a transition that is still unsaved cancels it. Undoing one that is not in
            // the unsaved list records it as an unsaved reversal.
            if (UnsavedUndoableCommands.Contains(state))
            {
                UnsavedUndoableCommands.Remove(state);
            }
            else
            {
                UnsavedRedoableCommands.Add(state);
            }

            NotifyPropertyChanged("UnsavedCount");
        }

        /// <summary>
        /// If a document is saved down at operation index 5 then it probably added 2 new undo commands and cleared its redoable commands list.
        /// We would need to remove those two items from the unsaved commands list.  However, it's possible that those commands that were saved
        /// down are the commands that were in the unsaved Redoable Commands.  In this case we would want to remove them from that list.
        /// Conversely it's possible that those states were actually added down to the unsaved redoable commands lists, in which case we'd want
        /// to move the states to the unsaved undoable commands list.
        /// </summary>
        internal void ClearAfterSave(List<StateTransition> savedUndoableCommands, List<StateTransition> savedRedoableCommands, Type t, int operationIndex)
        {
            // Only transitions whose command is of type t, or a subclass of t, are reconciled. All
            // others stay as they are.
            foreach (StateTransition state in savedUndoableCommands.Where(state => state.Command.GetType() == t || state.Command.GetType().IsSubclassOf(t)))
            {
                // The server now holds this transition as done. If it was pending locally as done,
                // it is settled. Otherwise it is recorded once as unsaved redoable.
                if (UnsavedUndoableCommands.Contains(state))
                {
                    UnsavedUndoableCommands.Remove(state);
                }
                else if (!UnsavedRedoableCommands.Contains(state))
                {
                    UnsavedRedoableCommands.Add(state);
                }
            }

            foreach (StateTransition state in savedRedoableCommands.Where(state => state.Command.GetType() == t || state.Command.GetType().IsSubclassOf(t)))
            {
                // This mirrors the loop above for transitions the server holds as undone.
                if (UnsavedRedoableCommands.Contains(state))
                {
                    UnsavedRedoableCommands.Remove(state);
                }
                else if (!UnsavedUndoableCommands.Contains(state))
                {
                    UnsavedUndoableCommands.Add(state);
                }
            }

            NotifyPropertyChanged("UnsavedCount");
        }

        /// <summary>
        /// Drops unsaved entries at or below operationIndex from both lists. For example, 5 removes
        /// entries with index 1 to 5 but keeps 6.
        /// </summary>
        public void RemoveEarlierStates(int operationIndex)
        {
            UnsavedUndoableCommands.RemoveAll(state => state.OperationIndex <= operationIndex);
            UnsavedRedoableCommands.RemoveAll(state => state.OperationIndex <= operationIndex);

            NotifyPropertyChanged("UnsavedCount");
        }

        #region ObservablePattern
        /// <summary>
        /// Raised when a property changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Fires the PropertyChanged event.
        /// </summary>
        /// <param name="propertyName"></param>
        private void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }


}
