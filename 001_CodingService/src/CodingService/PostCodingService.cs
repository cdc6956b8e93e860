/*
 * Exposes the field API as service operations. Each operation gets an API object from Factory and
 * calls one member with the request's fields, narrowing long IDs to int. It then copies the
 * returned short status into the reply through Succeeded and fills the reply's data only when that
 * status is no error. Batch operations loop over one API object and stop at the first item that
 * fails. Question-change notification shares two static fields across the per-call instances: a
 * list of duplex clients, touched only under a lock on the list, and one API object whose
 * QuestionChanged event is hooked the first time a client subscribes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Text;
using System.Xml.Linq;
using BraroVex;

namespace CodingService
{
    /// <summary>
    /// The coding service: every operation creates the field API, calls its member of the same
    /// purpose and puts the member's status into the reply
    /// </summary>
    [ServiceBehavior(Namespace = "http://syvonix.com/webservices/", InstanceContextMode = InstanceContextMode.PerCall, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class PostCodingService : IPostCodingService, IPostCodingServiceDuplex
    {
        #region Helpers

        /// <summary>
        /// Puts the field API's status into the reply, with a text when it is an error; true when
        /// the call succeeded
        /// </summary>
        static bool Succeeded(StandardMessageOut reply, short status, string member)
        {
            // The short status is cast as it comes, so a value with no named member still differs
            // from eNO_ERROR and counts as an error.
            reply.eSyvonixFieldAPIError = (SyvonixFieldAPIErrors)status;
            if (reply.eSyvonixFieldAPIError == SyvonixFieldAPIErrors.eNO_ERROR)
                return true;
            // The enum's name goes into the text, for example a status of eERR_NO_RIGHT from
            // "LogIn" gives "LogIn failed: eERR_NO_RIGHT".
            reply.SyvonixFaultInfo = String.Format("{0} failed: {1}", member, reply.eSyvonixFieldAPIError);
            return false;
        }

        static Stream ToStream(string text)
        {
            // Encoding.UTF8.GetBytes writes no byte order mark, and a new MemoryStream starts at
            // position 0, so the reader gets the whole text.
            return new MemoryStream(Encoding.UTF8.GetBytes(text));
        }

        /// <summary>
        /// The agents as the client reads them: Agent elements with agentID, FirstName, LastName
        /// </summary>
        static short GetAgentListXML(out string xml)
        {
            object agents = null;
            // The agents come back through a ref object and are read as an array of object arrays
            // only when the status is no error.
            short status = Factory.GetBraroVex().GetAgentList(ref agents);
            XElement root = new XElement("Agents");
            if (status == (short)SyvonixFieldAPIErrors.eNO_ERROR)
            {
                foreach (object[] agent in (object[])agents)
                {
                    // Each agent row is read by position: index 0 is the ID, and indexes 2 and 3
                    // are the first and last names. Index 1 is not used.
                    root.Add(new XElement("Agent", new XAttribute("agentID", agent[0]),
                        new XElement("FirstName", agent[2]),
                        new XElement("LastName", agent[3])));
                }
            }
            // After a failure the result is an empty Agents element, so callers always get a
            // document.
            xml = root.ToString();
            return status;
        }

        #endregion

        #region Versions

        public GetServiceVersionMsgOut GetServiceVersion(GetServiceVersionMsgIn message)
        {
            // This is the version of the service's own assembly, not the field API's, so it needs
            // no API call.
            Version version = Assembly.GetExecutingAssembly().GetName().Version;
            return new GetServiceVersionMsgOut { Major = version.Major, Minor = version.Minor, Build = version.Build, Revision = version.Revision };
        }

        public GetCCAVersionMsgOut GetCCAVersion(GetCCAVersionMsgIn message)
        {
            GetCCAVersionMsgOut reply = new GetCCAVersionMsgOut();
            object fieldVersion = null;
            if (Succeeded(reply, Factory.GetBraroVex().GetFieldVersionEx(ref fieldVersion), "GetFieldVersionEx"))
            {
                // The field version is a string parsed by Version. A string with fewer than four
                // parts, such as "5.2", leaves Build and Revision at -1.
                Version version = new Version((string)fieldVersion);
                reply.Major = version.Major;
                reply.Minor = version.Minor;
                reply.Build = version.Build;
                reply.Revision = version.Revision;
            }
            return reply;
        }

        #endregion

        #region Sessions

        public LoginMsgOut Login(LoginMsgIn message)
        {
            LoginMsgOut reply = new LoginMsgOut();
            object token = null;
            // UserID is narrowed from long to int. On failure Token stays null and only the status
            // and fault text are filled.
            if (Succeeded(reply, Factory.GetBraroVex().LogIn((int)message.UserID, message.Password, ref token), "LogIn"))
                reply.Token = (string)token;
            return reply;
        }

        public LoginMsgOut LoginByName(LoginByNameMsgIn message)
        {
            LoginMsgOut reply = new LoginMsgOut();
            object token = null;
            if (Succeeded(reply, Factory.GetBraroVex().LogInByName(message.UserName, message.Password, ref token), "LogInByName"))
                reply.Token = (string)token;
            return reply;
        }

        public LogoutMsgOut Logout(LogoutMsgIn message)
        {
            LogoutMsgOut reply = new LogoutMsgOut();
            // A logout reply carries only the status.
            Succeeded(reply, Factory.GetBraroVex().LogOut(message.Token), "LogOut");
            return reply;
        }

        public void LogoutSimple(string token)
        {
            // The status is discarded, so the caller cannot tell whether the logout succeeded.
            Factory.GetBraroVex().LogOut(token);
        }

        public void WebLogoutSimple(Stream input)
        {
            // The body is trimmed, so a trailing line break sent by a web client does not become
            // part of the token.
            LogoutSimple(new StreamReader(input).ReadToEnd().Trim());
        }

        public KeepAliveMsgOut KeepAlive(KeepAliveMsgIn message)
        {
            KeepAliveMsgOut reply = new KeepAliveMsgOut();
            Succeeded(reply, Factory.GetBraroVex().KeepAlive(message.Token), "KeepAlive");
            return reply;
        }

        public GetSessionRemainingTimeMsgOut GetSessionRemainingTime(GetSessionRemainingTimeMsgIn message)
        {
            GetSessionRemainingTimeMsgOut reply = new GetSessionRemainingTimeMsgOut();
            int seconds = 0;
            if (Succeeded(reply, Factory.GetBraroVex().GetRemainingSessionTime(message.Token, ref seconds), "GetRemainingSessionTime"))
                reply.SecondsRemaining = seconds;
            return reply;
        }

        #endregion

        #region Agents

        public GetAgentListMsgOut GetAgentList(GetAgentListMsgIn message)
        {
            GetAgentListMsgOut reply = new GetAgentListMsgOut();
            string xml;
            // On failure reply.XML stays null, unlike WebGetAgentList, which still returns the
            // empty element.
            if (Succeeded(reply, GetAgentListXML(out xml), "GetAgentList"))
                reply.XML = xml;
            return reply;
        }

        public Stream WebGetAgentList()
        {
            string xml;
            // The status is ignored here: a failing call yields an empty Agents document rather
            // than an error.
            GetAgentListXML(out xml);
            return ToStream(xml);
        }

        public GetCodingAgentsMsgOut GetCodingAgents(GetCodingAgentsMsgIn message)
        {
            GetCodingAgentsMsgOut reply = new GetCodingAgentsMsgOut();
            object agents = null;
            if (Succeeded(reply, Factory.GetBraroVex().GetCodingAgents(message.Token, (int)message.ProjectID, ref agents), "GetCodingAgents"))
                reply.AgentIDs = ((int[])agents).Select(id => (long)id).ToArray();
            return reply;
        }

        #endregion

        #region Projects, questions and interviews

        /// <summary>
        /// The agent's projects (Projects/Project) with their context, and his role on each
        /// (Roles/Role), in one XML; Roles names the agent, whom a login by name doesn't tell
        /// </summary>
        public GetAgentCodingProjectsMsgOut GetAgentCodingProjects(GetAgentCodingProjectsMsgIn message)
        {
            GetAgentCodingProjectsMsgOut reply = new GetAgentCodingProjectsMsgOut();
            object projects = null;
            object roles = null;
            if (Succeeded(reply, Factory.GetBraroVex().GetAgentCodingProjects(message.Token, ref projects, ref roles), "GetAgentCodingProjects"))
            {
                // Project rows are read by position: 0 ID, 1 survey, 2 to 4 name, description and
                // status, 5 a DateTime split into year, month and day attributes, and 6 an XML
                // string. That string is parsed and nested as an element, so it must be well
                // formed. The Roles element takes the agentID attribute from index 2 of the first
                // role row only, so with no roles it has no agentID at all.
                reply.XML = new XElement("CodingProjects",
                    new XElement("Projects", from object[] project in (object[])projects
                                             let start = (DateTime)project[5]
                                             select new XElement("Project", new XAttribute("projectID", project[0]),
                                                 new XElement("SurveyID", project[1]),
                                                 new XElement("Name", project[2]),
                                                 new XElement("Description", project[3]),
                                                 new XElement("Status", project[4]),
                                                 new XElement("CodingStartDate", new XAttribute("year", start.Year), new XAttribute("month", start.Month), new XAttribute("day", start.Day)),
                                                 XElement.Parse((string)project[6]))),
                    new XElement("Roles", ((object[])roles).Take(1).Select(role => new XAttribute("agentID", ((object[])role)[2])),
                                          from object[] role in (object[])roles
                                          select new XElement("Role", new XAttribute("projectID", role[0]), new XAttribute("role", role[1])))).ToString();
            }
            return reply;
        }

        public GetSurveyQuestionsMsgOut GetSurveyQuestions(GetSurveyQuestionsMsgIn message)
        {
            GetSurveyQuestionsMsgOut reply = new GetSurveyQuestionsMsgOut();
            // Shortcuts go in by ref, but anything the API writes back into them is not returned.
            object shortcuts = message.Shortcuts;
            object xml = null;
            if (Succeeded(reply, Factory.GetBraroVex().GetSurveyQuestionsAsXML(message.Token, (int)message.SurveyID, ref shortcuts, ref xml), "GetSurveyQuestionsAsXML"))
                reply.XML = (string)xml;
            return reply;
        }

        public GetInterviewsMsgOut GetInterviews(GetInterviewsMsgIn message)
        {
            GetInterviewsMsgOut reply = new GetInterviewsMsgOut();
            object xml = null;
            // InterviewCount is passed through as the number of interviews asked for, counted from
            // the start of the project.
            if (Succeeded(reply, Factory.GetBraroVex().GetCodingProjectInterviewsAsXML(message.Token, (int)message.ProjectID, (int)message.InterviewCount, ref xml), "GetCodingProjectInterviewsAsXML"))
                reply.XML = (string)xml;
            return reply;
        }

        public GetInterviewByIDMsgOut GetInterviewByID(GetInterviewByIDMsgIn message)
        {
            GetInterviewByIDMsgOut reply = new GetInterviewByIDMsgOut();
            object xml = null;
            if (Succeeded(reply, Factory.GetBraroVex().GetSurveyInterviewAsXML(message.Token, (int)message.SurveyID, (int)message.InterviewID, ref xml), "GetSurveyInterviewAsXML"))
                reply.XML = (string)xml;
            return reply;
        }

        /// <summary>
        /// The interviews one by one, in one Interviews element; the first that fails fails all
        /// </summary>
        public GetInterviewsByIDsMsgOut GetInterviewsByIDs(GetInterviewsByIDsMsgIn message)
        {
            GetInterviewsByIDsMsgOut reply = new GetInterviewsByIDsMsgOut();
            ValreVo api = Factory.GetBraroVex();
            XElement interviews = new XElement("Interviews");
            // Each ID costs one API call. On the first failure the reply carries that call's
            // status with XML null, and any interviews fetched before are dropped. For IDs 5, 7
            // and 9 where 7 fails, the reply holds 7's status and no XML.
            foreach (long interviewID in message.InterviewIDs)
            {
                object xml = null;
                if (!Succeeded(reply, api.GetSurveyInterviewAsXML(message.Token, (int)message.SurveyID, (int)interviewID, ref xml), "GetSurveyInterviewAsXML"))
                    return reply;
                // Parsing each reply nests the interview as an element rather than as escaped
                // text.
                interviews.Add(XElement.Parse((string)xml));
            }
            reply.XML = interviews.ToString();
            return reply;
        }

        #endregion

        #region Saving and history

        /// <summary>
        /// One CodingCommand per Command of the client's Commands XML (CommandManager's
        /// GetDMLCommandXML): a closed answer's ModalityIDs or an open answer's Value
        /// </summary>
        static CodingCommand ToCodingCommand(XElement command)
        {
            CodingCommand coding = Factory.CreateCodingCommand();
            // The explicit XElement conversions throw when an element is missing or not a number.
            // ExecuteCommands catches that exception.
            coding.InterviewID = (int)command.Element("InterviewID");
            coding.QuestionID = (int)command.Element("QuestionID");
            // The key values are joined with ";": keys 3 and 12 give "3;12", and no keys give "".
            coding.LoopID = String.Join(";", command.Element("Keys").Elements("Key").Select(key => (long)key));
            coding.DataType = (short)command.Element("DataType");
            // A Modalities element gives its ModalityIDs joined with ";", for example "101;102".
            // Without one, the Value element's text is used and that element must exist.
            coding.Data = command.Element("Modalities") != null
                ? String.Join(";", command.Element("Modalities").Elements("ModalityID").Select(id => (long)id))
                : command.Element("Value").Value;
            return coding;
        }

        public ExecuteCommandsMsgOut ExecuteCommands(ExecuteCommandsMsgIn message)
        {
            ExecuteCommandsMsgOut reply = new ExecuteCommandsMsgOut();
            object commands;
            try
            {
                // ToArray forces every command to be converted inside the try, so a bad command is
                // reported here and none reach the API.
                commands = XElement.Parse(message.CommandsXML).Elements("Command").Select(command => (object)ToCodingCommand(command)).ToArray();
            }
            catch (Exception ex)
            {
                // The fault text gains the exception message, giving "ExecuteCommands failed:
                // eERR_INVALID_XML: " followed by the parser's text.
                reply.Success = Succeeded(reply, (short)SyvonixFieldAPIErrors.eERR_INVALID_XML, "ExecuteCommands");
                reply.SyvonixFaultInfo += ": " + ex.Message;
                return reply;
            }
            // All commands go to the API in one batched call, and Success mirrors its single
            // status.
            reply.Success = Succeeded(reply, Factory.GetBraroVex().ExecuteBatchedCommands(message.Token, (int)message.ProjectID, ref commands), "ExecuteBatchedCommands");
            return reply;
        }

        public UpdateQuestionMsgOut UpdateQuestion(UpdateQuestionMsgIn message)
        {
            UpdateQuestionMsgOut reply = new UpdateQuestionMsgOut();
            object stored = null;
            // The API hands back the question as stored, and it is returned only on success.
            reply.Success = Succeeded(reply, Factory.GetBraroVex().UpdateSurveyQuestion(message.Token, (int)message.SurveyID, message.QuestionXML, ref stored), "UpdateSurveyQuestion");
            if (reply.Success)
                reply.QuestionXML = (string)stored;
            return reply;
        }

        /// <summary>
        /// Each Question of the Questions XML in turn; the first that fails stops the update and
        /// gives its index
        /// </summary>
        public UpdateMultipleQuestionsMsgOut UpdateMultipleQuestions(UpdateMultipleQuestionsMsgIn message)
        {
            UpdateMultipleQuestionsMsgOut reply = new UpdateMultipleQuestionsMsgOut();
            XElement questions;
            try
            {
                // Only XmlException is caught here. ExecuteCommands catches every exception,
                // because its conversions can throw other types too.
                questions = XElement.Parse(message.QuestionsXML);
            }
            catch (System.Xml.XmlException ex)
            {
                reply.Success = Succeeded(reply, (short)SyvonixFieldAPIErrors.eERR_INVALID_XML, "UpdateMultipleQuestions");
                reply.SyvonixFaultInfo += ": " + ex.Message;
                return reply;
            }
            ValreVo api = Factory.GetBraroVex();
            XElement stored = new XElement("Questions");
            int index = 0;
            foreach (XElement question in questions.Elements("Question"))
            {
                object result = null;
                // Each Question element is sent as its own string in its own call, in document
                // order.
                if (!Succeeded(reply, api.UpdateSurveyQuestion(message.Token, (int)message.SurveyID, question.ToString(), ref result), "UpdateSurveyQuestion"))
                {
                    reply.Success = false;
                    // FailedOnIndex is the zero-based position among the Question elements. If the
                    // third question fails it is 2, and the two stored before it are still
                    // returned.
                    reply.FailedOnIndex = index;
                    break;
                }
                stored.Add(XElement.Parse((string)result));
                index++;
            }
            // QuestionsXML is set even after a failure, holding the questions stored before the
            // failing one with the IDs the API gave them.
            reply.QuestionsXML = stored.ToString();
            return reply;
        }

        public GetCodingSessionsMsgOut GetCodingSessions(GetCodingSessionsMsgIn message)
        {
            GetCodingSessionsMsgOut reply = new GetCodingSessionsMsgOut();
            object xml = null;
            // The start and end dates are passed through unchanged.
            if (Succeeded(reply, Factory.GetBraroVex().GetCodingSessionsAsXML(message.Token, (int)message.AgentID, (int)message.ProjectID, message.StartDate, message.EndDate, ref xml), "GetCodingSessionsAsXML"))
                reply.XML = (string)xml;
            return reply;
        }

        public GetCodingCommandsMsgOut GetCodingCommands(GetCodingCommandsMsgIn message)
        {
            // A single session is wrapped in a one-element array, so the reply has the same
            // Sessions shape as the batch form.
            return GetCodingCommandsFromSessions(new GetCodingCommandsFromSessionsMsgIn { Token = message.Token, SessionIDs = new long[] { message.SessionID } });
        }

        /// <summary>
        /// The sessions' commands, one Session element each, in one Sessions element
        /// </summary>
        public GetCodingCommandsMsgOut GetCodingCommandsFromSessions(GetCodingCommandsFromSessionsMsgIn message)
        {
            GetCodingCommandsMsgOut reply = new GetCodingCommandsMsgOut();
            ValreVo api = Factory.GetBraroVex();
            XElement sessions = new XElement("Sessions");
            foreach (long sessionID in message.SessionIDs)
            {
                object xml = null;
                // As in GetInterviewsByIDs, the first failing session ends the call with its
                // status and no XML.
                if (!Succeeded(reply, api.GetCodingCommandsAsXML(message.Token, (int)sessionID, ref xml), "GetCodingCommandsAsXML"))
                    return reply;
                sessions.Add(XElement.Parse((string)xml));
            }
            reply.XML = sessions.ToString();
            return reply;
        }

        #endregion

        #region Question changes

        /// <summary>
        /// One record per duplex client session with subscriptions
        /// </summary>
        static readonly List<ClientCallBackInfo> clients = new List<ClientCallBackInfo>();

        /// <summary>
        /// The field API object whose QuestionChanged event the service listens to
        /// </summary>
        static ValreVo questionEvents;

        static bool IsSubscribed(ClientCallBackInfo client, long surveyID, long questionID)
        {
            // A subscription is matched on survey and question together. The same question ID in
            // another survey is a different subscription.
            return client.ClientSubscriptionLists.Any(q => q.SurveyID == surveyID && q.QuestionID == questionID);
        }

        public void SubscribeToQuestionChanges(SubscribeToQuestionChangesMsgIn message)
        {
            // The callback channel and session ID are read from the current operation context
            // before taking the lock. The session ID is what identifies a client's record.
            IPostCodingServiceDuplexCallback callback = OperationContext.Current.GetCallbackChannel<IPostCodingServiceDuplexCallback>();
            string sessionID = OperationContext.Current.SessionId;
            lock (clients)
            {
                // The first subscription creates the shared API object and hooks its event once.
                // Every later subscription and unsubscription reuses that object.
                if (questionEvents == null)
                {
                    questionEvents = Factory.GetBraroVex();
                    questionEvents.add_QuestionChanged(OnQuestionChanged);
                }
                // There is one record per session, so repeated subscriptions from a client add to
                // its existing record.
                ClientCallBackInfo client = clients.FirstOrDefault(c => c.SessionID == sessionID);
                if (client == null)
                {
                    client = new ClientCallBackInfo { ClientCallbackChannel = callback, SessionID = sessionID };
                    ((ICommunicationObject)callback).Faulted += delegate { Drop(client); };
                    clients.Add(client);
                }
                // Only the first subscriber to a survey's question registers it with the API.
                // Later clients are added without registering again. If a registration fails, that
                // question is simply left out of the client's list.
                foreach (long questionID in message.QuestionIDs)
                {
                    if (IsSubscribed(client, message.SurveyID, questionID))
                        continue;
                    // The field API notifies a question once, whatever the number of subscribers.
                    if (clients.Any(c => IsSubscribed(c, message.SurveyID, questionID))
                        || questionEvents.RegisterQuestionChanged(message.Token, (int)message.SurveyID, (int)questionID, 0) == (short)SyvonixFieldAPIErrors.eNO_ERROR)
                        client.ClientSubscriptionLists.Add(new UpdatedQuestionInfo { SurveyID = message.SurveyID, QuestionID = questionID });
                }
            }
        }

        public void UnSubscribeToQuestionChanges(UnSubscribeToQuestionChangesMsgIn message)
        {
            lock (clients)
            {
                // A session that never subscribed has no record, and the call does nothing.
                ClientCallBackInfo client = clients.FirstOrDefault(c => c.SessionID == OperationContext.Current.SessionId);
                if (client == null)
                    return;
                // Listed IDs the client does not follow are ignored.
                client.ClientSubscriptionLists.RemoveAll(q => q.SurveyID == message.SurveyID && message.QuestionIDs.Contains(q.QuestionID));
                // A client with nothing left to follow is removed, so GetListenersCount counts
                // only clients with subscriptions.
                if (client.ClientSubscriptionLists.Count == 0)
                    clients.Remove(client);
                // A question is unregistered only when no remaining client follows it. If clients
                // A and B follow question 12, A leaving keeps the registration, and B leaving then
                // removes it.
                foreach (long questionID in message.QuestionIDs.Where(id => !clients.Any(c => IsSubscribed(c, message.SurveyID, id))))
                    questionEvents.UnregisterQuestionChanged(message.Token, (int)message.SurveyID, (int)questionID);
            }
        }

        /// <summary>
        /// A client whose channel faults is dropped with its subscriptions
        /// </summary>
        static void Drop(ClientCallBackInfo client)
        {
            // Drop takes the lock itself because it runs from the channel's Faulted event and from
            // OnQuestionChanged, outside any locked section.
            lock (clients)
                clients.Remove(client);
        }

        /// <summary>
        /// The field API's QuestionChanged: Inform every client subscribed to the question
        /// </summary>
        static void OnQuestionChanged(string strToken, int lSurveyID, int lQuestionID, short nNotificationType, ref object pvntQuestionXML)
        {
            // The question XML comes out of the ref object as a string, and the same info object
            // goes to every subscriber.
            UpdatedQuestionInfo info = new UpdatedQuestionInfo { SurveyID = lSurveyID, QuestionID = lQuestionID, QuestionXML = (string)pvntQuestionXML };
            ClientCallBackInfo[] subscribers;
            // The subscribers are copied under the lock. Callbacks then run without holding it, so
            // a slow client does not block subscriptions, and Drop can take the lock.
            lock (clients)
                subscribers = clients.Where(c => IsSubscribed(c, lSurveyID, lQuestionID)).ToArray();
            foreach (ClientCallBackInfo client in subscribers)
            {
                try
                {
                    client.ClientCallbackChannel.Inform(info);
                }
                catch (Exception)
                {
                    // The client's channel is gone.
                    Drop(client);
                }
            }
        }

        /// <summary>
        /// The number of clients with subscriptions
        /// </summary>
        public int GetListenersCount()
        {
            // The count is read under the lock because subscriptions change it from other calls.
            lock (clients)
                return clients.Count;
        }

        #endregion

        #region Echo

        public Stream EchoWithGet(string text)
        {
            // The text is sent back unchanged as a UTF-8 stream.
            return ToStream(text);
        }

        #endregion
    }
}
