/*
 * Data holders for saving commands to the coding service. ThreadedSaveDMLArgs bundles the
 * SaveCommandLists, project, save ID and user identifier for one save run. SaveInstance pairs a
 * project with a save ID, and SaveInfoPair couples such an instance with its command lists.
 * ExecuteCommandsInfo carries a command list, a CommandsXML string and caller state.
 * ExecuteCommandsWSInfo adds the Project and the web-service error fields.
 */
using System;
using System.Collections.Generic;
using CodingClient.PostCodingServiceRef;
using System.Xml;
using System.Windows;

namespace CodingClient
{
    public class ThreadedSaveDMLArgs
    {
        public SaveCommandLists SaveCommandLists;
        public Int64 ProjectID;
        public UniqueId SaveID;
        public string UserIdentifier;

        /// <summary>
        /// No constructor sets this, so it starts false until a caller records the outcome.
        /// </summary>
        public bool SaveCompletedOkay;       

        public ThreadedSaveDMLArgs(SaveCommandLists saveCommandLists,
           Int64 projectID, UniqueId saveID, string userIdentifier)
        {
            SaveCommandLists = saveCommandLists;
            ProjectID = projectID;
            SaveID = saveID;
            UserIdentifier = userIdentifier;
        }

    }

    public class SaveInstance
    {
        public long ProjectID;
        public  UniqueId SaveID;

        public SaveInstance(Int64 projectID, UniqueId saveID)
        {
            ProjectID = projectID;
            SaveID = saveID;
        }
    }

    /// <summary>
    /// Internal, so only this assembly can create these pairs. UserState names the project and save
    /// ID that go with the lists in SaveInfo.
    /// </summary>
    internal class SaveInfoPair
    {
        public SaveCommandLists SaveInfo;
        public SaveInstance UserState;

        public SaveInfoPair(SaveCommandLists saveInfo, SaveInstance userState)
        {
            SaveInfo = saveInfo;
            UserState = userState;
        }
    }

    public class ExecuteCommandsInfo
    {
        #region Data Members
        protected Int64 _ProjectID;
        protected UniqueId _SaveID;
        protected List<CommandBase> _Commands;
        /// <summary>
        /// Not filled by the constructor, so it stays null until a caller assigns it.
        /// </summary>
        protected string _CommandsXML;
        /// <summary>
        /// Public field holding whatever object the caller passed at construction, unchanged.
        /// </summary>
        public object State;
        #endregion

        #region Constructor
        public ExecuteCommandsInfo(Int64 projectID, UniqueId saveID,
            List<CommandBase> commands, object state)
        {
            ProjectID = projectID;
            SaveID = saveID;
            Commands = commands;
            State = state;
        }
        #endregion

        #region Properties
        public Int64 ProjectID
        {
            get { return _ProjectID; }
            set { _ProjectID = value; }
        }
        public UniqueId SaveID
        {
            get { return _SaveID; }
            set { _SaveID = value; }
        }
        public List<CommandBase> Commands
        {
            get { return _Commands; }
            set { _Commands = value; }
        }
        public string CommandsXML
        {
            get { return _CommandsXML; }
            set { _CommandsXML = value; }
        }
        #endregion
    }

    public class ExecuteCommandsWSInfo : ExecuteCommandsInfo, IWebServiceErrorInfo
    {
        #region Data Members
        protected Project _Project;
        protected PostCodingServiceRef.SyvonixFieldAPIErrors _eSyvonixFieldErrorCode;
        protected Exception _WSException;
        protected string _ResultProcessingErrorMessage;
        /// <summary>
        /// Starts empty rather than null. The other error fields keep their type defaults until
        /// set.
        /// </summary>
        protected string _SyvonixFaultInfo = string.Empty;
        #endregion

        #region Constructor
        /// <summary>
        /// project must not be null, since its ProjectID is read for the base constructor before
        /// this body runs. Both the project and its ID are stored, so Project and ProjectID match
        /// only until either one is reassigned.
        /// </summary>
        public ExecuteCommandsWSInfo(Project project, UniqueId saveID,
            List<CommandBase> commands, object state)
            : base(project.ProjectID, saveID, commands, state)
        {
            Project = project;
        }
        #endregion

        #region Properties
        public Project Project
        {
            get { return _Project; }
            set { _Project = value; }
        }
        public PostCodingServiceRef.SyvonixFieldAPIErrors eSyvonixFieldErrorCode
        {
            get { return _eSyvonixFieldErrorCode; }
            set { _eSyvonixFieldErrorCode = value; }
        }
        public string SyvonixFaultInfo
        {
            get { return _SyvonixFaultInfo; }
            set { _SyvonixFaultInfo = value; }
        }
        public Exception WSException
        {
            get { return _WSException; }
            set { _WSException = value; }
        }
        public string ResultProcessingErrorMessage
        {
            get { return _ResultProcessingErrorMessage; }
            set { _ResultProcessingErrorMessage = value; }
        }
        #endregion
    }
}
