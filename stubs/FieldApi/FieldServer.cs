// Stand-in for the field server behind the field API's COM class: the field server and its COM API
// can't be had here. One state for the whole process (a field server is one server, whatever the
// number of API objects), loaded from FieldServer.xml beside the program; nothing is written back.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using CodingService;

namespace BraroVex
{
    /// <summary>
    /// One login: its token, its agent and its time span. A login is also the agent's coding
    /// session, which records the commands executed in it.
    /// </summary>
    internal class FieldSession
    {
        public long ID;
        public int AgentID;
        public string Token;
        public DateTime Start;
        public DateTime End;
        public bool LoggedOut;
    }

    /// <summary>
    /// The field server's data and sessions
    /// </summary>
    internal static class FieldServer
    {
        public static readonly object Lock = new object();
        public static readonly XElement Data = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FieldServer.xml")).Root;
        public static readonly TimeSpan SessionTimeout = TimeSpan.FromSeconds((int)Data.Attribute("SessionTimeout"));
        public static readonly List<FieldSession> Sessions = new List<FieldSession>();

        public static IEnumerable<XElement> Agents
        {
            get { return Data.Element("Agents").Elements("Agent"); }
        }

        /// <summary>
        /// Opens a session for the agent when the password is his
        /// </summary>
        public static short LogIn(XElement agent, string password, ref object token)
        {
            if (agent == null)
                return (short)SyvonixFieldAPIErrors.eERR_UNKNOWN_OBJECT;
            if ((string)agent.Attribute("Password") != password)
                return (short)SyvonixFieldAPIErrors.eERR_INVALID_PASSWORD;
            lock (Lock)
            {
                FieldSession session = new FieldSession
                {
                    ID = Sessions.Count == 0 ? 1 : Sessions.Max(s => s.ID) + 1,
                    AgentID = (int)agent.Attribute("ID"),
                    Token = Guid.NewGuid().ToString("N"),
                    Start = DateTime.Now
                };
                session.End = session.Start + SessionTimeout;
                Sessions.Add(session);
                token = session.Token;
            }
            return (short)SyvonixFieldAPIErrors.eNO_ERROR;
        }

        /// <summary>
        /// The open session of a token: an unknown token is an unknown object, a session that
        /// ended (logged out or not kept alive) an expired login
        /// </summary>
        public static short GetSession(string token, out FieldSession session)
        {
            lock (Lock)
            {
                session = Sessions.FirstOrDefault(s => s.Token == token);
            }
            if (session == null)
                return (short)SyvonixFieldAPIErrors.eERR_UNKNOWN_OBJECT;
            if (session.End <= DateTime.Now)
                return (short)SyvonixFieldAPIErrors.eERR_LOGIN_EXPIRED;
            return (short)SyvonixFieldAPIErrors.eNO_ERROR;
        }
    }
}
