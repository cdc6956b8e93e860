/*
 * Event data for one step of a save: the save's UniqueId and project, its stage, whether it
 * succeeded, how far it has got and an error text. It also carries the service error code, fault
 * text, exception and processing message of IWebServiceErrorInfo. One constructor is for steps
 * without a service error and resets those error fields to eNO_ERROR, empty text and null. The
 * other takes those three values from the caller.
 */
using System;
using System.ServiceModel;
using System.Xml;
using CodingClient.PostCodingServiceRef;

namespace CodingClient
{
    // ProjectID, Stage, Success, Message
    public class SaveStepEventArgs : EventArgs, IWebServiceErrorInfo 
    {
        #region Constructors
        /// <summary>
        /// Sets the three error properties to the same values their field initialisers already
        /// give, so the result reports no service error. ResultProcessingErrorMessage stays null in
        /// both constructors.
        /// </summary>
        public SaveStepEventArgs(UniqueId id, Int64 projectID, SaveStepStage stage,
            Boolean success, float percentageDone, string errorMessage)
            : base()
        {
            ID = id;
            ProjectID = projectID;
            Stage = stage;
            Success = success;
            PercentageDone = percentageDone;
            ErrorMessage = errorMessage;
            eSyvonixFieldErrorCode = PostCodingServiceRef.SyvonixFieldAPIErrors.eNO_ERROR;
            SyvonixFaultInfo = string.Empty;
            WSException = null;
        }
        /// <summary>
        /// Takes the error code, fault text and exception from the caller. Passing eNO_ERROR, an
        /// empty string and null gives the same state as the shorter constructor.
        /// </summary>
        public SaveStepEventArgs(UniqueId id, Int64 projectID, SaveStepStage stage,
            Boolean success, float percentageDone, string errorMessage, 
            PostCodingServiceRef.SyvonixFieldAPIErrors eErrorCode, 
            string syvonixFaultInfo, Exception error)
        {
            ID = id;
            ProjectID = projectID;
            Stage = stage;
            Success = success;
            PercentageDone = percentageDone;
            ErrorMessage = errorMessage;
            eSyvonixFieldErrorCode = eErrorCode;
            SyvonixFaultInfo = syvonixFaultInfo;
            WSException = error;
        }
        #endregion

        #region Data Membvers
        public enum SaveStepStage
        {
            Starting,
            Ongoing,
            Finished
        }
        protected UniqueId _ID;
        protected Int64 _ProjectID;
        protected SaveStepStage _Stage;
        protected bool _Success;
        /// <summary>
        /// Any float is stored as given; nothing here checks its range.
        /// </summary>
        protected float _PercentageDone;
        protected String _ErrorMessage;

        protected PostCodingServiceRef.SyvonixFieldAPIErrors _eSyvonixFieldErrorCode = PostCodingServiceRef.SyvonixFieldAPIErrors.eNO_ERROR;
        protected string _SyvonixFaultInfo = String.Empty;
        protected Exception _WSException;
        /// <summary>
        /// Neither constructor sets this, so it stays null until a caller assigns it.
        /// </summary>
        protected string _ResultProcessingErrorMessage;

        #endregion

        #region Properties
        public UniqueId ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public Int64 ProjectID
        {
            get { return _ProjectID; }
            set { _ProjectID = value; }
        }

        public SaveStepStage Stage
        {
            get { return _Stage; }
            set { _Stage = value; }
        }

        public Boolean Success
        {
            get { return _Success; }
            set { _Success = value; }
        }


        public float PercentageDone
        {
            get { return _PercentageDone; }
            set { _PercentageDone = value; }
        }

        public String ErrorMessage
        {
            get { return _ErrorMessage; }
            set { _ErrorMessage = value; }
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
