/*
 * Adapts an ISession for a view. Each session property reads and writes straight through to the
 * wrapped session. IsSelected is view-only state kept in this object, and it is the only property
 * here that raises PropertyChanged.
 */
using System.ComponentModel;
using System;
using System.Collections.Generic;

namespace CodingClient
{
    public class SessionVM : ISession, INotifyPropertyChanged
    {
        protected ISession _session;
        protected bool _IsSelected;

        /// <summary>
        /// The session is stored by reference, so edits made through this object change that same
        /// session.
        /// </summary>
        public SessionVM(ISession session)
        {
            _session = session;
        }

        /// <summary>
        /// This constructor leaves _session null, so instances made through it must not use the
        /// pass-through properties.
        /// </summary>
        private SessionVM()
        {
        }

        public bool IsSelected
        {
            get
            {
                return _IsSelected;
            }

            set
            {
                // Only a real change raises the event, so setting the same value again notifies
                // nobody.
                if (value != _IsSelected)
                {
                    _IsSelected = value;
                    NotifyPropertyChanged("IsSelected");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Setters that pass through to the session, starting with this one, raise no
        /// PropertyChanged from this object.
        /// </summary>
        public long SessionID
        {
            get
            {
                return _session.SessionID;
            }

            set
            {
                _session.SessionID = value;
            }
        }

        public long AgentID
        {
            get
            {
                return _session.AgentID;
            }

            set
            {
                _session.AgentID = value;
            }
        }

        public Agent Agent
        {
            get
            {
                return _session.Agent;
            }

            set
            {
                _session.Agent = value;
            }
        }

        public DateTime StartDate
        {
            get
            {
                return _session.StartDate;
            }

            set
            {
                _session.StartDate = value;
            }
        }

        public DateTime EndDate
        {
            get
            {
                return _session.EndDate;
            }

            set
            {
                _session.EndDate = value;
            }
        }

        public bool TimedOut
        {
            get
            {
                return _session.TimedOut;
            }

            set
            {
                _session.TimedOut = value;
            }
        }

        /// <summary>
        /// Returns the session's own list, so callers who add or remove commands alter the
        /// session's list.
        /// </summary>
        public List<Command> Commands
        {
            get
            {
                return _session.Commands;
            }
        }
    }

}
