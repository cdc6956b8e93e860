/*
 * Event data for the progress of an interview fetch. Stage tells whether fetching is starting,
 * ongoing or finished, and AddedCount gives a count for that step. The same object also carries
 * the error code, fault text, exception and processing message of IWebServiceErrorInfo, so one
 * event can report progress and failure together. The parameterless constructor leaves Stage at
 * Starting, the enum's zero value, and AddedCount at 0.
 */
using System;
using System.ServiceModel;
using CodingClient.PostCodingServiceRef;
using CodingClient.Resources;

namespace CodingClient
{
    public class GetInterviewsStepEventArgs : EventArgs, IWebServiceErrorInfo
    {
        #region Constructors
        public GetInterviewsStepEventArgs()
            : base()
        {
        }
        #endregion

        #region Data Members
        public enum GetInterviewsStepStage
        {
            Starting,
            Ongoing,
            Finished
        }

        protected GetInterviewsStepStage _Stage;
        protected int _AddedCount;
        #endregion

        #region Properties
        public GetInterviewsStepStage Stage
        {
            get { return _Stage; }
            set { _Stage = value; }
        }

        public Int32 AddedCount
        {
            get { return _AddedCount; }
            set { _AddedCount = value; }
        }
        #endregion
        public PostCodingServiceRef.SyvonixFieldAPIErrors eSyvonixFieldErrorCode
        {
            get { return _eSyvonixFieldErrorCode; }
            set { _eSyvonixFieldErrorCode = value; }
        }

        /// <summary>
        /// Not initialised here, so it holds the enum's zero value until assigned.
        /// </summary>
        protected PostCodingServiceRef.SyvonixFieldAPIErrors _eSyvonixFieldErrorCode;
        protected string _SyvonixFaultInfo = string.Empty;
        public string SyvonixFaultInfo
        {
            get { return _SyvonixFaultInfo; }
            set { _SyvonixFaultInfo = value; }
        }
        protected Exception _WSException;
        public Exception WSException
        {
            get { return _WSException; }
            set { _WSException = value; }
        }

        protected string _ResultProcessingErrorMessage;
        public string ResultProcessingErrorMessage
        {
            get { return _ResultProcessingErrorMessage; }
            set { _ResultProcessingErrorMessage = value; }
        }
    }
}
