using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using System.ServiceModel;
using System.Threading;
using System.Xml.Linq;
using SyvonixSLControls;
using CodingClient.PostCodingServiceRef;

using System.Windows;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Controls;
using System.Windows.Media;

namespace CodingClient
{
    /// <summary>
    /// Holds the state transitions not yet saved and the DDL and DML command batches for one save.
    /// The save counts as complete only once both parts are flagged saved.
    /// </summary>
    public class SaveCommandLists
    {
        public List<StateTransition> UnsavedUndoableCommands, UnsavedRedoableCommands;

        public List<CommandBase> commandOrderDDL = new List<CommandBase>();
        public List<CommandBase> commandOrderDML = new List<CommandBase>();

        public bool SavedDDL = false;
        public bool SavedDML = false;

        /// <summary>
        /// Both flags must be set. A save where only one part succeeded still reports unsaved.
        /// </summary>
        public bool IsSaved()
        { return (SavedDDL && SavedDML); }

        public SaveCommandLists(List<StateTransition> unsavedUndoableCommands, List<StateTransition> unsavedRedoableCommands, int operationIndex)
        {
            UnsavedUndoableCommands = unsavedUndoableCommands;
            UnsavedRedoableCommands = unsavedRedoableCommands;
            this.OperationIndex = operationIndex;
        }

        public XDocument DDL, DML;

        public int OperationIndex { get; set; }
    }

    #region Service Class Factory

    /// <summary>
    /// Factory with helper functions for creating the service input messages
    /// </summary>
    public class ServiceClassFactory
    {
        #region LoginMsgIn

        /// <summary>
        /// Creates the login service input message.
        /// </summary>
        /// <param name="userID">The  ID of the user.</param>
        /// <param name="password">The password.</param>
        public static LoginMsgIn CreateLoginMsgIn(long userID, string password)
        {
            return new LoginMsgIn() { UserID = userID, Password = password };
        }

        public static LoginByNameMsgIn CreateLoginByNameMsgIn(string agentUserName, string password)
        {
            return new LoginByNameMsgIn() { UserName = agentUserName, Password = password };
        }

        #endregion

        #region LogoutMsgIn

        /// <summary>
        /// Creates the logout service input message.
        /// </summary>
        /// <param name="token">The token.</param>
        public static LogoutMsgIn CreateLogoutMsgIn(string token)
        {
            return new LogoutMsgIn()
            {
                Token = token
            };
        }

        #endregion

        #region UpdateMultipleQuestionsMsgIn

        /// <summary>
        /// Creates the update multiple questions message.
        /// </summary>
        /// <param name="token">The token.</param>
        /// <param name="projectID">The project ID.</param>
        /// <param name="surveyID">The survey ID.</param>
        /// <param name="commandXML">The command XML.</param>
        public static UpdateMultipleQuestionsMsgIn CreateUpdateMultipleQuestionsMsgIn(string token,
            long projectID, long surveyID, string commandXML)
        {
            return new UpdateMultipleQuestionsMsgIn()
            {
                Token = token,
                SurveyID = surveyID,
                ProjectID = projectID,
                QuestionsXML = commandXML
            };
        }

        #endregion

        #region UpdateQuestionMsgIn

        /// <summary>
        /// Creates the update question message.
        /// </summary>
        /// <param name="token">The token.</param>
        /// <param name="projectID">The project ID.</param>
        /// <param name="surveyID">The survey ID.</param>
        /// <param name="commandXML">The command XML.</param>
        public static UpdateQuestionMsgIn CreateUpdateQuestionMsgIn(string token, long projectID,
            long surveyID, string commandXML)
        {
            return new UpdateQuestionMsgIn()
            {
                Token = token,
                SurveyID = surveyID,
                ProjectID = projectID,
                QuestionXML = commandXML
            };
        }

        #endregion

        #region ExecuteCommandsMsgIn

        /// <summary>
        /// Creates the execute commands message.
        /// </summary>
        /// <param name="token">The token.</param>
        /// <param name="projectID">The project ID.</param>
        /// <param name="surveyID">The survey ID.</param>
        /// <param name="commandsXML">The command XML.</param>
        public static ExecuteCommandsMsgIn CreateExecuteCommandsMsgIn(string token,
            long projectID, long surveyID, string commandsXML)
        {
            return new ExecuteCommandsMsgIn()
            {
                Token = token,
                ProjectID = projectID,
                SurveyID = surveyID,
                CommandsXML = commandsXML
            };
        }

        #endregion

        #region GetInterviewsMsgIn

        /// <summary>
        /// Creates the get interviews message.
        /// </summary>
        /// <param name="token">The token.</param>
        /// <param name="projectID">The project ID.</param>
        /// <param name="interviewCount">The interview count.</param>
        public static GetInterviewsMsgIn CreateGetInterviewsMsgIn(string token,
            long projectID, long interviewCount)
        {
            return new GetInterviewsMsgIn()
            {
                Token = token,
                ProjectID = projectID,
                InterviewCount = interviewCount
            };
        }

        #endregion

        #region GetAgentCodingProjectsMsgIn

        /// <summary>
        /// Creates the get agent coding projects message.
        /// </summary>
        /// <param name="token">The token.</param>
        public static GetAgentCodingProjectsMsgIn CreateGetAgentCodingProjectsMsgIn(string token)
        {
            return new GetAgentCodingProjectsMsgIn()
            {
                Token = token
            };
        }

        #endregion

        #region GetSurveyQuestionsMsgIn

        /// <summary>
        /// Creates the get survey questions message.
        /// </summary>
        /// <param name="token">The token.</param>
        /// <param name="surveyID">The survey ID.</param>
        /// <param name="shortcuts">
        /// The list of question shortcuts you want to limit the results to.
        /// If null, all questions will be returned.
        /// </param>
        public static GetSurveyQuestionsMsgIn CreateGetSurveyQuestionsMsgIn(string token,
            long surveyID, ObservableCollection<string> shortcuts)
        {
            return new GetSurveyQuestionsMsgIn()
            {
                Token = token,
                SurveyID = surveyID,
                Shortcuts = shortcuts
            };
        }

        #endregion

        #region GetCodingSessionsMsgIn

        /// <summary>
        /// Creates the get coding sessions message.
        /// </summary>
        /// <param name="token">The token.</param>
        /// <param name="agentID">The agent ID.</param>
        /// <param name="projectID">The project ID.</param>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        public static GetCodingSessionsMsgIn CreateGetCodingSessionsMsgIn(string token,
            long agentID, long projectID, DateTime startDate, DateTime endDate)
        {
            return new GetCodingSessionsMsgIn()
            {
                Token = token,
                AgentID = agentID,
                ProjectID = projectID,
                StartDate = startDate,
                EndDate = endDate
            };
        }

        #endregion

        #region GetCodingCommandsMsgIn

        /// <summary>
        /// Creates the get coding commands message.
        /// </summary>
        /// <param name="token">The token.</param>
        /// <param name="sessionID">The session ID.</param>
        public static GetCodingCommandsMsgIn CreateGetCodingCommandsMsgIn(string token, long sessionID)
        {
            return new GetCodingCommandsMsgIn()
            {
                Token = token,
                SessionID = sessionID
            };
        }

        /// <summary>
        /// Creates the get coding commands for multiple sessions message.
        /// </summary>
        /// <param name="token">The token.</param>
        /// <param name="sessionIDs">The session ID(s).</param>
        public static GetCodingCommandsFromSessionsMsgIn CreateGetCodingCommandsFromSessionsMsgIn(string token, ObservableCollection<long> sessionIDs)
        {
            return new GetCodingCommandsFromSessionsMsgIn()
            {
                Token = token,
                SessionIDs = sessionIDs
            };
        }
        #endregion

        #region GetInterviewsByIDsMsgIn

        /// <summary>
        /// Creates the get interviews by IDs message.
        /// </summary>
        /// <param name="token">The token.</param>
        /// <param name="surveyID">The survey ID.</param>
        /// <param name="interviewIDs">The interview IDs.</param>
        public static GetInterviewsByIDsMsgIn CreateGetInterviewsByIDsMsgIn(string token,
            long surveyID, ObservableCollection<long> interviewIDs)
        {
            return new GetInterviewsByIDsMsgIn()
            {
                Token = token,
                SurveyID = surveyID,
                InterviewIDs = interviewIDs
            };
        }

        #endregion

        #region GetCodingAgentsMsgIn

        /// <summary>
        /// Creates the get coding agents message.
        /// </summary>
        /// <param name="token">The token.</param>
        /// <param name="projectID">The project ID.</param>
        public static GetCodingAgentsMsgIn CreateGetCodingAgentsMsgIn(string token, long projectID)
        {
            return new GetCodingAgentsMsgIn()
            {
                Token = token,
                ProjectID = projectID
            };
        }

        #endregion

        #region GetCCAVersionMsgIn

        /// <summary>
        /// Creates the get CCA version service input message.
        /// </summary>
        public static GetCCAVersionMsgIn CreateGetCCAVersionMsgIn()
        {
            return new GetCCAVersionMsgIn();
        }

        #endregion

        #region SubscribeToQuestionChangesMsgIn

        /// <summary>
        /// Creates the coding manager subscribe to question changes message.
        /// </summary>
        /// <param name="token">The token received during the previous login call.</param>
        /// <param name="surveyID">The survey ID.</param>
        /// <param name="questionIDs">The question IDs whose server modifications you want to be notified of.
        /// If empty or null, all questions will be monitored; no matter what was the original subscription.</param>
        /// <returns>The message to be passed to the web method.</returns>
        public static SubscribeToQuestionChangesMsgIn CreateSubscribeToQuestionChangesMsgIn(string token,
            long surveyID, ObservableCollection<long> questionIDs)
        {
            return new SubscribeToQuestionChangesMsgIn()
            {
                Token = token,
                SurveyID = surveyID,
                QuestionIDs = questionIDs
            };
        }

        #endregion

        #region UnSubscribeToQuestionChangesMsgIn

        /// <summary>
        /// Creates the coding manager unsubscribe to question changes message.
        /// </summary>
        /// <param name="token">The token received during the previous login call.</param>
        /// <param name="surveyID">The survey ID.</param>
        /// <param name="questionIDs">The question IDs whose server modifications you want to no longer be notified of.
        /// If empty or null, all questions will no longer be monitored.</param>
        /// <returns>The message to be passed to the web method.</returns>
        public static UnSubscribeToQuestionChangesMsgIn CreateUnSubscribeToQuestionChangesMsgIn(string token,
            long surveyID, ObservableCollection<long> questionIDs)
        {
            return new UnSubscribeToQuestionChangesMsgIn()
            {
                Token = token,
                SurveyID = surveyID,
                QuestionIDs = questionIDs
            };
        }

        #endregion

        #region KeepAliveMsgIn

        /// <summary>
        /// Creates the coding manager session keep alive message.
        /// </summary>
        /// <param name="token">The token received during the previous login call.</param>
        /// <returns>The message to be passed to the web method.</returns>
        public static KeepAliveMsgIn CreateKeepAliveMsgIn(string token)
        {
            return new KeepAliveMsgIn()
            {
                Token = token
            };
        }

        #endregion

        #region GetSessionRemainingTimeMsgIn

        public static GetSessionRemainingTimeMsgIn CreateGetSessionRemainingTimeMsgIn(string token)
        {
            return new GetSessionRemainingTimeMsgIn()
            {
                Token = token
            };
        }

        #endregion
    }
    #endregion

    public class StoredInterview
    {
        public StoredInterview(long interviewID,long projectID)
        {
            InterviewID=interviewID;
            ProjectID = projectID;
        }

        public long InterviewID { get; set; }
        public long ProjectID { get; set; }
    }

    public class StoredProject
    {
        public StoredProject(long projectID, long sessionID)
        {
            ProjectID = projectID;
            SessionID = sessionID;
        }
        public long ProjectID { get; set; }
        public long SessionID { get; set; }
    }

    public class StaticUtilities
    {
        #region Get the number of processors in the current machine
        public static int GetCoreCount()
        {
            // A fixed value; the machine is not queried.
            return 4;
        }
        #endregion

        #region GetDescendantObject return a specific object whithin a visual tree
        /// <summary>
        /// return a specific object whithin a visual tree
        /// </summary>
        /// <param name="parent">parent object</param>
        /// <param name="type">object type</param>
        /// <returns>specified type instance or null if not found</returns>
        public static DependencyObject GetDescendantObject(DependencyObject parent, Type type)
        {
            // Checks all direct children first, then recurses depth-first into the children that
            // did not match. Only an exact type match counts; subclasses do not.
            if (VisualTreeHelper.GetChildrenCount(parent) > 0)
            {
                for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
                {
                    DependencyObject child = VisualTreeHelper.GetChild(parent, i);
                    if (child.GetType() == type)
                        return child;
                }

                for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
                {
                    DependencyObject child = VisualTreeHelper.GetChild(parent, i);
                    if (child.GetType() != type)
                    {
                        DependencyObject descendant = GetDescendantObject(child, type);
                        if (descendant != null)
                            return descendant;
                    }
                }
            }
            return null;
        }

        #endregion

        #region FindTargetAnswer method


        public static Answer FindTargetAnswer(Interview interview, long targetQuestionID,
            IAnswer openAnswer)
        {
            Answer matchingAnswer = null;

            foreach (Answer answer in interview.Answers.Where(ans => ans.QuestionID == targetQuestionID))
            {
                // Matches on the exact ordered key list, and the first match in Answers order
                // wins.
                if (CompareLists(openAnswer.Keys, answer.Keys))
                {
                    matchingAnswer = answer;
                    break;
                }
            }
            return matchingAnswer;
        }
        #endregion

        public static ObservableCollection<string> GetShortCaptionsString(ObservableCollection<string> values)
        {
            var project = ((App)Application.Current).GetProject(CodingSettings.Current.CurrentProjectID);
            var orderedNames = new List<string>();
            foreach (var responseID in values)
            {
                // Every value must parse as Int64, or Convert throws. Unknown or deleted
                // modalities are dropped. The result is sorted as whole "code caption" strings.
                var modality = project.TargetQuestion.Modalities.FirstOrDefault(m => m.ModalityID == Convert.ToInt64(responseID));
                if ((modality != null) && (!modality.IsDeleted))
                {
                    orderedNames.Add(string.Format("{0} {1}", GetModalityEntryCode(modality), modality.LocalisedShortCaption));
                }
            }
            return orderedNames.OrderBy(λ => λ).ToObservableCollection();
        }

        public static string GetShortCaptionsStringEx(ObservableCollection<string> values)
        {
            var project = ((App)Application.Current).GetProject(CodingSettings.Current.CurrentProjectID);
            var stringBuilder = new StringBuilder();
            var integerValues = new List<long>();
            foreach (var value in values)
            {
                integerValues.Add(Convert.ToInt64(value));
            }
            Question question = null;
            var entryCodeToShortCaption = new Dictionary<string, string>();
            foreach (var modalityID in integerValues)
            {
                var modality = project.TargetQuestion.Modalities.FirstOrDefault(m => m.ModalityID == modalityID);
                if ((modality != null) && (!modality.IsDeleted))
                {
                    // Keyed by entry code, so two modalities that share an entry code collapse to
                    // one line, and the caption seen last wins. Deleted modalities are skipped
                    // here but can still set question below.
                    entryCodeToShortCaption[GetModalityEntryCode(modality)] = modality.LocalisedShortCaption;
                }
                if ((modality != null) && (question == null))
                {
                    question = modality.Question;
                }
            }
            // Ordinal-style string order on the padded codes. Explicit entry codes of different
            // lengths may sort out of numeric order, for example "10" before "9".
            foreach (var pair in entryCodeToShortCaption.OrderBy(k => k.Key))
            {
                if (stringBuilder.Length > 0)
                {
                    stringBuilder.AppendLine();
                }
                // Pads entry codes to the digit width of the question's total modality count,
                // deleted ones included, so a question with 120 modalities pads key "7" to "007".
                // If no listed ID matched a modality, question stays null, but this loop never
                // runs then, because the dictionary is empty.
                stringBuilder.AppendFormat("{0} {1}", pair.Key.PadLeft(question.Modalities.Count().ToString().Length, '0'), pair.Value);
            }
            return stringBuilder.ToString();
        }

        public static List<string> GetShortCaptionsString(Answer answer)
        {
            var project = ((App)Application.Current).GetProject(CodingSettings.Current.CurrentProjectID);
            var orderedNames = new List<string>();
            // Unlike the collection overload, deleted modalities are kept and no entry code is
            // added.
            foreach (var responseID in answer.Values)
            {
                var modality = project.TargetQuestion.Modalities.FirstOrDefault(m => m.ModalityID == Convert.ToInt64(responseID));
                if (modality != null)
                {
                    orderedNames.Add(modality.LocalisedShortCaption);
                }
            }
            return orderedNames;
        }

        public static void SetImplicitModalityEntryCodes(IEnumerable<IModality> modalities)
        {
            var undeletedModalities = modalities.Where(m => !m.IsDeleted).OrderBy(m => m.Order).ToList();
            for (int i = 0; i != undeletedModalities.Count; ++i)
            {
                // Codes are assigned by position after sorting by Order and are zero-padded to the
                // width of the undeleted count. With 5 modalities the codes run "1".."5"; with 10
                // they run "01".."10". Deleted modalities keep whatever implicit code they already
                // had.
                undeletedModalities[i].ImplicitEntryCode = (i + 1).ToString().PadLeft(undeletedModalities.Count.ToString().Length, '0');
            }
        }

        public static string GetModalityEntryCode(IModality modality)
        {
            // An explicit entry code always wins. The implicit code is computed once and then
            // cached on the modality, so it goes stale if order or deletions change, unless
            // SetImplicitModalityEntryCodes runs again.
            if (string.IsNullOrEmpty(modality.EntryCode))
            {
                if (string.IsNullOrEmpty(modality.ImplicitEntryCode))
                {
                    modality.ImplicitEntryCode = StaticUtilities.GetImplicitEntryCode(modality);
                }
                return modality.ImplicitEntryCode;
            }
            else
            {
                return modality.EntryCode;
            }
        }

        public static string GetImplicitEntryCode(IModality modality, int? undeletedModalityCount = null)
        {
            // The implicit code is this modality's 1-based rank among the undeleted modalities
            // with a smaller Order. With 12 undeleted modalities, the third one gets "03".
            // Modalities with equal Order get the same rank.
            int rank = modality.Question.Modalities.Count(m => m.Order < modality.Order && !m.IsDeleted) + 1;
            var rankString = rank.ToString();
            // Pass the count when many codes are computed in one pass, so each call does not
            // recount the question's modalities.
            var count = undeletedModalityCount ?? modality.Question.Modalities.Count(m => !m.IsDeleted);
            return rankString.PadLeft(count.ToString().Length, '0');
        }

        public static string GetEntryCodesString(ObservableCollection<string> values)
        {
            var project = ((App)Application.Current).GetProject(CodingSettings.Current.CurrentProjectID);
            var orderedCodes = new List<string>();
            foreach (var responseID in values)
            {
                var modality = project.TargetQuestion.GetModality(Convert.ToInt64(responseID));
                if ((modality != null) && (!modality.IsDeleted))
                {
                    orderedCodes.Add(GetModalityEntryCode(modality));
                }
            }
            // A string sort on entry codes. Values are joined with "; " and an empty input gives
            // "".
            orderedCodes.Sort();
            var stringBuilder = new StringBuilder();
            foreach (var entryCode in orderedCodes)
            {
                if (stringBuilder.Length > 0)
                {
                    stringBuilder.Append("; ");
                }
                stringBuilder.Append(entryCode);
            }
            return stringBuilder.ToString();
        }

        #region IsModalitySelected

        /// <summary>
        /// Determines whether the specified modailty is selected for the specified context.
        /// </summary>
        /// <param name="project">The project.</param>
        /// <param name="modalityID">The modality ID.</param>
        /// <param name="interview">The interview containing the open response.</param>
        /// <param name="answerOpen">The open answer giving the context.</param>
        public static bool IsModalitySelected(Project project, long modalityID, Interview interview,
            Answer answerOpen)
        {
            foreach (var answerRsp in interview.Answers)
            {
                // Modality IDs are stored as strings in Values, so the ID is compared in its
                // ToString form.
                if ((answerRsp.QuestionID == project.TargetQuestion.QuestionID) &&
                    answerRsp.Values.Contains(modalityID.ToString()) &&
                    CompareLists(answerRsp.Keys, answerOpen.Keys))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region CompareLists method

        /// <summary>
        /// Compares the contents of the given IList with another's contents
        /// </summary>
        /// <param name="left">The first list.</param>
        /// <param name="right">The second list.</param>
        public static bool CompareLists(List<long> left, List<long> right)
        {
            // An order-sensitive comparison: [1,2] and [2,1] are not equal. Contrast CompareKeys,
            // which ignores order.
            if (left.Count() != right.Count())
            {
                return false;
            }
            for (int i = 0; i < left.Count() && i < right.Count(); i++)
            {
                if (left[i] != right[i])
                {
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region CompareSubLists method

        /// <summary>
        /// Compares the contents of the given List with another's subset.
        /// </summary>
        /// <param name="left">The first list.</param>
        /// <param name="right">The second list.</param>
        public static bool CompareSubLists(List<long> left, List<long> right)
        {
            // Returns true when left is a prefix of right. An empty left matches any right.
            if (left.Count() > right.Count())
            {
                return false;
            }
            for (int i = 0; i < left.Count() && i < right.Count(); i++)
            {
                if (left[i] != right[i])
                {
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region EvaluateLongCaption method

        /// <summary>
        /// Evaluate the long caption, replacing response tokens within with their actual long captions
        /// </summary>
        public static string EvaluateLongCaptionEx(Question question, List<long> keys)
        {
            var project = ((App)Application.Current).GetProject(CodingSettings.Current.CurrentProjectID);
            var languageID = project.CurrentLanguageID;
            var longCaption = question.GetLocalisedLongCaption(languageID);
            var stringBuilder = new StringBuilder();
            // Keys are walked from last to first while climbing the parent chain, so the last key
            // belongs to the nearest enclosing loop and the first key to the outermost one.
            var keyIndex = keys.Count() - 1;
            while (keyIndex >= 0)
            {
                // Skips parents that are not loops. When no loop ancestor remains, any keys still
                // unread are ignored.
                do
                {
                    question = question.Parent;
                }
                while ((question != null) && (!question.IsLoopQuestion()));
                if (question == null)
                {
                    break;
                }
                var key = keys[keyIndex];
                // Numeric loops are keyed by modality Order, other loops by ModalityID.
                var modality = question.QuestionType == QuestionType.NumericLoop ?
                    question.Modalities.FirstOrDefault(m => m.Order == key) :
                    question.Modalities.FirstOrDefault(m => m.ModalityID == key);
                if (modality != null)
                {
                    InsertCaptionToken(ref longCaption, question.Shortcut, modality.GetLocalisedShortCaption(languageID));
                    // Bracketed item captions are prepended innermost first, for example "[Brand
                    // A][Wave 2] long caption". A key with no matching modality is skipped, and
                    // the walk goes on to the next loop.
                    stringBuilder.AppendFormat("[{0}]", modality.GetLocalisedShortCaption(languageID));
                }
                --keyIndex;
            }
            return (stringBuilder.Length > 0) ? stringBuilder.ToString() + " " + longCaption : longCaption;
        }

        public static string EvaluateItems(Question question, List<long> keys)
        {
            var project = ((App)Application.Current).GetProject(CodingSettings.Current.CurrentProjectID);
            var languageID = project.CurrentLanguageID;
            var stringBuilder = new StringBuilder();
            var keyIndex = keys.Count() - 1;
            while (keyIndex >= 0)
            {
                do
                {
                    question = question.Parent;
                }
                while ((question != null) && (!question.IsLoopQuestion()));
                if (question == null)
                {
                    break;
                }
                var key = keys[keyIndex];
                var modality = question.QuestionType == QuestionType.NumericLoop ?
                    question.Modalities.FirstOrDefault(m => m.Order == key) :
                    question.Modalities.FirstOrDefault(m => m.ModalityID == key);
                if (modality != null)
                {
                    stringBuilder.AppendFormat("[{0}]", modality.GetLocalisedShortCaption(languageID));
                }
                --keyIndex;
            }
            return stringBuilder.ToString();
        }

        public static string EvaluateLongCaption(Question question, List<long> keys)
        {
            var project = ((App)Application.Current).GetProject(CodingSettings.Current.CurrentProjectID);
            var languageID = project.CurrentLanguageID;
            var longCaption = question.GetLocalisedLongCaption(languageID);
            var keyIndex = keys.Count() - 1;
            while (keyIndex >= 0)
            {
                do
                {
                    question = question.Parent;
                }
                while ((question != null) && (!question.IsLoopQuestion()));
                if (question == null)
                {
                    break;
                }
                var key = keys[keyIndex];
                var modality = question.QuestionType == QuestionType.NumericLoop ?
                    question.Modalities.FirstOrDefault(m => m.Order == key) :
                    question.Modalities.FirstOrDefault(m => m.ModalityID == key);
                // Unlike the Ex variant, an unmatched key stops substitution, so the outer loop
                // tokens stay unreplaced in the caption.
                if (modality == null)
                {
                    break;
                }
                InsertCaptionToken(ref longCaption, question.Shortcut, modality.GetLocalisedShortCaption(languageID));
                --keyIndex;
            }
            return longCaption;
        }

        protected static void InsertCaptionToken(ref string caption, string shortcut, string token)
        {
            // Loop tokens take the form ??Shortcut?? in the caption. Replace is ordinal and
            // case-sensitive, and replaces every occurrence.
            var pattern = string.Format("??{0}??", shortcut);
            caption = caption.Replace(pattern, token);
        }
        #endregion

        #region CompareKeys

        /// <summary>
        /// Compares the keys.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        public static bool CompareKeys(List<long> left, List<long> right)
        {
            // Order is ignored and only membership is checked. With equal counts but duplicates,
            // [1,1,2] matches [1,2,2]. If both lists are null this returns true; if only one is
            // null it throws.
            if (left == right)
            {
                return true;
            }
            if (left.Count != right.Count)
            {
                return false;
            }
            for (int i = 0; i < left.Count; i++)
            {
                if (!right.Contains(left[i]))
                {
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region GetOpenResponseCount
        /// <summary>
        /// Gets the open response count.
        /// </summary>
        /// <param name="project">The project.</param>
        /// <param name="answerOpen">The answer open.</param>
        /// <returns></returns>
        public static int GetOpenResponseCount(Project project, OpenAnswer answerOpen)
        {
            // Throws if no target answer with the same keys has a valid value. Call
            // HasClosedResponse first.
            return
                (from answer in answerOpen.Interview.Answers
                 where
                    answer.QuestionID == project.TargetQuestionID &&
                    StaticUtilities.CompareKeys(answer.Keys, answerOpen.Keys) &&
                    0 < ProjectStateInfo.GetTargetAnswerValidValueCount(answer)
                 select answer).First<Answer>().Values.Count<string>();
        }

        #endregion

        #region HasClosedResponse

        public static bool HasClosedResponse(Project project, Answer answerOpen)
        {
            return
                ((from answer in answerOpen.Interview.Answers
                  where
                     answer.QuestionID == project.TargetQuestionID &&
                     StaticUtilities.CompareKeys(answer.Keys, answerOpen.Keys) &&
                     0 < ProjectStateInfo.GetTargetAnswerValidValueCount(answer)
                  select answer).Count<Answer>() > 0);
        }

        #endregion

        #region GetAnswerKeys
        /// <summary>
        /// Gets the answer keys.
        /// </summary>
        /// <param name="answer">The answer.</param>
        /// <returns></returns>
        public static XElement GetAnswerKeys(Answer answer)
        {
            XElement xelKeys = new XElement("Keys");
            foreach (long key in answer.Keys)
            {
                xelKeys.Add(new XElement("Key", key));
            }
            return xelKeys;
        }
        #endregion

        #region UpdateIsCoded

        public static bool UpdateIsCoded(OpenAnswer answerOpen, Project project)
        {
            // A null project falls back to the current project. If that is also missing, this
            // throws.
            if (project == null)
            {
                project = ((App)Application.Current).GetProject(CodingSettings.Current.CurrentProjectID);
            }
            if (project != null)
            {
                // An open answer counts as coded only when a target-question answer with the same
                // keys has at least one valid value.
                answerOpen.IsCoded =
                    answerOpen.Interview.Answers.
                        Any<Answer>(answer => (answer.QuestionID == project.TargetQuestionID) &&
                                                StaticUtilities.CompareKeys(answerOpen.Keys, answer.Keys) &&
                                                (0 < ProjectStateInfo.GetTargetAnswerValidValueCount(answer)));
                return answerOpen.IsCoded;
            }
            else
            {
                throw new System.NullReferenceException();
            }
        }
        #endregion

        #region SpaceString
        /// <summary>
        /// Inserts a space after the given character
        /// </summary>
        /// <param name="source">The string to be spaced.</param>
        public static string SpaceString(string source)
        {
            // Adds a space after every word character or hyphen, so "ab-c" becomes "a b - c ". The
            // trailing space is kept only when the source already ended in a space.
            string destination = Regex.Replace(source, @"([\w\-])", "$& ");
            if (source.Length > 0 && source[source.Length - 1] == ' ')
            {
                return destination;
            }
            else
            {
                return destination.TrimEnd(' ');
            }
        }
        #endregion

        #region Replace

        /// <summary>
        /// Replace all occurances of a string
        /// </summary>
        /// <param name="original">Original string to search for instances of 'pattern'</param>
        /// <param name="pattern">Pattern string to search for instances of</param>
        /// <param name="replacement">String to replace matched 'pattern' with</param>
        /// <param name="comparisonType">Type of string comparison performed</param>
        public static string Replace(string original, string pattern, string replacement, StringComparison comparisonType)
        {
            return Replace(original, pattern, replacement, comparisonType, -1);
        }

        /// <summary>
        /// Replace all occurances of a string
        /// </summary>
        /// <param name="original">Original string to search for instances of 'pattern'</param>
        /// <param name="pattern">Pattern string to search for instances of</param>
        /// <param name="replacement">String to replace matched 'pattern' with</param>
        /// <param name="comparisonType">Type of string comparison performed</param>
        /// <param name="stringBuilderInitialSize">The suggested initial size of StringBuilder (optional, -1 default)</param>
        public static string Replace(string original, string pattern, string replacement, StringComparison comparisonType, int stringBuilderInitialSize)
        {
            if (original == null)
            {
                return null;
            }

            // An empty pattern would match at every index and never advance, so the input is
            // returned unchanged.
            if (String.IsNullOrEmpty(pattern))
            {
                return original;
            }

            var idxLast = 0;
            var lenPattern = pattern.Length;
            var idxPattern = original.IndexOf(pattern, comparisonType);

            // Presizes the builder to the original's length, capped at 4096, unless a size is
            // given.
            var result = new StringBuilder(stringBuilderInitialSize < 0 ? Math.Min(4096, original.Length) : stringBuilderInitialSize);

            while (idxPattern >= 0)
            {
                result.Append(original, idxLast, idxPattern - idxLast);
                result.Append(replacement);

                // The search resumes after the replaced text, so matches never overlap and the
                // replacement itself is never rescanned.
                idxLast = idxPattern + lenPattern;
                idxPattern = original.IndexOf(pattern, idxLast, comparisonType);
            }

            result.Append(original, idxLast, original.Length - idxLast);

            return result.ToString();
        }

        #endregion
        #region GetValues

        public static object[] GetValues(Type enumType)
        {
            if (!enumType.IsEnum)
                throw new ArgumentException("Type '" + enumType.Name + "' is not an enum");

            List<object> enumValList = new List<object>();

            // Literal fields of an enum type are its members. The special value__ field is not
            // literal, so it is excluded.
            foreach (var fi in enumType.GetFields().Where(field => field.IsLiteral))
            {
                enumValList.Add(fi.GetValue(enumType));
            }

            return enumValList.ToArray();
        }
        #endregion

        #region RemoveRegion
        public static string RemoveRegion(string name)
        {
            // Keeps the text before the first '(', including any space before it. "English (United
            // States)" gives "English ".
            int index = name.IndexOf('(');
            if (-1 == index)
            {
                return name;
            }

            return name.Substring(0, index);
        }
        #endregion

        #region FormatCultureInfo
        public static string FormatCultureInfo(CultureInfo info)
        {
            return string.Format("{0} ({1})", RemoveRegion(info.NativeName), RemoveRegion(info.DisplayName));
        }
        #endregion
    }

    public class XMLWorkerTaskInfo
    {
        public XMLWorkerTaskInfo()
        {
            // Starts unsignalled, so waiters block until the worker sets it. Success stays false
            // unless the worker sets it.
            Handle = new ManualResetEvent(false);
            Success = false;
            _project = null;
            _projectInfo = null;
            ErrorInfo = new StringBuilder();
        }
        public string XML { get; set; }
        public bool Success { get; set; }
        #region Private Properties

        public WaitHandle Handle { get; set; }
        public Project _project;
        public ProjectStateInfo _projectInfo;
        public StringBuilder ErrorInfo;
        #endregion
    }

    /// <summary>
    /// Collects the objects parsed from XML as the typed results of the background task.
    /// </summary>
    public class XMLToObjectWorkerTaskInfo<T> : XMLWorkerTaskInfo
    {
        public List<T> Values = new List<T>();
    }
}
