// Stand-in for the field server behind the field API's COM class: the field server and its COM API
// can't be had here. One state for the whole process (a field server is one server, whatever the
// number of API objects), loaded from FieldServer.xml beside the program; nothing is written back.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using CodingService;

namespace BraroVex
{
    /// <summary>
    /// One login: its token, its agent and its time span. A login is also the agent's coding
    /// session, which records the commands executed in it (Command elements as the coding
    /// history gives them, with the project, the coding group, as GroupID).
    /// </summary>
    internal class FieldSession
    {
        public long ID;
        public int AgentID;
        public string Token;
        public DateTime Start;
        public DateTime End;
        public bool LoggedOut;
        public List<XElement> Commands = new List<XElement>();

        /// <summary>
        /// Ended without a logout
        /// </summary>
        public bool TimedOut
        {
            get { return !LoggedOut && End <= DateTime.Now; }
        }
    }

    /// <summary>
    /// The field server's data and sessions
    /// </summary>
    internal static class FieldServer
    {
        public static readonly object Lock = new object();
        public static readonly XElement Data = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FieldServer.xml")).Root;
        public static readonly TimeSpan SessionTimeout = TimeSpan.FromSeconds((int)Data.Attribute("SessionTimeout"));
        public static readonly List<FieldSession> Sessions = (from session in Data.Element("Sessions").Elements("Session")
                                                              select new FieldSession
                                                              {
                                                                  ID = (long)session.Attribute("ID"),
                                                                  AgentID = (int)session.Attribute("AgentID"),
                                                                  Start = (DateTime)session.Attribute("Start"),
                                                                  End = (DateTime)session.Attribute("End"),
                                                                  LoggedOut = !(bool)session.Attribute("TimedOut"),
                                                                  Commands = session.Elements("Command").ToList()
                                                              }).ToList();

        /// <summary>
        /// Handlers of the QuestionChanged event, whatever API object they were added to: the
        /// field server notifies every connected client
        /// </summary>
        public static readonly List<_DValreVoEvents_QuestionChangedEventHandler> QuestionChangedHandlers = new List<_DValreVoEvents_QuestionChangedEventHandler>();

        /// <summary>
        /// The questions registered for QuestionChanged, as "surveyID/questionID"
        /// </summary>
        public static readonly HashSet<string> RegisteredQuestions = new HashSet<string>();

        /// <summary>
        /// Dates of the coding history as the API gives them: UTC OLE Automation dates with '.'
        /// decimals
        /// </summary>
        public static string ToOADate(DateTime time)
        {
            return time.ToUniversalTime().ToOADate().ToString(CultureInfo.InvariantCulture);
        }

        public static IEnumerable<XElement> Agents
        {
            get { return Data.Element("Agents").Elements("Agent"); }
        }

        public static XElement FindProject(int projectID)
        {
            return Data.Element("Projects").Elements("Project").FirstOrDefault(p => (int)p.Attribute("ID") == projectID);
        }

        public static XElement FindSurvey(int surveyID)
        {
            return Data.Element("Surveys").Elements("Survey").FirstOrDefault(s => (int)s.Attribute("ID") == surveyID);
        }

        public static XElement FindInterview(XElement survey, int interviewID)
        {
            return survey.Element("Interviews").Elements("Interview").FirstOrDefault(i => (int)i.Element("Header").Element("Id") == interviewID);
        }

        /// <summary>
        /// The element that holds the answers at the loop keys ("" = the interview itself, "31;2"
        /// = the Item 2 of a loop inside the Item 31 of another)
        /// </summary>
        public static XElement FindAnswers(XElement interview, string loopID)
        {
            XElement holder = interview;
            foreach (string key in loopID.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (holder == null)
                    break;
                holder = holder.Elements("Loop").Elements("Item").FirstOrDefault(item => (string)(item.Attribute("modalityId") ?? item.Attribute("iteration")) == key);
            }
            return holder;
        }

        /// <summary>
        /// The question as the API gives it: its modalities that were deleted left out
        /// </summary>
        public static XElement QuestionXML(XElement question)
        {
            XElement copy = new XElement(question);
            copy.Descendants("Modality").Where(m => (int?)m.Attribute("Deleted") == 1).Remove();
            return copy;
        }

        /// <summary>
        /// The project's interviews: those of its survey that answer its source question, by ID
        /// </summary>
        public static IEnumerable<XElement> ProjectInterviews(XElement project)
        {
            string source = (string)project.Element("Context").Elements("Question").First(q => (string)q.Attribute("Role") == "Source").Attribute("ID");
            return from interview in FindSurvey((int)project.Attribute("SurveyID")).Element("Interviews").Elements("Interview")
                   where interview.Descendants("Answer").Any(a => (string)a.Attribute("QuestionId") == source)
                   orderby (int)interview.Element("Header").Element("Id")
                   select interview;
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
