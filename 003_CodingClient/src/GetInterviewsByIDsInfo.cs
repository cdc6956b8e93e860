/*
 * Carries the request and result state for fetching a chosen set of one project's interviews by
 * their IDs from the coding web service. The constructor passes the project's ID, a false flag,
 * the ID count as target, the retrieved total and the caller's state to the GetInterviewsInfo
 * base. It also keeps the Project and the ID list itself. Interviews starts null until a caller
 * assigns it. The error properties hold a service error code, fault text, exception or processing
 * message for IWebServiceErrorInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using CodingClient.PostCodingServiceRef;
using CodingClient.Resources;

namespace CodingClient
{
    public class GetInterviewsByIDsInfo : GetInterviewsInfo, IWebServiceErrorInfo 
    {
        #region Data Members
        protected Project _Project;
        protected List<Int64> _InterviewIDs;
        protected List<Interview> _Interviews;
        protected PostCodingServiceRef.SyvonixFieldAPIErrors _eSyvonixFieldErrorCode;
        protected Exception _WSException;
        protected string _ResultProcessingErrorMessage;
        /// <summary>
        /// Starts empty rather than null, unlike the other error fields.
        /// </summary>
        protected string _SyvonixFaultInfo = string.Empty;
        #endregion

        #region Constructor
        /// <summary>
        /// Both project and interviewIDs must be non-null, because their members are read in the
        /// base-constructor call and a null throws NullReferenceException before this body runs.
        /// Example: a list of 250 IDs gives the base a target count of 250.
        /// </summary>
        public GetInterviewsByIDsInfo(Project project, List<Int64> interviewIDs,
            Int32 retrievedTotal, object state)
            : base(project.ProjectID, false,
            interviewIDs.Count, retrievedTotal, state)
        {
            Project = project;
            InterviewIDs = interviewIDs;
            Interviews = null;
        }
        #endregion

        #region Properties

        public Project Project
        {
            get { return _Project; }
            set { _Project = value; }
        }
        public List<Int64> InterviewIDs
        {
            get { return _InterviewIDs; }
            set { _InterviewIDs = value; }
        }
        public List<Interview> Interviews
        {
            get { return _Interviews; }
            set { _Interviews = value; }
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
