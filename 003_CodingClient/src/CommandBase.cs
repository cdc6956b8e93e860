/*
 * Defines the contract that the undoable commands follow: Execute, Undo and Redo plus two XML
 * forms. The base class gives each command instance a sequence number as its ID.
 */
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;
using CodingClient.Navigation;

namespace CodingClient
{
    public interface ICommandBase
    {
        bool Execute();
        bool Undo();
        bool Redo();

        XElement ToCommandXML();
        XElement ToPersistentCommandXML();

        bool IsSaveable();
    }

    public abstract class CommandBase : ICommandBase
    {
        #region Shared Members
        /// <summary>
        /// Shared by all subclasses, so IDs rise across command types: the first command built gets
        /// 1 and the next gets 2.
        /// </summary>
        private static int _commandIDBase = 0;

        #endregion

        #region Protected Members
        protected int _CommandID = -1;
        #endregion

        #region Public Members
        public int CommandID { get { return _CommandID; } }

        public DataType _dataType;
        /// <summary>
        /// Stays -1 until a subclass constructor sets it.
        /// </summary>
        public long ProjectID = -1;
        public long SurveyID = -1;
        #endregion

        public CommandBase()
        {
            // The ID is the value the increment returns, so two constructors running at once get
            // different IDs.
            _CommandID = Interlocked.Increment(ref _commandIDBase);
        }

        #region ICommandBase Members
        public abstract bool Execute();
        public abstract bool Undo();
        public abstract bool Redo();

        public abstract XElement ToCommandXML();
        public abstract XElement ToPersistentCommandXML();

        /// <summary>
        /// Not virtual, so subclasses cannot override it; it returns true.
        /// </summary>
        public bool IsSaveable()
        {
            return true;
        }
        #endregion
    }
}
