/*
 * Plain data for one agent session: its IDs, its agent, its start and end times, and whether it
 * timed out, plus the commands recorded in it. Commands exposes a single list created with the
 * session; callers cannot replace it, only edit it in place.
 */
using System;
using System.Collections.Generic;

namespace CodingClient
{
    public class Session : ISession
    {
        public Session()
        {
            
        }

        #region ISession Members

        public long SessionID { get; set; }

        public long AgentID { get; set; }
        
        public Agent Agent { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public bool TimedOut { get; set; }

        #endregion

        #region ICommandContainer Members

        protected List<Command> _Commands = new List<Command>();

        public List<Command> Commands
        {
            get { return _Commands; }
        }

        #endregion ICommandContainer Members



    }
}
