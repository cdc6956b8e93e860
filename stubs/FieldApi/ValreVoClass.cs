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

        #region Saving and history
        /// <summary>
        /// Sets the answers of a batch of CodingCommand objects and records each, with its data
        /// before and after, in the session. Every command is checked before any is applied: the
        /// batch is applied whole or not at all.
        /// </summary>
        public short ExecuteBatchedCommands(string strToken, int lProjectID, ref object pvntCommands)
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
                XElement survey = FieldServer.FindSurvey((int)project.Attribute("SurveyID"));
                object[] commands = (object[])pvntCommands;
                XElement[] holders = new XElement[commands.Length];
                for (int i = 0; i < commands.Length; i++)
                {
                    CodingCommand command = (CodingCommand)commands[i];
                    XElement question = survey.Descendants("Question").FirstOrDefault(q => (int)q.Attribute("ID") == command.QuestionID);
                    if (question == null)
                        return (short)SyvonixFieldAPIErrors.eERR_UNKNOWN_QUESTION;
                    XElement interview = FieldServer.FindInterview(survey, command.InterviewID);
                    holders[i] = interview == null ? null : FieldServer.FindAnswers(interview, command.LoopID);
                    if (holders[i] == null)
                        return (short)SyvonixFieldAPIErrors.eERR_UNKNOWN_OBJECT;
                    if (question.Element("Modalities") != null)
                    {
                        IEnumerable<string> modalities = FieldServer.QuestionXML(question).Element("Modalities").Elements("Modality").Select(m => (string)m.Attribute("ID"));
                        if (command.Data.Split(';').Any(id => id.Length > 0 && !modalities.Contains(id)))
                            return (short)SyvonixFieldAPIErrors.eERR_UNKNOWN_OBJECT;
                    }
                }

                IEnumerable<XElement> done = FieldServer.Sessions.SelectMany(s => s.Commands);
                long opID = done.Any() ? done.Max(c => (long)c.Attribute("OpID")) : 0;
                for (int i = 0; i < commands.Length; i++)
                {
                    CodingCommand command = (CodingCommand)commands[i];
                    XElement answer = holders[i].Elements("Answer").FirstOrDefault(a => (int)a.Attribute("QuestionId") == command.QuestionID);
                    if (answer == null)
                        holders[i].Add(answer = new XElement("Answer", new XAttribute("QuestionId", command.QuestionID)));
                    string before = String.Join(";", answer.Elements("Value").Select(value => value.Value));
                    bool closed = survey.Descendants("Question").First(q => (int)q.Attribute("ID") == command.QuestionID).Element("Modalities") != null;
                    answer.ReplaceNodes((closed ? command.Data.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries) : new string[] { command.Data }.Where(text => text.Length > 0))
                        .Select(value => new XElement("Value", value)));
                    session.Commands.Add(new XElement("Command", new XAttribute("OpID", ++opID),
                        new XAttribute("IntID", command.InterviewID), new XAttribute("QuestionID", command.QuestionID),
                        new XAttribute("Type", before.Length == 0 ? 1 : command.Data.Length == 0 ? 3 : 2),
                        new XAttribute("LoopID", command.LoopID), new XAttribute("DataType", command.DataType),
                        new XAttribute("SurveyID", (int)survey.Attribute("ID")), new XAttribute("GroupID", lProjectID),
                        new XAttribute("Time", DateTime.Now), new XElement("Data", command.Data), new XElement("DataBefore", before)));
                }
            }
            return OK;
        }

        /// <summary>
        /// Updates a question from its XML (Question, as GetSurveyQuestionsAsXML gives it): max
        /// responses, and each modality sent: one without ID or with a local (negative) ID is added
        /// with a new ID, Deleted="1" marks one deleted, the others take the entry code, exclusive
        /// flag and captions sent. strResult is the question as stored.
        /// </summary>
        public short UpdateSurveyQuestion(string strToken, int lSurveyID, object Question, ref object strResult)
        {
            FieldSession session;
            short status = FieldServer.GetSession(strToken, out session);
            if (status != OK)
                return status;
            XElement sent;
            try
            {
                sent = XElement.Parse((string)Question);
            }
            catch (System.Xml.XmlException)
            {
                return (short)SyvonixFieldAPIErrors.eERR_INVALID_XML;
            }
            XElement stored;
            lock (FieldServer.Lock)
            {
                XElement survey = FieldServer.FindSurvey(lSurveyID);
                if (survey == null)
                    return (short)SyvonixFieldAPIErrors.eERR_UNKNOWN_OBJECT;
                XElement question = survey.Element("Questions").Descendants("Question").FirstOrDefault(q => (string)q.Attribute("ID") == (string)sent.Attribute("ID"));
                if (question == null)
                    return (short)SyvonixFieldAPIErrors.eERR_UNKNOWN_QUESTION;

                XElement updated = new XElement(question);
                if (sent.Attribute("MaxResponse") != null)
                    updated.SetAttributeValue("MaxResponse", (int)sent.Attribute("MaxResponse"));
                int lastID = survey.Descendants("Modality").Max(m => (int)m.Attribute("ID"));
                foreach (XElement modality in sent.Elements("Modalities").Elements("Modality"))
                {
                    int id = (int?)modality.Attribute("ID") ?? -1;
                    XElement target;
                    if (id < 0)
                    {
                        if (updated.Element("Modalities") == null)
                            updated.Add(new XElement("Modalities"));
                        updated.Element("Modalities").Add(target = new XElement("Modality", new XAttribute("ID", ++lastID)));
                    }
                    else if ((target = updated.Elements("Modalities").Elements("Modality").FirstOrDefault(m => (int)m.Attribute("ID") == id)) == null)
                        return (short)SyvonixFieldAPIErrors.eERR_UNKNOWN_OBJECT;
                    foreach (string name in new string[] { "EC", "Exclusive", "Deleted" })
                    {
                        if (modality.Attribute(name) != null)
                            target.SetAttributeValue(name, modality.Attribute(name).Value);
                    }
                    if (modality.Element("ShortCaption") != null)
                    {
                        target.Elements("ShortCaption").Remove();
                        target.Add(new XElement(modality.Element("ShortCaption")));
                    }
                }
                question.ReplaceWith(updated);
                stored = FieldServer.QuestionXML(updated);
            }
            strResult = stored.ToString();

            object questionXML = strResult;
            _DValreVoEvents_QuestionChangedEventHandler[] handlers;
            lock (FieldServer.Lock)
                handlers = FieldServer.RegisteredQuestions.Contains(lSurveyID + "/" + (int)stored.Attribute("ID")) ? FieldServer.QuestionChangedHandlers.ToArray() : new _DValreVoEvents_QuestionChangedEventHandler[0];
            foreach (_DValreVoEvents_QuestionChangedEventHandler handler in handlers)
                handler(strToken, lSurveyID, (int)stored.Attribute("ID"), 0, ref questionXML);
            return OK;
        }

        /// <summary>
        /// The agent's sessions that coded the project and overlap the dates: Session elements
        /// with ID, AgentID, Start, End and TimedOut
        /// </summary>
        public short GetCodingSessionsAsXML(string strToken, int lAgentID, int lProjectID, object varStartDate, object varEndDate, ref object pvarSessions)
        {
            FieldSession session;
            short status = FieldServer.GetSession(strToken, out session);
            if (status != OK)
                return status;
            if (FieldServer.FindProject(lProjectID) == null)
                return (short)SyvonixFieldAPIErrors.eERR_UNKNOWN_OBJECT;
            lock (FieldServer.Lock)
            {
                pvarSessions = new XElement("Sessions",
                    from coding in FieldServer.Sessions
                    where coding.AgentID == lAgentID && coding.Start <= (DateTime)varEndDate && coding.End >= (DateTime)varStartDate
                        && coding.Commands.Any(c => (int)c.Attribute("GroupID") == lProjectID)
                    select new XElement("Session", new XAttribute("ID", coding.ID), new XAttribute("AgentID", coding.AgentID),
                        new XAttribute("Start", FieldServer.ToOADate(coding.Start)), new XAttribute("End", FieldServer.ToOADate(coding.End)),
                        new XAttribute("TimedOut", coding.TimedOut))).ToString();
            }
            return OK;
        }

        /// <summary>
        /// The session's commands: a Session element with the Command elements
        /// </summary>
        public short GetCodingCommandsAsXML(string strToken, int lSessionID, ref object pvntCommands)
        {
            FieldSession session;
            short status = FieldServer.GetSession(strToken, out session);
            if (status != OK)
                return status;
            lock (FieldServer.Lock)
            {
                FieldSession coding = FieldServer.Sessions.FirstOrDefault(s => s.ID == lSessionID);
                if (coding == null)
                    return (short)SyvonixFieldAPIErrors.eERR_UNKNOWN_OBJECT;
                XElement xml = new XElement("Session", new XAttribute("ID", coding.ID), coding.Commands.Select(command => new XElement(command)));
                foreach (XElement command in xml.Elements("Command"))
                    command.SetAttributeValue("Time", FieldServer.ToOADate((DateTime)command.Attribute("Time")));
                pvntCommands = xml.ToString();
            }
            return OK;
        }
        #endregion

        #region Events
        /// <summary>
        /// QuestionChanged is raised for the registered questions only
        /// </summary>
        public short RegisterQuestionChanged(string strToken, int lSurveyID, int lQuestionID, short nNotificationType)
        {
            FieldSession session;
            short status = FieldServer.GetSession(strToken, out session);
            if (status != OK)
                return status;
            lock (FieldServer.Lock)
            {
                XElement survey = FieldServer.FindSurvey(lSurveyID);
                if (survey == null || !survey.Descendants("Question").Any(q => (int)q.Attribute("ID") == lQuestionID))
                    return (short)SyvonixFieldAPIErrors.eERR_UNKNOWN_QUESTION;
                FieldServer.RegisteredQuestions.Add(lSurveyID + "/" + lQuestionID);
            }
            return OK;
        }

        public short UnregisterQuestionChanged(string strToken, int lSurveyID, int lQuestionID)
        {
            lock (FieldServer.Lock)
                return FieldServer.RegisteredQuestions.Remove(lSurveyID + "/" + lQuestionID) ? OK : (short)SyvonixFieldAPIErrors.eERR_UNKNOWN_OBJECT;
        }

        public void add_QuestionChanged(_DValreVoEvents_QuestionChangedEventHandler QuestionChangedDelegate)
        {
            lock (FieldServer.Lock)
                FieldServer.QuestionChangedHandlers.Add(QuestionChangedDelegate);
        }

        public void remove_QuestionChanged(_DValreVoEvents_QuestionChangedEventHandler QuestionChangedDelegate)
        {
            lock (FieldServer.Lock)
                FieldServer.QuestionChangedHandlers.Remove(QuestionChangedDelegate);
        }
        #endregion

        #region Not called by the service
        public short GetCodingProjectInterviews(string strToken, int lProjectID, int lInterviews, ref object pvntInterviews) { return NotImplemented; }
        public short GetResponses(string strToken, int lProjectID, ref object pvntResponses) { return NotImplemented; }
        public short ExecuteCommand(int lCommand, object vntData) { return NotImplemented; }
        public short GetSurveyQuestions(string strToken, int lSurveyID, ref object varArrQuestions, ref object Questionnaire) { return NotImplemented; }
        public short GetSurveyInterview(string strToken, int lSurveyID, int lInterviewID, ref object pvntInterview) { return NotImplemented; }
        public short GetCodingSessions(string strToken, int lAgentID, int lProjectID, object varStartDate, object varEndDate, ref object pvarSessions) { return NotImplemented; }
        public short GetCodingCommands(string strToken, int lSessionID, ref object pvntCommands) { return NotImplemented; }
        public short SendMessageToAgents(string strToken, Message Msg, object varArrAgentIds) { return NotImplemented; }
        public short GetSurveys(string strToken, ref object pvntArrSurveys) { return NotImplemented; }
        public short RegisterInterviewCompletion(string strToken, int lSurveyID, short isComplete, short nNotificationType) { return NotImplemented; }
        public short UnregisterInterviewCompletion(string strToken, int lSurveyID) { return NotImplemented; }
        public short CreateAgent(string strToken, object Agent) { return NotImplemented; }
        public short LockSubSurvey(string strToken, int lSurveyID, int lQuestionID, short nForce, ref object pvarXMLInfo) { return NotImplemented; }
        public short UnlockSubSurvey(string strToken, int lSurveyID, int lQuestionID) { return NotImplemented; }
        public short UpdateSurvey(string strToken, int lSurveyID, int lQuestionID, object Survey) { return NotImplemented; }
        public short GetSurveyLocksAsXML(string strToken, int lSurveyID, ref object pvarXML) { return NotImplemented; }
        public short CreateSurvey(string strToken, object iSurvey) { return NotImplemented; }
        public short GetAgentFaceSurveys(string bstrToken, ref object arrSurveys) { return NotImplemented; }
        public short AddFaceInterview(string strToken, int lSurveyID, string strXMLInterview) { return NotImplemented; }
        public short GetFileVersion(string strName, short nUpdate, short nClickAndGo, ref object pvarFileVersion) { return NotImplemented; }
        public short GetApplicationFile(string strName, short nUpdate, short nClickAndGo, ref object pvarFileVersion) { return NotImplemented; }
        public short GetSurveyResource(string strToken, int lSurveyID, int lResourceID, short nFormat, ref int lpSignature, ref object pvarFile) { return NotImplemented; }
        public short RegisterSurveyModification(string strToken, int lSurveyID) { return NotImplemented; }
        public short UnregisterSurveyModification(string strToken, int lSurveyID) { return NotImplemented; }
        public short GetInterviewIDs(string strToken, int lTaskID, DateTime StartTime, DateTime EndTime, short Status, ref object pvntIDs, ref object pvntStatuses) { return NotImplemented; }

        /// <summary>
        /// In this stub, adding or removing a handler for these events throws
        /// NotSupportedException. On the COM class, adding a handler connects it to the object's
        /// event source instead.
        /// </summary>
        public void add_NewInterview(_DValreVoEvents_NewInterviewEventHandler NewInterviewDelegate) { throw new NotSupportedException(); }
        public void remove_NewInterview(_DValreVoEvents_NewInterviewEventHandler NewInterviewDelegate) { throw new NotSupportedException(); }
        public void add_SurveyModified(_DValreVoEvents_SurveyModifiedEventHandler SurveyModifiedDelegate) { throw new NotSupportedException(); }
        public void remove_SurveyModified(_DValreVoEvents_SurveyModifiedEventHandler SurveyModifiedDelegate) { throw new NotSupportedException(); }
        public void add_NewInterview2(_DValreVoEvents_NewInterview2EventHandler NewInterview2Delegate) { throw new NotSupportedException(); }
        public void remove_NewInterview2(_DValreVoEvents_NewInterview2EventHandler NewInterview2Delegate) { throw new NotSupportedException(); }
        #endregion
    }
}
