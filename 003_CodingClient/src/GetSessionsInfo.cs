/*
 * Collects the outcome of loading sessions for one project: a success flag, the sessions found and
 * any error texts. Success starts true and both lists start empty, so callers can append without
 * null checks. ProjectID starts at -1 and the public constructor overwrites it.
 */
using System;
using System.Collections.Generic;
using CodingClient.Resources;


namespace CodingClient
{
    public class GetSessionsInfo
    {
        #region Data Members
        protected Int64 _ProjectID = -1;
        protected bool _Success = true;
        protected List<Session> _Sessions = new List<Session>();
        protected List<string> _Errors = new List<string>();
        
        #endregion

        #region Constructors
        public GetSessionsInfo(Int64 projectID)
		{
          ProjectID = projectID;
		}
        /// <summary>
        /// Private, so outside code must supply a project ID to create an instance.
        /// </summary>
        private GetSessionsInfo()
        {
        }
        #endregion
        #region Properties

        public Int64 ProjectID
        {
            get { return _ProjectID; }
            set { _ProjectID = value; }
        }

        public Boolean Success
        {
            get { return _Success; }
            set { _Success = value; }
        }

        public List<Session> Sessions
        {
            get { return _Sessions; }
            set { _Sessions = value; }
        }

        public List<string> Errors
        {
            get { return _Errors; }
            set { _Errors = value; }
        }
        #endregion

    }
}
