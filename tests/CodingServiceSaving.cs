/*
 * Writes coding batches and code-frame changes to the running service, then reads them back
 * through interviews, coding sessions and the recorded command history. Small builders produce the
 * request XML. Execute wraps commands in a Commands root for one project and survey, and
 * AnswerValues reads an interview back to check what was stored. All tests share the fixture's
 * data, so the expected values depend on it; the history test, for instance, expects the earlier
 * values of the answers it changes.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using CodingService;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// Saving coding and code-frame changes, and the coding history. The request XML has the
    /// element and attribute names of the client's writers (CodeCommand, ChangeOpenAnswerCommand,
    /// ChangeModalityCommand, Modality.ToXElement, CommandManager).
    /// </summary>
    [Collection("Service")]
    public class CodingServiceSaving
    {
        readonly ServiceFixture service;
        readonly string token;

        public CodingServiceSaving(ServiceFixture service)
        {
            this.service = service;
            token = service.Login(1, "coder");
        }

        /// <summary>
        /// Loop keys become Key children in the given order; an empty array gives an empty Keys
        /// element for answers outside loops.
        /// </summary>
        static XElement Keys(long[] keys)
        {
            return new XElement("Keys", keys.Select(key => new XElement("Key", key)));
        }

        /// <summary>
        /// ProjectID and SurveyID go in attributes, and interview and question go in elements. Each
        /// modality ID becomes a ModalityID child in the order given. The history later reports
        /// this DataType as 2.
        /// </summary>
        static XElement CodeCommand(long projectID, long interviewID, long questionID, long[] keys, params long[] modalityIDs)
        {
            return new XElement("Command", new XAttribute("CommandID", 1), new XElement("DataType", 2), new XAttribute("ProjectID", projectID), new XAttribute("SurveyID", 100),
                new XElement("InterviewID", interviewID), new XElement("QuestionID", questionID), Keys(keys),
                new XElement("Modalities", modalityIDs.Select(id => new XElement("ModalityID", id))));
        }

        /// <summary>
        /// The open text goes in a Value element with DataType 1. This command has no CommandID or
        /// SurveyID attribute, and its Keys are always empty, so it can't target a loop item.
        /// </summary>
        static XElement OpenCommand(long projectID, long interviewID, long questionID, string text)
        {
            return new XElement("Command", new XElement("DataType", 1), new XAttribute("ProjectID", projectID),
                new XElement("InterviewID", interviewID), new XElement("QuestionID", questionID), Keys(new long[0]), new XElement("Value", text));
        }

        /// <summary>
        /// Deleted is written as 1 or 0, and Exclusive is always 0.
        /// </summary>
        static XElement Modality(long id, string entryCode, string caption, bool deleted = false)
        {
            return new XElement("Modality", new XAttribute("Exclusive", 0), new XAttribute("Deleted", deleted ? 1 : 0), new XAttribute("EC", entryCode), new XAttribute("ID", id),
                new XElement("ShortCaption", caption));
        }

        /// <summary>
        /// Shortcut, element type and question type are fixed, so only the ID, MaxResponse and
        /// modalities vary between calls.
        /// </summary>
        static XElement Question(long id, int maxResponse, params XElement[] modalities)
        {
            return new XElement("Question", new XAttribute("ID", id), new XAttribute("Shortcut", "WHY_CODED"), new XAttribute("ElementType", "question"),
                new XAttribute("QuestionType", "closed"), new XAttribute("MaxResponse", maxResponse), new XElement("Modalities", modalities));
        }

        ExecuteCommandsMsgOut Execute(long projectID, params XElement[] commands)
        {
            // The whole batch is sent as one XML string, with SurveyID fixed at 100.
            return service.Service.ExecuteCommands(new ExecuteCommandsMsgIn { Token = token, ProjectID = projectID, SurveyID = 100, CommandsXML = new XElement("Commands", commands).ToString() });
        }

        /// <summary>
        /// Reads the interview by ID and joins with ";" the Value texts of the direct Answer
        /// children for the question. With loopItem, the answers are read from the Item whose
        /// modalityId matches instead; Single throws unless exactly one Item matches. A question
        /// with no answer gives an empty string.
        /// </summary>
        string AnswerValues(long interviewID, long questionID, string loopItem = null)
        {
            XElement interview = XElement.Parse(service.Service.GetInterviewByID(new GetInterviewByIDMsgIn { Token = token, SurveyID = 100, InterviewID = interviewID }).XML);
            XElement holder = loopItem == null ? interview : interview.Descendants("Item").Single(i => (string)i.Attribute("modalityId") == loopItem);
            return String.Join(";", holder.Elements("Answer").Where(a => (long)a.Attribute("QuestionId") == questionID).Elements("Value").Select(v => v.Value));
        }

        [Fact]
        public void ACodingBatchChangesTheAnswersAndIsRecordedInTheSession()
        {
            // One batch of three commands on project 10: it codes 503's question 1002 as modality
            // 4, sets 503's open answer, and recodes 501's question 1002 as 1.
            ExecuteCommandsMsgOut reply = Execute(10, CodeCommand(10, 503, 1002, new long[0], 4), OpenCommand(10, 503, 1001, "none, really"), CodeCommand(10, 501, 1002, new long[0], 1));
            Assert.True(reply.Success);
            Assert.Equal(SyvonixFieldAPIErrors.eNO_ERROR, reply.eSyvonixFieldAPIError);
            Assert.Equal("4", AnswerValues(503, 1002));
            Assert.Equal("none, really", AnswerValues(503, 1001));
            Assert.Equal("1", AnswerValues(501, 1002));

            // In a loop the answer goes to the Item of its keys.
            Assert.True(Execute(11, CodeCommand(11, 502, 1008, new long[] { 32 }, 42, 41)).Success);
            // Modality order is kept as it was sent, 42 before 41.
            Assert.Equal("42;41", AnswerValues(502, 1008, "32"));

            // A window of one hour on either side of now catches the session this batch opened.
            GetCodingSessionsMsgOut sessions = service.Service.GetCodingSessions(new GetCodingSessionsMsgIn { Token = token, AgentID = 1, ProjectID = 10, StartDate = DateTime.Now.AddHours(-1), EndDate = DateTime.Now.AddHours(1) });
            // The newest session has the largest ID, and it is taken as the one just written.
            XElement session = XDocument.Parse(sessions.XML).Descendants("Session").OrderByDescending(s => (long)s.Attribute("ID")).First();
            Assert.False((bool)session.Attribute("TimedOut"));
            // Start is an OLE Automation date written as a number. It is parsed with en-US so the
            // decimal point reads the same under any current culture. FromOADate gives an
            // unspecified kind, which ToLocalTime treats as UTC.
            DateTime start = DateTime.FromOADate(Convert.ToDouble(session.Attribute("Start").Value, new CultureInfo("en-US"))).ToLocalTime();
            Assert.InRange(start, DateTime.Now.AddMinutes(-5), DateTime.Now);

            // Read as ProjectXMLConverter.ParseCommands reads it, twice: the history keeps a
            // command whose GroupID is the open project.
            for (int read = 0; read < 2; read++)
            {
                // Each pass fetches the session's commands again, so the second read must return
                // the same history as the first.
                GetCodingCommandsMsgOut again = service.Service.GetCodingCommands(new GetCodingCommandsMsgIn { Token = token, SessionID = (long)session.Attribute("ID") });
                Assert.Equal(SyvonixFieldAPIErrors.eNO_ERROR, again.eSyvonixFieldAPIError);
                // LoopID is trimmed because it can come padded, and DataBefore and Data hold the
                // values before and after, joined with ";". In the expected list, commands with an
                // empty DataBefore have type 1 and the others type 2; for example, 501's 1002 went
                // from [1;2] to [1]. GroupID is the project, 10 or 11.
                var recorded = from s in XDocument.Parse(again.XML).Descendants("Session")
                               from command in s.Descendants("Command")
                               select (long)command.Attribute("IntID") + "/" + (long)command.Attribute("QuestionID") + "[" + ((string)command.Attribute("LoopID")).Trim() + "] type " + (int)command.Attribute("Type")
                                   + " data " + (int)command.Attribute("DataType") + " group " + (long)command.Attribute("GroupID") + ": [" + (string)command.Element("DataBefore") + "] -> [" + (string)command.Element("Data") + "]";
                Assert.Equal(new[] { "503/1002[] type 1 data 2 group 10: [] -> [4]", "503/1001[] type 2 data 1 group 10: [none really] -> [none, really]",
                    "501/1002[] type 2 data 2 group 10: [1;2] -> [1]", "502/1008[32] type 1 data 2 group 11: [] -> [42;41]" }, recorded.ToArray());
                XElement first = XDocument.Parse(again.XML).Descendants("Command").First();
                // Only the first command's Time is checked, and it must fall in the last five
                // minutes.
                Assert.InRange(DateTime.FromOADate(Convert.ToDouble(first.Attribute("Time").Value, new CultureInfo("en-US"))).ToLocalTime(), DateTime.Now.AddMinutes(-5), DateTime.Now);
            }
        }

        [Fact]
        public void QuestionUpdatesAddRenameAndDeleteCategories()
        {
            // The new modality is sent with the negative ID -2, and modality 42 is renamed in the
            // same update. The reply carries the whole stored question.
            UpdateQuestionMsgOut one = service.Service.UpdateQuestion(new UpdateQuestionMsgIn { Token = token, ProjectID = 11, SurveyID = 100,
                QuestionXML = Question(1008, 3, Modality(-2, "H", "Opening hours"), Modality(42, "S", "Friendly staff")).ToString() });
            Assert.True(one.Success);
            XElement stored = XElement.Parse(one.QuestionXML);
            Assert.Equal(3, (int)stored.Attribute("MaxResponse"));
            var modalities = stored.Element("Modalities").Elements("Modality").Select(m => (string)m.Attribute("EC") + "=" + m.Element("ShortCaption").Value).ToArray();
            // Modalities the update leaves out are kept: existing ones stay in place and the new
            // one comes last, so sending a subset deletes nothing.
            Assert.Equal(new[] { "P=Prices", "S=Friendly staff", "L=Location", "H=Opening hours" }, modalities);
            long newID = (long)stored.Element("Modalities").Elements("Modality").Last().Attribute("ID");
            // The service gives the new modality a fresh ID above the existing 41–43.
            Assert.True(newID > 43);

            // Deleted=1 on the new modality removes it, and a FailedOnIndex of -1 means no
            // question failed.
            UpdateMultipleQuestionsMsgOut deleted = service.Service.UpdateMultipleQuestions(new UpdateMultipleQuestionsMsgIn { Token = token, ProjectID = 11, SurveyID = 100,
                QuestionsXML = new XElement("Questions", Question(1008, 3, Modality(newID, "H", "Opening hours", true))).ToString() });
            Assert.True(deleted.Success);
            Assert.Equal(-1, deleted.FailedOnIndex);

            // The first question is stored, the second names no question of the survey.
            UpdateMultipleQuestionsMsgOut several = service.Service.UpdateMultipleQuestions(new UpdateMultipleQuestionsMsgIn { Token = token, ProjectID = 11, SurveyID = 100,
                QuestionsXML = new XElement("Questions", Question(1008, 2), Question(9999, 1)).ToString() });
            // FailedOnIndex is the zero-based position of the failing question, 1 here. The first
            // question's MaxResponse of 2 is still stored, as the read-back below shows.
            Assert.False(several.Success);
            Assert.Equal(1, several.FailedOnIndex);
            Assert.Equal(SyvonixFieldAPIErrors.eERR_UNKNOWN_QUESTION, several.eSyvonixFieldAPIError);
            // QuestionsXML still holds the stored code frame, back to 41–43 after the delete.
            Assert.Equal(new long[] { 41, 42, 43 }, XElement.Parse(several.QuestionsXML).Descendants("Modality").Select(m => (long)m.Attribute("ID")).ToArray());

            GetSurveyQuestionsMsgOut questions = service.Service.GetSurveyQuestions(new GetSurveyQuestionsMsgIn { Token = token, SurveyID = 100, Shortcuts = new[] { "WHY_CODED" } });
            XElement question = XElement.Parse(questions.XML).Descendants("Question").Single();
            Assert.Equal(2, (int)question.Attribute("MaxResponse"));
            Assert.Equal(new long[] { 41, 42, 43 }, question.Descendants("Modality").Select(m => (long)m.Attribute("ID")).ToArray());
        }

        [Fact]
        public void SessionsInAndOutOfADateRange()
        {
            // Returns the session IDs for one agent and one project between two dates.
            Func<long, long, DateTime, DateTime, long[]> sessions = (agent, project, from, to) =>
                XDocument.Parse(service.Service.GetCodingSessions(new GetCodingSessionsMsgIn { Token = token, AgentID = agent, ProjectID = project, StartDate = from, EndDate = to }).XML)
                    .Descendants("Session").Select(s => (long)s.Attribute("ID")).ToArray();
            // Agent 1 has session 2 in project 11 in the first window and nothing in the later
            // one; agent 2 has no session in project 11.
            Assert.Equal(new long[] { 2 }, sessions(1, 11, new DateTime(2026, 11, 1), new DateTime(2026, 11, 3)));
            Assert.Empty(sessions(1, 11, new DateTime(2026, 11, 5), new DateTime(2026, 11, 6)));
            Assert.Empty(sessions(2, 11, new DateTime(2026, 10, 1), new DateTime(2026, 11, 3)));

            // Single requires exactly one session for agent 2 in project 10 within that month, and
            // that session is flagged TimedOut.
            XElement timedOut = XDocument.Parse(service.Service.GetCodingSessions(new GetCodingSessionsMsgIn { Token = token, AgentID = 2, ProjectID = 10, StartDate = new DateTime(2026, 10, 1), EndDate = new DateTime(2026, 10, 31) }).XML).Descendants("Session").Single();
            Assert.True((bool)timedOut.Attribute("TimedOut"));

            // The commands of several sessions come back grouped per Session in OpID order. Each
            // GroupID is the project, so session 2 holds commands for both 10 and 11.
            GetCodingCommandsMsgOut commands = service.Service.GetCodingCommandsFromSessions(new GetCodingCommandsFromSessionsMsgIn { Token = token, SessionIDs = new long[] { 1, 2 } });
            var bySession = XDocument.Parse(commands.XML).Descendants("Session").Select(s => (long)s.Attribute("ID") + ":" + String.Join(",", s.Descendants("Command").Select(c => (string)c.Attribute("OpID") + "/" + (string)c.Attribute("GroupID"))));
            Assert.Equal(new[] { "1:1/10,2/10", "2:3/10,4/11" }, bySession.ToArray());
        }

        [Fact]
        public void MalformedXMLUnknownCategoriesAndExpiredTokensAreRefused()
        {
            // Unclosed XML is refused as eERR_INVALID_XML.
            ExecuteCommandsMsgOut malformed = service.Service.ExecuteCommands(new ExecuteCommandsMsgIn { Token = token, ProjectID = 10, CommandsXML = "<Commands><Command>" });
            Assert.False(malformed.Success);
            Assert.Equal(SyvonixFieldAPIErrors.eERR_INVALID_XML, malformed.eSyvonixFieldAPIError);

            // The valid command of a refused batch is not applied either.
            string before = AnswerValues(504, 1002);
            // Modality 999 is not in question 1002's frame, so the second command makes the batch
            // fail with eERR_UNKNOWN_OBJECT.
            ExecuteCommandsMsgOut unknown = Execute(10, CodeCommand(10, 504, 1002, new long[0], 2), CodeCommand(10, 504, 1002, new long[0], 999));
            Assert.False(unknown.Success);
            Assert.Equal(SyvonixFieldAPIErrors.eERR_UNKNOWN_OBJECT, unknown.eSyvonixFieldAPIError);
            Assert.Equal(before, AnswerValues(504, 1002));

            // The modality ID 999 is not in the question's frame, so the update is refused instead
            // of adding it; ProjectID is left unset here.
            UpdateQuestionMsgOut unknownModality = service.Service.UpdateQuestion(new UpdateQuestionMsgIn { Token = token, SurveyID = 100, QuestionXML = Question(1008, 2, Modality(999, "X", "X")).ToString() });
            Assert.False(unknownModality.Success);
            Assert.Equal(SyvonixFieldAPIErrors.eERR_UNKNOWN_OBJECT, unknownModality.eSyvonixFieldAPIError);

            // This logs out the token that belongs to this test's instance; the next batch is then
            // refused with eERR_LOGIN_EXPIRED and Success false.
            service.Service.Logout(new LogoutMsgIn { Token = token });
            ExecuteCommandsMsgOut expired = Execute(10, CodeCommand(10, 504, 1002, new long[0], 2));
            Assert.False(expired.Success);
            Assert.Equal(SyvonixFieldAPIErrors.eERR_LOGIN_EXPIRED, expired.eSyvonixFieldAPIError);
        }
    }
}
