/*
 * Holds the request and result state for one call that fetches a project's interviews through the
 * coding web service. The constructor forwards the project's ID, the get-all flag, the target
 * count, the retrieved total and the caller's state to the GetInterviewsInfo base. It also keeps
 * the Project itself. Interviews and the error properties keep their defaults until a caller sets
 * them: null, or empty fault text.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using CodingClient.PostCodingServiceRef;
using CodingClient.Resources;

namespace CodingClient
{
    public class GetInterviewsInfoWS : GetInterviewsInfo, IWebServiceErrorInfo 
    {
        #region Data Members
        protected Project _Project;
        protected List<Interview> _Interviews;
        protected PostCodingServiceRef.SyvonixFieldAPIErrors _eSyvonixFieldErrorCode;
        protected Exception _WSException;
        protected string _ResultProcessingErrorMessage;
        protected string _SyvonixFaultInfo = string.Empty;
        #endregion
        #region Constructor
        /// <summary>
        /// project must not be null, since its ProjectID is read in the base-constructor call.
        /// Unlike GetInterviewsByIDsInfo, no ID list is kept and Interviews is never assigned here.
        /// </summary>
        public GetInterviewsInfoWS(Project project, bool isGetAllInterviews,
            Int32 targetCnt, Int32 retrievedTotal, object state)
            : base(project.ProjectID, isGetAllInterviews,
            targetCnt, retrievedTotal, state)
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
