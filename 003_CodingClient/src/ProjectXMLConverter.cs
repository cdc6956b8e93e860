/*
 * Turns XML text into the client's in-memory model: agents and their project roles, projects, each
 * project's languages, questions, captions and modalities, interviews with their answers, sessions
 * and commands. The methods that take an object are worker entry points; each casts it to a
 * task-info object, writes its results into that object, into a Project or into lists on
 * App.Current, sets Success, and signals the ManualResetEvent in Handle in a finally block, so a
 * waiting caller always wakes, even after a failure. Call order matters: ParseProjects creates the
 * ProjectStateInfo entries that question parsing needs. Questions must be parsed before
 * interviews, because answers are matched against them, and agents before roles and sessions.
 * Static lock objects keep parses that share a lock from running at the same time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Xml.Linq;
using System.Threading;
using System.Globalization;
using CodingClient.Resources;

namespace CodingClient
{
    public class ProjectXMLConverter
    {
        #region Fields
        /// <summary>
        /// Taken by the merge step of ParseInterviews and by the whole of ParseProjects and
        /// ParseRoles, so none of these three overlap.
        /// </summary>
        private static object lockInterviewsObject = new object();
        private static object lockQuestionsObject = new object();
        private static object lockProjectsObject = new object();
        /// <summary>
        /// Taken by both ParseSessions and ParseAgents, so a session parse and an agent parse never
        /// run at the same time.
        /// </summary>
        private static object lockSessionsObject = new object();
        private static object lockCommandsObject = new object();
        private static object lockAgentsObject = new object();
        /// <summary>
        /// Source of IDs for generated numeric-loop modalities. Interlocked.Decrement returns the
        /// new value, so the first generated ID is -1, then -2, and so on. The field is static, so
        /// IDs keep decreasing across every question and project for the life of the process and
        /// never repeat.
        /// </summary>
        private static Int64 _ModalityID = 0;
        #endregion
        #region Methods
        #region Public
        /// <summary>
        /// Replaces App.Current.Agents with every Agent element in the XML. The query orders by a
        /// FirstName attribute, where missing means empty, and the list is then sorted again with
        /// the Agent type's own comparison. A missing or non-numeric agentID attribute throws,
        /// which leaves Success false and Agents unchanged.
        /// </summary>
        public static void ParseAgents(object taskInfo)
        {
            lock (lockSessionsObject)
            {
                XMLWorkerTaskInfo info = (XMLWorkerTaskInfo)taskInfo;
                try
                {
                    // The query is lazy. Parsing and the casts run inside ToList below, so any
                    // error there is caught by the catch block before Agents is replaced.
                    var agents = from agent in XDocument.Parse(info.XML, LoadOptions.PreserveWhitespace).Descendants("Agent")
                                 orderby agent.Attribute("FirstName") != null ? (string)agent.Attribute("FirstName") : string.Empty
                                 select new Agent
                                 {
                                     AgentID = (Int64)agent.Attribute("agentID"),
                                     FirstName = (agent.Element("FirstName") != null ? (string)agent.Element("FirstName") : string.Empty),
                                     LastName = (agent.Element("LastName") != null ? (string)agent.Element("LastName") : string.Empty)
                                 };

                    ((App)App.Current).Agents = agents.ToList();
                    ((App)App.Current).Agents.Sort();

                    // signal success
                    info.Success = true;
                }
                catch (Exception)
                {
                    // Any failure, from malformed XML or a bad attribute cast, only clears
                    // Success; the finally block still releases the waiting thread.
                    info.Success = false;
                }
                finally
                {
                    ((ManualResetEvent)info.Handle).Set();
                }
            }
        }

        // Used for sync
        public static List<Interview> ParseInterviewsOnly(Project project, string xml)
        {
            // Synchronous variant of ParseInterviews. It returns the parsed interviews instead of
            // merging them into the project, and it keeps interviews that lack a source-question
            // answer.
            List<Interview> interviews = new List<Interview>();

            try
            {
                // Descendants finds Interview elements at any depth, and each one is read
                // independently.
                IEnumerable<XElement> data = XDocument.Parse(xml, LoadOptions.PreserveWhitespace).Descendants("Interview");

                IEnumerable<XElement> intQuery =
                        from interviewElement in data
                        select interviewElement;

                foreach (XElement interviewElement in intQuery)
                {
                    Interview interview = new Interview();
                    // Header data is read first; then answers are collected recursively through
                    // Loop/Item elements.
                    ExtractInterview(interviewElement, interview);
                    ExtractAnswers(project, interview, interviewElement);
                    interviews.Add(interview);
                }

                return interviews;
            }
            catch (System.Xml.XmlException)
            {
                // Any failure returns null rather than a partial list, so callers must tell null
                // (unreadable) apart from an empty list (no Interview elements).
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Parses every Interview in info.XML and merges them into info._project.Interviews.
        /// Answers are linked to questions in project.AllQuestions, so ParseQuestions must already
        /// have run for that project; otherwise every answer is dropped.
        /// </summary>
        public static void ParseInterviews(object taskInfo)
        {
            XMLWorkerTaskInfo info = (XMLWorkerTaskInfo)taskInfo;

            try
            {
                Project project = info._project;

                // Parsing and extraction run outside the lock; only the shared dictionary update
                // below is locked.
                IEnumerable<XElement> data = XDocument.Parse(info.XML, LoadOptions.PreserveWhitespace).Descendants("Interview");
                List<Interview> interviews = new List<Interview>();

                IEnumerable<XElement> intQuery =
                    from interviewElement in data
                    select interviewElement;

                foreach (XElement interviewElement in intQuery)
                {
                    Interview interview = new Interview();
                    ExtractInterview(interviewElement, interview);
                    ExtractAnswers(project, interview, interviewElement);
                    interviews.Add(interview);
                }

                // Only the merge into project.Interviews runs under lockInterviewsObject, the same
                // lock ParseProjects holds while it rebuilds the project lists.
                lock (lockInterviewsObject)
                {
                    foreach (Interview interview in interviews)
                    {
                        // Interviews without an answer to the project's source question are
                        // skipped. If an InterviewID is already in the dictionary, the existing
                        // entry is kept and the new one is ignored.
                        if (interview.ContainsAnswer(project.SourceQuestionID))
                            if (!project.Interviews.ContainsKey(interview.InterviewID))
                                project.Interviews.Add(interview.InterviewID, interview);
                    }
                }

                // Checks the whole dictionary, not just this batch. A batch with no qualifying
                // interviews still reports success if earlier calls had already filled the
                // project.
                if (project.Interviews.Count == 0)
                {
                    info.Success = false;
                    info.ErrorInfo.Append(Res.NoInterviews);
                }
                else
                {
                    info.Success = true;
                }
            }
            catch (System.Xml.XmlException)
            {
                info.Success = false;
            }
            catch (Exception)
            {
                info.Success = false;
            }
            finally
            {
                ((ManualResetEvent)info.Handle).Set();
            }
        }

        public static void ParseSessions(object taskInfo)
        {
            lock (lockSessionsObject)
            {
                // Fills info.Values with the sessions in info.XML. The Agent link on each session
                // is looked up in App.Current.Agents, which ParseAgents fills; the shared lock
                // keeps the two from running together.
                XMLToObjectWorkerTaskInfo<Session> info = (XMLToObjectWorkerTaskInfo<Session>)taskInfo;
                try
                {
                    Project project = info._project;
                    ProjectStateInfo projectInfo = info._projectInfo;

                    // ExtractSessions takes info.Values by ref. It clears the list the caller
                    // passed in and then points info.Values at a new list.
                    ExtractSessions(
                        XDocument.Parse(info.XML, LoadOptions.PreserveWhitespace), 
                        ref info.Values
                    );

                    info.Success = true;
                }
                catch (Exception)
                {
                    info.Success = false;
                }
                finally
                {
                    ((ManualResetEvent)info.Handle).Set();
                }
            }
        }

        public static void ParseCommands(object taskInfo)
        {
            lock (lockCommandsObject)
            {
                XMLToObjectWorkerTaskInfo<Command> info = (XMLToObjectWorkerTaskInfo<Command>)taskInfo;
                try
                {
                    // Commands are grouped under Session elements; each command takes the ID
                    // attribute of its enclosing Session.
                    IEnumerable<XElement> data = XDocument.Parse(info.XML, LoadOptions.PreserveWhitespace).Descendants("Session");

                    foreach (XElement element in data)
                    {
                        Int64 sessionID = (Int64)element.Attribute("ID");
                        // LoopID is a semicolon-separated key path such as "0;1;2", which becomes
                        // [0, 1, 2]. A missing LoopID makes the Trim call throw, which fails the
                        // whole parse. Time is an OLE Automation date parsed with en-US number
                        // rules, so "45000.5" reads with a dot decimal and .5 means noon.
                        // FromOADate gives an unspecified-kind value, which ToLocalTime treats as
                        // UTC and converts. Missing Data or DataBefore elements become empty
                        // strings.
                        var commands = from command in element.Descendants("Command")
                                       select new Command
                                       {
                                           SessionID = sessionID,
                                           OperationID = (Int64)command.Attribute("OpID"),
                                           InterviewID = (Int64)command.Attribute("IntID"),
                                           QuestionID = (Int64)command.Attribute("QuestionID"),
                                           Type = (OperationType)(int)command.Attribute("Type"),
                                           Keys = ExtractLoopKeys(((string)command.Attribute("LoopID")).Trim()),
                                           DataType = (DataType)(int)command.Attribute("DataType"),
                                           SurveyID = (Int64)command.Attribute("SurveyID"),
                                           CodingGroupID = (Int64)command.Attribute("GroupID"),
                                           Time = System.DateTime.FromOADate(Convert.ToDouble(command.Attribute("Time").Value, new CultureInfo("en-US"))).ToLocalTime(),
                                           Data = (command.Element("Data") != null ? (string)command.Element("Data") : string.Empty),
                                           DataBefore = (command.Element("DataBefore") != null ? (string)command.Element("DataBefore") : string.Empty)
                                       };

                        // Commands are appended, not replaced: the list is never cleared here. If
                        // a later session throws, the commands of sessions already processed stay
                        // in info.Values.
                        info.Values.AddRange(commands);
                    }

                    info.Success = true;
                }
                catch (Exception)
                {
                    info.Success = false;
                }
                finally
                {
                    ((ManualResetEvent)info.Handle).Set();
                }
            }
        }

        public static void ParseQuestions(object taskInfo)
        {
            lock (lockQuestionsObject)
            {
                // Loads the question tree for info._project and rebuilds the project's active
                // context list from the result.
                XMLWorkerTaskInfo info = (XMLWorkerTaskInfo)taskInfo;
                try
                {
                    Project project = info._project;
                    ProjectStateInfo projectInfo = info._projectInfo;

                    XDocument xmlQuestions = XDocument.Parse(info.XML, LoadOptions.PreserveWhitespace);
                    // Languages must come first: question and modality captions resolve xml:lang
                    // through project.Languages and fall back to DefaultLanguageID. With no
                    // Language elements, ExtractLanguages throws on Languages[0] and Success ends
                    // up false.
                    ExtractLanguages(xmlQuestions, project);
                    ExtractQuestions(xmlQuestions, project);
                    
                    // We just replace the whole collection of openbrances here.
                    // It may happen that the qID/lang of an previously active question
                    // has changed. However, this should be handled by the singleton
                    // getter/setter of activebranch.
                    projectInfo.ActiveContext.Clear();
                    // One ActiveContext per context question, in the enumeration order of the
                    // ContextQuestions dictionary that ExtractQuestions just rebuilt.
                    foreach (var cpair in project.ContextQuestions)
                    {
                        ActiveContext newActiveBranch = new ActiveContext(cpair.Value);
                        projectInfo.ActiveContext.Add(newActiveBranch);
                    }

                    info.Success = true;
                }
                catch (Exception)
                {
                    info.Success = false;
                }
                finally
                {
                    ((ManualResetEvent)info.Handle).Set();
                }
            }
        }

        // This method is not running in a thread; false when the projects could not be read
        public static bool ParseProjects(string xmlContent)
        {
            // Runs under lockInterviewsObject, so it cannot rebuild the project lists while
            // ParseInterviews is merging into a project's interviews.
            lock (lockInterviewsObject)
            {
                try
                {
                    // ToList runs the whole query before the App lists are cleared, so any parse
                    // or cast error leaves the existing Projects and ProjectInfo untouched and
                    // returns false. A Project element without a Context element also throws here,
                    // in the Role filter.
                    var query = (from project in XDocument.Parse(xmlContent, LoadOptions.PreserveWhitespace).Descendants("Project")

                                // filter broken project data
                                where (
                                    from element in project.Element("Context").Descendants("Question")
                                    where ((string)element.Attribute("Role") == "Source") || ((string)element.Attribute("Role") == "Target")
                                    select element
                                    ).Count() == 2

                                select new Project
                                {
                                    // Status defaults to "Unknown". A missing CodingStartDate or
                                    // CodingDueDate becomes the current time. Otherwise the date
                                    // is built from year, month and day attributes, for example
                                    // year 2, month 3, day 4 gives day 4 of month 3 of year 2.
                                    // Source and target IDs come from the first Question with that
                                    // Role inside Context.
                                    ProjectID = (Int64)project.Attribute("projectID"),
                                    SurveyID = (Int64)project.Element("SurveyID"),
                                    Status = (project.Element("Status") != null ? (string)project.Element("Status") : "Unknown"),
                                    Name = (string)project.Element("Name"),
                                    Description = (string)project.Element("Description"),
                                    Context = project.Element("Context").ToString(),
                                    CodingStartDate = (project.Element("CodingStartDate") != null ? new System.DateTime((int)project.Element("CodingStartDate").Attribute("year"),
                                                                         (int)project.Element("CodingStartDate").Attribute("month"),
                                                                         (int)project.Element("CodingStartDate").Attribute("day")) : System.DateTime.Now),
                                    CodingDueDate = (project.Element("CodingDueDate") != null ? new System.DateTime((int)project.Element("CodingDueDate").Attribute("year"),
                                                                         (int)project.Element("CodingDueDate").Attribute("month"),
                                                                         (int)project.Element("CodingDueDate").Attribute("day")) : System.DateTime.Now),
                                    TargetQuestionID = (Int64)(from element in project.Element("Context").Descendants("Question")
                                                               where (string)element.Attribute("Role") == "Target"
                                                               select element).First().Attribute("ID"),
                                    SourceQuestionID = (Int64)(from element in project.Element("Context").Descendants("Question")
                                                               where (string)element.Attribute("Role") == "Source"
                                                               select element).First().Attribute("ID")
                                }).ToList();

                    ((App)App.Current).Projects.Clear();
                    ((App)App.Current).ProjectInfo.Clear();
                    // Create stateinfo lists and store them
                    var sortedList = from project in query orderby project.Name select project;
                    // Projects are added in Name order, and ProjectInfo gets one entry per project
                    // in the same order, so the two lists line up by index.
                    foreach (Project project in sortedList)
                    {
                        // Every project's state info shares the single command manager held by
                        // App.Current.
                        ProjectStateInfo projectInfo = new ProjectStateInfo { Project = project, CommandMgr=((App)App.Current).CommandMgr };
                        ((App)App.Current).ProjectInfo.Add(projectInfo);
                        ((App)App.Current).Projects.Add(project);
                    }
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        public static bool ParseRoles(string xmlContent)
        {
            // Must run after ParseAgents, because the roles are attached to an agent that is
            // already loaded. False when the roles could not be read.
            lock (lockInterviewsObject)
            {

                try
                {
                    // Only the first Roles element is read. If there is none, nothing changes and
                    // the method still returns true.
                    XElement element = XDocument.Parse(xmlContent, LoadOptions.PreserveWhitespace).Descendants("Roles").FirstOrDefault();
                    if (element != null)
                    {
                        var roles = from role in element.Descendants("Role")
                                    select new Pair<long, int>() { Left = (long)role.Attribute("projectID"), Right = (int)role.Attribute("role") };

                        // Roles apply only to the agent whose ID equals the current user ID in
                        // CodingSettings; if that agent is not in Agents, the roles are ignored
                        // and true is returned.
                        Agent agent = ((App)App.Current).Agents.FirstOrDefault(a => a.AgentID == CodingSettings.Current.UserID);
                        if (agent != null)
                        {
                            agent.ProjectRoles.Clear();
                            foreach (Pair<long, int> pair in roles)
                            {
                                // The indexer overwrites, so a projectID listed twice keeps the
                                // role from its last Role element. The role number is cast
                                // straight to AgentProjectRoles.
                                agent.ProjectRoles[pair.Left] = (AgentProjectRoles)pair.Right;
                            }
                        }
                    }
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }
        #endregion
        #region Private
        // All tags that we require to be non-empty are checked here
        private static void ExtractInterview(XElement interviewElement, Interview interview)
        {
            // Header/Id is required: if it is missing, the exception reaches the caller and the
            // interview parse fails. StartTime and EndTime are optional, and a missing or
            // unparsable value leaves the property at its default.
            interview.InterviewID = (int)interviewElement.Element("Header").Element("Id");
            try
            {
                // Convert.ToDateTime uses the current thread culture, so the accepted text format
                // follows the machine's settings.
                interview.StartTime = Convert.ToDateTime((string)interviewElement.Element("Header").Element("StartTime"));
            }
            catch (Exception)
            {
            }
            try
            {
                interview.EndTime = Convert.ToDateTime((string)interviewElement.Element("Header").Element("EndTime"));
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Extraxt all answer nodes and their values into 
        /// representative objects.
        /// </summary>
        /// <param name="element"></param>
        private static void ExtractAnswers(Project project, Interview interview, XElement element)
        {
            // Extract all answer nodes and their values
            foreach (XElement answerElement in element.Elements("Answer"))
            {
                // Called once for the Interview element and then recursively for each Loop/Item,
                // so every answer is added to the same interview whatever its nesting depth.
                Answer answer = new Answer();
                answer.Interview = interview;
                answer.QuestionID = (Int64)answerElement.Attribute("QuestionId");
                // The loop key path comes from the Item ancestors of the Answer element itself, so
                // answers in different iterations of the same loop get distinct Keys.
                answer.Keys = ExtractLoopKeys(answerElement);

                // Answers whose QuestionId is not in project.AllQuestions are dropped entirely,
                // including their values.
                Question question = project.AllQuestions.FirstOrDefault(q => q.QuestionID == answer.QuestionID);
                if (question != null)
                {
                    // Since it exists, set the correct metadata on answer object
                    answer.Question = question;
                    // For closed questions and loop elements, "NSP" values are dropped; for every
                    // other question type, all Value texts are kept. For example, values "3",
                    // "NSP" on a closed question become ["3"].
                    IEnumerable<string> values =
                        from value in answerElement.Elements("Value")
                        where (question.QuestionType == QuestionType.Closed) || (question.ElementType == ElementType.Loop)
                            ? (value.Value != "NSP") : true
                        select value.Value;
                    
                    answer.Values = values.ToObservableCollection();
                    interview.AddAnswer(answer);
                }
            }

            // Depth seach for more answers
            foreach (XElement loopElement in element.Elements("Loop"))
            {
                // Only Items with a non-empty modalityId or iteration are visited. They are sorted
                // numerically by modalityId, or by iteration where modalityId is absent, so nested
                // answers are added in key order rather than document order.
                foreach (XElement itemElement in from item in loopElement.Elements("Item")
                                                 where ((item.Attribute("modalityId") != null) && item.Attribute("modalityId").Value.Length > 0)
                                                     || ((item.Attribute("iteration") != null) && item.Attribute("iteration").Value.Length>0)
                                                 orderby (item.Attribute("modalityId") != null ? (Int64)item.Attribute("modalityId") : (Int64)item.Attribute("iteration"))
                                                 select item)
                {
                    ExtractAnswers(project, interview, itemElement);
                }
            }
        }

        // Climb up the question hierarchy and save all loop keys
        private static List<long> ExtractLoopKeys(XElement element)
        {
            // Builds the key path from the outermost loop inward. Ancestors yields the nearest
            // Item first, and Insert(0) reverses that. For example, an answer inside Item
            // modalityId=5, which is inside Item iteration=2, gives [2, 5].
            List<Int64> keys = new List<Int64>();
            // The walk stops at the first Item that has neither a non-empty modalityId nor a
            // non-empty iteration, so Items above such a boundary add nothing.
            foreach (XElement itemElement in element.Ancestors("Item"))
            {
                // Don't climb into interview element
                if (((itemElement.Attribute("modalityId") == null) || (itemElement.Attribute("modalityId").Value.Length == 0)) &&
                      ((itemElement.Attribute("iteration") == null) || (itemElement.Attribute("iteration").Value.Length == 0)))
                    break;

                // modalityId takes precedence whenever the attribute exists; iteration is used
                // only when modalityId is absent.
                keys.Insert(0,
                    itemElement.Attribute("modalityId") != null
                    ? (Int64)itemElement.Attribute("modalityId")
                    : (Int64)itemElement.Attribute("iteration")
                );
            }
            return keys;
        }

        // Create from string version ie 0;1;2
        private static List<Int64> ExtractLoopKeys(string source)
        {
            List<Int64> keys = new List<Int64>();
            // Empty segments are skipped, so "", ";" and "1;;2" give [], [] and [1, 2]. A
            // non-numeric segment throws from Convert.ToInt64.
            foreach (string key in source.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                keys.Add(Convert.ToInt64(key));
            }
            return keys;
        }

        private static void ExtractLanguages(XDocument xmlQuestions, Project project)
        {
            // Every Language element anywhere in the document is read. Default="1" marks the
            // default; any other value, or no attribute, means not default.
            var query = // Enumerate tree and select modalities
                        from language in xmlQuestions.Descendants("Language")
                        select new Language
                        {
                            LanguageID = (Int64)language.Attribute("ID"),
                            LanguageName = (string)language.Attribute("Name"),
                            Abbreviation = (string)language.Attribute("Abbr"),
                            IsDefault = (language.Attribute("Default") != null) ? (int)language.Attribute("Default") == 1 : false
                        };
            // Replaces the project's language list; it is not merged with a previous one.
            project.Languages = query.ToList<Language>();

            // The first language marked default wins. If none is marked, the first listed language
            // becomes the default, and an empty list throws here.
            if (project.Languages.Any(language => language.IsDefault == true))
                project.DefaultLanguageID = project.Languages.Where(language => language.IsDefault == true).First().LanguageID;
            else
               project.DefaultLanguageID = project.Languages[0].LanguageID;
           
            // Resets the current language to the default each time questions are reloaded.
            project.CurrentLanguageID = project.DefaultLanguageID;
        }

        // Tag attributes are always required, tag data are sometimes optional,
        // so be wise. Multiple tags of the same name are not handled.
        // If a tag does not contain the language attribute the assumption 
        // is made that it's language is the default laguage.
        private static void ExtractModalityCaptions(XElement elementModality, Modality modality, Project project)
        {
            // *** Default language caption. If present atleast one should exist
            XElement defaultShortCaptionElement = elementModality.Element("ShortCaption");
            // The default-language caption comes from the first direct text node of ShortCaption,
            // ignoring child text elements. For <ShortCaption>Yes<text
            // xml:lang="de">Ja</text></ShortCaption>, the default is "Yes" and "Ja" is added for
            // the language mapped from "de".
            ModalityCaption caption = new ModalityCaption();
            caption.LanguageID = project.DefaultLanguageID;

            if (null != defaultShortCaptionElement)
            {
                XNode captionData = defaultShortCaptionElement.Nodes().FirstOrDefault(node => node.NodeType == System.Xml.XmlNodeType.Text);
                caption.ShortCaption = (null != captionData) ? ((XText)captionData).Value : string.Empty;
            }
            else
            {
                caption.ShortCaption = string.Empty;
            }

            // The first caption stored for a language wins, both here and for the localised
            // captions below, so a localised text in the default language does not replace the
            // direct text.
            if (!modality.ContainsLocalisedCaption(caption.LanguageID))
                modality.AddCaption(caption);

            // *** Localised caption if exists
            // Only "text" elements within the "short caption" are relevant
            // Create an object for every localised caption
            if (null != defaultShortCaptionElement)
            {
                foreach (ModalityCaption localCaption in
                    from shortCaptionText in defaultShortCaptionElement.Descendants("text")
                    select new ModalityCaption
                    {
                        // A text element without xml:lang maps to the default language, which
                        // already has a caption from above, so it is skipped.
                        LanguageID = MapLanguageAbbr((string)shortCaptionText.Attribute(XNamespace.Xml + "lang"), project),
                        ShortCaption = shortCaptionText.Value
                    })
                {
                    if (!modality.ContainsLocalisedCaption(localCaption.LanguageID))
                        modality.AddCaption(localCaption);
                }
            }

            // *** Add empty captions for missing languages
            // The server only offers full languages so this is most likely redundant 
            foreach (Int64 languageID in from language in project.Languages where !modality.ContainsLocalisedCaption(language.LanguageID) select language.LanguageID)
            {
                // Languages still without a caption get an empty one, so every project language
                // has an entry.
                ModalityCaption emptyCaption = new ModalityCaption(languageID, string.Empty);
                modality.AddCaption(emptyCaption);
            }
        }

        // Tag attributes are always required, tag data are sometimes optional,
        // so be wise. Multiple tags of the same name are not handled.
        // Should be called after question metadata is extracted.
        private static void ExtractModality(XElement elementModality, Modality modality)
        {
            // ID is required and throws if absent. A missing EC becomes an empty string. Exclusive
            // counts as true for any non-zero value and false when absent.
            modality.ModalityID = (Int64)elementModality.Attribute("ID");
            modality.EntryCode = (null != elementModality.Attribute("EC")) ?
                (string)elementModality.Attribute("EC") : string.Empty;
            modality.IsExclusive = elementModality.Attribute("Exclusive") != null ? (int)elementModality.Attribute("Exclusive") != 0 : false;
        }

        // Extract all modalities and sub elements that we need
        private static void ExtractModalities(XElement elementQuestion, Question question, Project project)
        {
            // Only closed questions and loop elements get modalities. Other questions keep an
            // empty Modalities collection.
            if (question.QuestionType == QuestionType.Closed
                || question.ElementType == ElementType.Loop)
            {
                // Extract all modality attributes and elements that we need
                // To make this work we need a Question prototype. 
                // The loops must be pre-declared in the source data.
                XElement elementModalities = elementQuestion.Element("Modalities");
                if (elementModalities != null)
                {
                    IEnumerable<XElement> data =
                        from modality in elementModalities.Descendants("Modality")
                        select modality;

                    // Explicit modalities are numbered from 0 in document order. Descendants also
                    // picks up nested Modality elements.
                    int order = 0;
                    foreach (XElement elementModality in data)
                    {
                        Modality modality = new Modality(question);
                        modality.QuestionID = question.QuestionID;
                        ExtractModality(elementModality, modality);
                        ExtractModalityCaptions(elementModality, modality, project);
                        modality.Order = order++;
                        question.Modalities.Add(modality);
                    }
                }
                else if (QuestionType.NumericLoop == question.QuestionType)
                {
                    // Reached only for a loop element with no Modalities element and question type
                    // NumericLoop. It creates MaxResponseCount modalities numbered from 1. For
                    // example, MaxResponseCount 3 on the first such call gives Orders 1, 2, 3 with
                    // IDs -1, -2, -3; MaxResponseCount 0 creates none.
                    for (int iii = 0; iii != question.MaxResponseCount; ++iii)
                    {
                        Modality modality = new Modality(question);
                        modality.QuestionID = question.QuestionID;
                        modality.Order = iii + 1;

                        // need unique modality id
                        modality.ModalityID = Interlocked.Decrement(ref _ModalityID);

                        // The default-language caption is the Res.LoopIterationCaption format
                        // filled with the 1-based iteration number.
                        ModalityCaption caption = new ModalityCaption()
                        {
                            LanguageID = project.DefaultLanguageID,
                            ShortCaption = string.Format(Res.LoopIterationCaption, iii + 1)
                        };
                        modality.AddCaption(caption);
                            
                        // *** Add empty captions for missing languages
                        // The server only offers full languages so this is most likely redundant 
                        foreach (Int64 languageID in project.Languages.Select(language => language.LanguageID))
                        {
                            if (!modality.ContainsLocalisedCaption(languageID))
                            {
                                // Despite the variable name, each other language gets a copy of
                                // the same iteration text, not an empty string.
                                ModalityCaption emptyCaption = new ModalityCaption(languageID, caption.ShortCaption);
                                modality.AddCaption(emptyCaption);
                            }
                        }

                        question.Modalities.Add(modality);
                    }
                }
            }
        }

        public static string StripHTML(string source)
        {
            // Removes escaped tags such as "&lt;b&gt;" and then unescapes the remaining entities.
            // Example: "a&lt;b&gt;c&amp;d" becomes "ac&d".
            int indxStart = -1;
            int offset = 0;
            // Resumes at indxStart after each removal, because the text after the removed range
            // has shifted left into that position, and a tag starting right there must not be
            // missed.
            while (-1 != (indxStart = source.IndexOf("&lt;", offset)))
            {
                int indxEnd = source.IndexOf("&gt;", indxStart);
                if (-1 != indxEnd)
                {
                    // The +4 covers the length of "&gt;", so the whole tag is removed. In
                    // "a&lt;b&gt;c", indxStart 1 and indxEnd 6 remove 9 characters, leaving "ac".
                    source = source.Remove(indxStart, indxEnd - indxStart + 4);
                }
                else
                {
                    // Without a closing "&gt;", only the four characters of "&lt;" are removed.
                    source = source.Remove(indxStart, 4);
                }
                offset = indxStart;
            }
            source = source.Replace("&quot;", "\"");
            // "&amp;" is replaced after "&quot;", so "&amp;quot;" ends up as the literal "&quot;"
            // instead of a quote character.
            source = source.Replace("&amp;", "&");
            source = source.Replace("&apos;", "'");
            return source;
        }


        // Extract caption data where xml:lang = 'xx' attribute is used
        private static void ExtractQuestionCaptions(XElement elementQuestion, Question question, Project project)
        {
            // Nothing in this method runs without a LongCaption element. In that case the
            // ShortCaption element is not read either, and the question gets no captions here.
            XElement longCaptionElement = elementQuestion.Element("LongCaption");
            if (longCaptionElement != null)
            {
                // Default language long caption
                QuestionCaption caption = new QuestionCaption();
                caption.LanguageID = project.DefaultLanguageID;
                // XText.ToString returns the text with markup escaped, so inline tags arrive as
                // "&lt;b&gt;" and StripHTML removes them. An empty LongCaption has no FirstNode
                // and throws.
                caption.LongCaption = ProjectXMLConverter.StripHTML((longCaptionElement.FirstNode).ToString());
                if (!question.Captions.ContainsKey(caption.LanguageID))
                    question.Captions.Add(caption.LanguageID, caption);

                // Add localised captions
                foreach (QuestionCaption localisedCaption
                    in from longCaptionText in longCaptionElement.Descendants("text")
                       select new QuestionCaption
                       {
                           LanguageID = MapLanguageAbbr((string)longCaptionText.Attribute(XNamespace.Xml + "lang"), project),
                           LongCaption = ProjectXMLConverter.StripHTML((longCaptionText.FirstNode).ToString())
                       })
                {
                    if (!question.Captions.ContainsKey(localisedCaption.LanguageID))
                        question.Captions.Add(localisedCaption.LanguageID, localisedCaption);
                }

                // Add empty captions for missing languages
                QuestionCaption previousCaption = null;
                // Fills gaps after the localised pass: a language with no caption gets a copy of
                // the default long caption, and an existing caption with an empty long caption
                // takes the default text.
                foreach (Int64 languageID in from language in project.Languages select language.LanguageID)
                {
                    if (!question.Captions.TryGetValue(languageID, out previousCaption))
                    {
                        QuestionCaption emptyCaption = new QuestionCaption(languageID, caption.ShortCaption, caption.LongCaption);
                        question.Captions.Add(languageID, emptyCaption);
                    }
                    else
                    {
                        if (previousCaption.LongCaption.Length == 0)
                        {
                            previousCaption.LongCaption = caption.LongCaption;
                        }
                    }
                }

                // Short caption
                XElement shortCaptionElement = elementQuestion.Element("ShortCaption");
                if (shortCaptionElement != null)
                {
                    // Short captions are written into the caption objects already stored in
                    // question.Captions, so the long-caption pass must come first.
                    QuestionCaption currentCaption = question.GetLocalisedCaption(project.DefaultLanguageID);
                    // This should exist if long caption exists
                    if (null != currentCaption)
                    {
                        // Default language short caption: the element's own text, not a localised child
                        currentCaption.ShortCaption = shortCaptionElement.FirstNode is XText ? (shortCaptionElement.FirstNode).ToString() : string.Empty;

                        // Add localised captions
                        foreach (XElement localShortCaption in shortCaptionElement.Descendants("text"))
                        {
                            Int64 localLanguageID = MapLanguageAbbr((string)localShortCaption.Attribute(XNamespace.Xml + "lang"), project);
                            // Here, unlike for long captions, a text whose xml:lang matches no
                            // project language (-1) is skipped.
                            if (-1 != localLanguageID)
                            {
                                if (question.Captions.ContainsKey(localLanguageID))
                                {
                                    currentCaption = question.Captions[localLanguageID];
                                }
                                else
                                {
                                    currentCaption = new QuestionCaption();
                                    currentCaption.LanguageID = localLanguageID;
                                    question.Captions.Add(currentCaption.LanguageID, currentCaption);
                                }
                                currentCaption.ShortCaption = localShortCaption.Value;
                            }
                        }

                        // Add empty captions for missing languages
                  
                        previousCaption = null;
                        // Same gap filling as for long captions, this time for ShortCaption,
                        // copying from caption, the default-language object built at the start.
                        foreach (Int64 languageID in from language in project.Languages select language.LanguageID)
                        {
                            if (!question.Captions.TryGetValue(languageID, out previousCaption))
                            {
                                QuestionCaption emptyCaption = new QuestionCaption(languageID, caption.ShortCaption, caption.LongCaption);
                                question.Captions.Add(languageID, emptyCaption);
                            }
                            else
                            {
                                if (previousCaption.ShortCaption.Length == 0)
                                {
                                    previousCaption.ShortCaption = caption.ShortCaption;
                                }
                            }
                        }
                    }
                }
            }
        }

        // Tag attributes are always required, tag data are sometimes optional,
        // so be wise. Multiple tags of the same name are not handled
        private static void ExtractQuestion(XElement elementQuestion, Question question, Project project)
        {
            // ID, Order and the type attributes are required, and a missing one throws. Shortcut
            // may be null. A missing MaxResponse becomes 0, which gives a NumericLoop no generated
            // modalities.
            question.QuestionID = (Int64)elementQuestion.Attribute("ID");
            question.QuestionType = QuestionConverters.ConvertToQuestionType((string)elementQuestion.Attribute("QuestionType"));
            question.ElementType = QuestionConverters.ConvertToElementType((string)elementQuestion.Attribute("ElementType"));
            question.Order = (int)elementQuestion.Attribute("Order");
            question.Shortcut = (string)elementQuestion.Attribute("Shortcut");
            question.MaxResponseCount = elementQuestion.Attribute("MaxResponse") != null
                ? (int)elementQuestion.Attribute("MaxResponse") : 0;

            switch (question.QuestionType)
            {
                case QuestionType.Numeric:
                    {
                        // For numeric questions, a missing Min or Max keeps whatever value the
                        // Question object already holds.
                        question.MinValue = elementQuestion.Attribute("Min") != null
                            ? (double)elementQuestion.Attribute("Min") : question.MinValue;
                        question.MaxValue = elementQuestion.Attribute("Max") != null
                            ? (double)elementQuestion.Attribute("Max") : question.MaxValue;
                        break;
                    }
            }

            // Extract parent 
            XElement parentNode = elementQuestion.Parent.Parent;
            // Questions nest as Question/<container>/Question, so the grandparent is the parent
            // question. Descendants walks the document in order, so a parent is classified before
            // its children and the lookups below can find it.
            if (parentNode != null && parentNode.Name == "Question")
            {
                Int64 id = (Int64)parentNode.Attribute("ID");
                Question parentQuestion = null;

                // The parent is searched in context questions, then non-context questions, then
                // the source and target questions. If none match, Parent stays unset.
                if (project.ContextQuestions.ContainsKey(id))
                    parentQuestion = project.ContextQuestions[id];
                else if (project.NonContextQuestions.ContainsKey(id))
                    parentQuestion = project.NonContextQuestions[id];
                else if (project.SourceQuestion != null && id == project.SourceQuestion.QuestionID)
                    parentQuestion = project.SourceQuestion;
                else if (project.TargetQuestion != null && id == project.TargetQuestion.QuestionID)
                    parentQuestion = project.TargetQuestion;
                
                if (parentQuestion != null)
                    question.Parent = parentQuestion;
            }
        }

        private static void ExtractQuestions(XDocument xmlQuestions, Project project)
        {
            // Only ContextQuestions is replaced. NonContextQuestions and AllQuestions are added
            // to, so they are expected not to hold these IDs yet; Dictionary.Add throws on a
            // repeated key.
            project.ContextQuestions = new Dictionary<long, Question>();

            // Context IDs come from the project's Context XML, which ParseProjects stored as text.
            List<Int64> contextQuestionIDs = ExtractContextQuestionIDs(project);
            foreach (XElement element in from question in xmlQuestions.Descendants("Question")
                                         select question)
            {
                Question question = new Question(project);

                // Must first extract Question then captions for Question
                ExtractQuestion(element, question, project);
                ExtractQuestionCaptions(element, question, project);
                ExtractModalities(element, question, project);
                
                // Each question goes into exactly one of source, target, context or non-context,
                // and into AllQuestions as well.
                if (question.QuestionID == project.SourceQuestionID) 
                {
                    project.SourceQuestion = question;
                }
                else if (question.QuestionID == project.TargetQuestionID)
                {
                    project.TargetQuestion = question;
                    // Runs after ExtractModalities for this question, so the target's modalities
                    // are complete. It needs the ProjectStateInfo that ParseProjects created for
                    // this project.
                    CreateCodingModalities(project);
                }
                else if (contextQuestionIDs.Contains(question.QuestionID))
                {
                    project.ContextQuestions.Add(question.QuestionID, question);
                }
                else
                {
                    project.NonContextQuestions.Add(question.QuestionID, question);
                }
                project.AllQuestions.Add(question);
            }
        }

        private static void ExtractSessions(XDocument xmlSessions, ref List<Session> sessions)
        {
            // Clears the caller's list before the ref parameter is pointed at the new list built
            // below.
            sessions.Clear();

            // Sessions are ordered by ID, highest first.
            sessions = (from session in xmlSessions.Descendants("Session")
                        orderby (Int64)session.Attribute("ID") descending
                        select new Session()
                        {
                            // Agent is null when the AgentID is not in App.Current.Agents. Start
                            // and End are OLE Automation dates read with en-US number rules and
                            // treated as UTC by ToLocalTime. TimedOut accepts "true", "false", "1"
                            // or "0".
                            SessionID = (Int64)session.Attribute("ID"),
                            AgentID = (Int64)session.Attribute("AgentID"),
                            Agent = ((App)App.Current).Agents.FirstOrDefault(a => a.AgentID == (Int64)session.Attribute("AgentID")),
                            StartDate = System.DateTime.FromOADate(Convert.ToDouble(session.Attribute("Start").Value, new CultureInfo("en-US"))).ToLocalTime(),
                            EndDate = System.DateTime.FromOADate(Convert.ToDouble(session.Attribute("End").Value, new CultureInfo("en-US"))).ToLocalTime(),
                            TimedOut = (bool)session.Attribute("TimedOut")
                        }).ToList();
        }

        // Prepare coding modalities
        private static void CreateCodingModalities(Project project)
        {
            // Adds one TargetModality per target modality to the lists that already exist on the
            // state info; the list is not cleared first.
            ProjectStateInfo projectInfo = ((App)App.Current).GetProjectStateInfo(project.ProjectID);
            foreach (Modality modality in project.TargetQuestion.Modalities)
            {
                projectInfo.TargetModalities.Add(new TargetModality(modality));
            }
        }

        // Create a list of question ids that represents the context 
        // branch of the current project
        private static List<Int64> ExtractContextQuestionIDs(Project project)
        {
            // Returns only questions whose Role, trimmed and upper-cased, equals "CONTEXT", so "
            // context " matches. Any failure, such as a Question without a Role, returns an empty
            // list instead of throwing.
            try
            {
                if (string.Empty != project.Context)
                {
                    IEnumerable<long> contextQuestions = from question in XDocument.Parse(project.Context, LoadOptions.PreserveWhitespace).Descendants("Question")
                                                         where ((string)question.Attribute("Role")).Trim().ToUpper() == "CONTEXT"
                                                         select (Int64)question.Attribute("ID");
                    return contextQuestions.ToList();
                }
                else
                {
                    return new List<long>();
                }
            }
            catch (Exception)
            {
                return new List<long>();
            }
        }

        // Convert the abbreviated template specific language name 
        // to the uniform internal language id
        private static Int64 MapLanguageAbbr(string abbr, Project project)
        {
            // Case-insensitive abbreviation match; -1 means no matching language. A caption text
            // without xml:lang (null) is in the default language.
            if (null == abbr) return project.DefaultLanguageID;
            // Both sides are upper-cased and the input is trimmed, so " en" matches the
            // abbreviation "EN".
            Language language = project.Languages.FirstOrDefault(lang => lang.Abbreviation.ToUpper() == abbr.Trim().ToUpper());
            if (null == language) return -1;
            return language.LanguageID;
        }
        #endregion
        #endregion
    }
}
