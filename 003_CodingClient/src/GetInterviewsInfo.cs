/*
 * Mutable holder for a project ID, a flag for fetching all interviews, a target count, a count
 * already retrieved, and an arbitrary State object. The constructor assigns each value through its
 * property. Every property reads and writes its protected field with no checks, so negative or
 * zero counts pass through unchanged.
 */
using System.ServiceModel;

namespace CodingClient {
    public class GetInterviewsInfo {
        protected long _ProjectID;
        protected bool _IsGetAllInterviews;
        protected int _TargetCnt;
        protected int _RetrievedTotal;
        public object State;

        public GetInterviewsInfo(long projectID, bool isGetAllInterviews, int targetCnt, int retrievedTotal, object state) {
            this.ProjectID = projectID;
            this.IsGetAllInterviews = isGetAllInterviews;
            this.TargetCnt = targetCnt;
            this.RetrievedTotal = retrievedTotal;
            this.State = state;
        }

        public long ProjectID {
            get { return _ProjectID; }
            set { _ProjectID = value; }
        }

        public bool IsGetAllInterviews {
            get { return _IsGetAllInterviews; }
            set { _IsGetAllInterviews = value; }
        }

        public int TargetCnt {
            get { return _TargetCnt; }
            set { _TargetCnt = value; }
        }

        public int RetrievedTotal {
            get { return _RetrievedTotal; }
            set { _RetrievedTotal = value; }
        }
    }

}
