// Stand-in for the field API's COM class BraroVex.ValreVoClass (004): on Mono a ComImport class
// can't be created, so the service's build takes this managed class, which does the work on the
// field server stand-in (FieldServer.cs). Members the service doesn't call answer
// eERR_NOT_IMPLEMENTED_YET.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using CodingService;

namespace BraroVex
{
    public class ValreVoClass : ValreVo
    {
        const short OK = (short)SyvonixFieldAPIErrors.eNO_ERROR;
        const short NotImplemented = (short)SyvonixFieldAPIErrors.eERR_NOT_IMPLEMENTED_YET;

        #region Connection settings
        public string FieldIPAddress { get; set; }
        public int FieldPort { get; set; }
        public int TimeOutFactor { get; set; }
        public string FieldModule { get; set; }
        #endregion

        #region Versions and agents
        public short GetFieldVersionEx(ref object pvntVersion)
        {
            pvntVersion = (string)FieldServer.Data.Attribute("Version");
            return OK;
        }

        /// <summary>
        /// One array per agent: ID, user name, first name, last name
        /// </summary>
        public short GetAgentList(ref object varArrAgents)
        {
            varArrAgents = (from agent in FieldServer.Agents
                            select (object)new object[] { (int)agent.Attribute("ID"), (string)agent.Attribute("Name"), (string)agent.Attribute("FirstName"), (string)agent.Attribute("LastName") }).ToArray();
            return OK;
        }
        #endregion

        #region Sessions
        public short LogIn(int lAgentID, string strPassword, ref object pvarToken)
        {
            return FieldServer.LogIn(FieldServer.Agents.FirstOrDefault(a => (int)a.Attribute("ID") == lAgentID), strPassword, ref pvarToken);
        }

        public short LogInByName(string strUserName, string strPassword, ref object pvarToken)
        {
            return FieldServer.LogIn(FieldServer.Agents.FirstOrDefault(a => (string)a.Attribute("Name") == strUserName), strPassword, ref pvarToken);
        }

        public short LogOut(string strToken)
        {
            FieldSession session;
            short status = FieldServer.GetSession(strToken, out session);
            if (status == OK)
            {
                session.End = DateTime.Now;
                session.LoggedOut = true;
            }
            return status;
        }

        public short KeepAlive(string strToken)
        {
            FieldSession session;
            short status = FieldServer.GetSession(strToken, out session);
            if (status == OK)
                session.End = DateTime.Now + FieldServer.SessionTimeout;
            return status;
        }

        public short GetRemainingSessionTime(string strToken, ref int pnTimeRemaining)
        {
            FieldSession session;
            short status = FieldServer.GetSession(strToken, out session);
            if (status == OK)
                pnTimeRemaining = (int)(session.End - DateTime.Now).TotalSeconds;
            return status;
        }
        #endregion

        #region Projects, questions and interviews
        /// <summary>
        /// The projects the session's agent codes, one array each (ID, survey ID, name,
        /// description, status, coding start, the context's XML), and his role on each (project
        /// ID, role, agent ID)
        /// </summary>
        public short GetAgentCodingProjects(string strToken, ref object arrCodingProjects, ref object arrAgentRoles)
        {
            FieldSession session;
            short status = FieldServer.GetSession(strToken, out session);
            if (status != OK)
                return status;
            lock (FieldServer.Lock)
            {
                var coded = (from project in FieldServer.Data.Element("Projects").Elements("Project")
                             from coder in project.Elements("Coder")
                             where (int)coder.Attribute("AgentID") == session.AgentID
                             select new { project, role = (int)coder.Attribute("Role") }).ToList();
                arrCodingProjects = coded.Select(c => (object)new object[] { (int)c.project.Attribute("ID"), (int)c.project.Attribute("SurveyID"), (string)c.project.Attribute("Name"), (string)c.project.Attribute("Description"), (string)c.project.Attribute("Status"), (DateTime)c.project.Attribute("CodingStart"), c.project.Element("Context").ToString() }).ToArray();
                arrAgentRoles = coded.Select(c => (object)new object[] { (int)c.project.Attribute("ID"), c.role, session.AgentID }).ToArray();
            }
            return OK;
        }

        /// <summary>
        /// The IDs of the agents who code the project
        /// </summary>
        public short GetCodingAgents(string strToken, int lProjectID, ref object pvntAgents)
        {
            FieldSession session;
            short status = FieldServer.GetSession(strToken, out session);
            if (status != OK)
                return status;
            XElement project = FieldServer.FindProject(lProjectID);
            if (project == null)
                return (short)SyvonixFieldAPIErrors.eERR_UNKNOWN_OBJECT;
            pvntAgents = project.Elements("Coder").Select(c => (int)c.Attribute("AgentID")).ToArray();
            return OK;
        }

        /// <summary>
        /// The survey's languages and questions; varArrQuestions, when it holds shortcuts, names
        /// the questions wanted
        /// </summary>
        public short GetSurveyQuestionsAsXML(string strToken, int lSurveyID, ref object varArrQuestions, ref object strXML)
        {
            FieldSession session;
            short status = FieldServer.GetSession(strToken, out session);
            if (status != OK)
                return status;
            lock (FieldServer.Lock)
            {
                XElement survey = FieldServer.FindSurvey(lSurveyID);
                if (survey == null)
                    return (short)SyvonixFieldAPIErrors.eERR_UNKNOWN_OBJECT;
                string[] shortcuts = varArrQuestions as string[];
                IEnumerable<XElement> questions = survey.Element("Questions").Elements("Question");
                if (shortcuts != null && shortcuts.Length > 0)
                    questions = survey.Element("Questions").Descendants("Question").Where(q => shortcuts.Contains((string)q.Attribute("Shortcut")));
                strXML = new XElement("Survey", new XAttribute("ID", lSurveyID),
                    new XElement(survey.Element("Languages")),
                    new XElement("Questions", questions.Select(FieldServer.QuestionXML))).ToString();
            }
            return OK;
        }

        /// <summary>
        /// The first lInterviews interviews of the project by ID (0 = all)
        /// </summary>
        public short GetCodingProjectInterviewsAsXML(string strToken, int lProjectID, int lInterviews, ref object strXML)
        {
            FieldSession session;
            short status = FieldServer.GetSession(strToken, out session);
            if (status != OK)
                return status;
            lock (FieldServer.Lock)
            {
                XElement project = FieldServer.FindProject(lProjectID);
                if (project == null)
                    return (short)SyvonixFieldAPIErrors.eERR_UNKNOWN_OBJECT;
                IEnumerable<XElement> interviews = FieldServer.ProjectInterviews(project);
                if (lInterviews > 0)
                    interviews = interviews.Take(lInterviews);
                strXML = new XElement("Interviews", interviews).ToString();
            }
            return OK;
        }

        public short GetSurveyInterviewAsXML(string strToken, int lSurveyID, int lInterviewID, ref object strXML)
        {
            FieldSession session;
            short status = FieldServer.GetSession(strToken, out session);
            if (status != OK)
                return status;
            lock (FieldServer.Lock)
            {
                XElement survey = FieldServer.FindSurvey(lSurveyID);
                XElement interview = survey == null ? null : FieldServer.FindInterview(survey, lInterviewID);
                if (interview == null)
                    return (short)SyvonixFieldAPIErrors.eERR_UNKNOWN_OBJECT;
                strXML = interview.ToString();
            }
            return OK;
        }
        #endregion

        #region Not called by the service
        public short GetCodingProjectInterviews(string strToken, int lProjectID, int lInterviews, ref object pvntInterviews) { return NotImplemented; }
        public short GetResponses(string strToken, int lProjectID, ref object pvntResponses) { return NotImplemented; }
        public short ExecuteCommand(int lCommand, object vntData) { return NotImplemented; }
        public short ExecuteBatchedCommands(string strToken, int lProjectID, ref object pvntCommands) { return NotImplemented; }
        public short GetSurveyQuestions(string strToken, int lSurveyID, ref object varArrQuestions, ref object Questionnaire) { return NotImplemented; }
        public short UpdateSurveyQuestion(string strToken, int lSurveyID, object Question, ref object strResult) { return NotImplemented; }
        public short GetSurveyInterview(string strToken, int lSurveyID, int lInterviewID, ref object pvntInterview) { return NotImplemented; }
        public short GetCodingSessions(string strToken, int lAgentID, int lProjectID, object varStartDate, object varEndDate, ref object pvarSessions) { return NotImplemented; }
        public short GetCodingSessionsAsXML(string strToken, int lAgentID, int lProjectID, object varStartDate, object varEndDate, ref object pvarSessions) { return NotImplemented; }
        public short GetCodingCommands(string strToken, int lSessionID, ref object pvntCommands) { return NotImplemented; }
        public short GetCodingCommandsAsXML(string strToken, int lSessionID, ref object pvntCommands) { return NotImplemented; }
        public short SendMessageToAgents(string strToken, Message Msg, object varArrAgentIds) { return NotImplemented; }
        public short GetSurveys(string strToken, ref object pvntArrSurveys) { return NotImplemented; }
        public short RegisterInterviewCompletion(string strToken, int lSurveyID, short isComplete, short nNotificationType) { return NotImplemented; }
        public short UnregisterInterviewCompletion(string strToken, int lSurveyID) { return NotImplemented; }
        public short CreateAgent(string strToken, object Agent) { return NotImplemented; }
        public short LockSubSurvey(string strToken, int lSurveyID, int lQuestionID, short nForce, ref object pvarXMLInfo) { return NotImplemented; }
        public short UnlockSubSurvey(string strToken, int lSurveyID, int lQuestionID) { return NotImplemented; }
        public short UpdateSurvey(string strToken, int lSurveyID, int lQuestionID, object Survey) { return NotImplemented; }
        public short GetSurveyLocksAsXML(string strToken, int lSurveyID, ref object pvarXML) { return NotImplemented; }
        public short RegisterQuestionChanged(string strToken, int lSurveyID, int lQuestionID, short nNotificationType) { return NotImplemented; }
        public short UnregisterQuestionChanged(string strToken, int lSurveyID, int lQuestionID) { return NotImplemented; }
        public short CreateSurvey(string strToken, object iSurvey) { return NotImplemented; }
        public short GetAgentFaceSurveys(string bstrToken, ref object arrSurveys) { return NotImplemented; }
        public short AddFaceInterview(string strToken, int lSurveyID, string strXMLInterview) { return NotImplemented; }
        public short GetFileVersion(string strName, short nUpdate, short nClickAndGo, ref object pvarFileVersion) { return NotImplemented; }
        public short GetApplicationFile(string strName, short nUpdate, short nClickAndGo, ref object pvarFileVersion) { return NotImplemented; }
        public short GetSurveyResource(string strToken, int lSurveyID, int lResourceID, short nFormat, ref int lpSignature, ref object pvarFile) { return NotImplemented; }
        public short RegisterSurveyModification(string strToken, int lSurveyID) { return NotImplemented; }
        public short UnregisterSurveyModification(string strToken, int lSurveyID) { return NotImplemented; }
        public short GetInterviewIDs(string strToken, int lTaskID, DateTime StartTime, DateTime EndTime, short Status, ref object pvntIDs, ref object pvntStatuses) { return NotImplemented; }

        public void add_NewInterview(_DValreVoEvents_NewInterviewEventHandler NewInterviewDelegate) { throw new NotSupportedException(); }
        public void remove_NewInterview(_DValreVoEvents_NewInterviewEventHandler NewInterviewDelegate) { throw new NotSupportedException(); }
        public void add_QuestionChanged(_DValreVoEvents_QuestionChangedEventHandler QuestionChangedDelegate) { throw new NotSupportedException(); }
        public void remove_QuestionChanged(_DValreVoEvents_QuestionChangedEventHandler QuestionChangedDelegate) { throw new NotSupportedException(); }
        public void add_SurveyModified(_DValreVoEvents_SurveyModifiedEventHandler SurveyModifiedDelegate) { throw new NotSupportedException(); }
        public void remove_SurveyModified(_DValreVoEvents_SurveyModifiedEventHandler SurveyModifiedDelegate) { throw new NotSupportedException(); }
        public void add_NewInterview2(_DValreVoEvents_NewInterview2EventHandler NewInterview2Delegate) { throw new NotSupportedException(); }
        public void remove_NewInterview2(_DValreVoEvents_NewInterview2EventHandler NewInterview2Delegate) { throw new NotSupportedException(); }
        #endregion
    }
}
