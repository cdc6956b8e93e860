using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.Xml;
using System.Xml.Linq;
using CodingClient.PostCodingServiceRef;
using CodingClient.Resources;
using FlawlessCode.Navigation;
using FlawlessCode.Navigation.Transitions;

namespace CodingClient
{
    /// <summary>
    /// The application: it starts the client, holds the session, the projects and the pages, and
    /// loads a project's questions and interviews when the user opens it.
    /// </summary>
    public partial class App : Application, INotifyPropertyChanged
    {
        #region Data Members
        /// <summary>
        /// Path of the service's base address under the XAP's scheme, host and port, used when the
        /// host page gives no ServiceURI init parameter.
        /// </summary>
        private const string DEFAULT_SERVICE_PATH = "/CodingService";
        /// <summary>
        /// Namespace of the service's bindings, used when the host page gives no ServiceNamespace
        /// init parameter.
        /// </summary>
        private const string DEFAULT_SERVICE_NAMESPACE = "http://syvonix.com/webservices/";

        /// <summary>
        /// The container the pages are shown in, and each page by its view number. Navigation keeps
        /// the dictionary, so it is built once.
        /// </summary>
        private Grid _Root;
        private Dictionary<int, UIElement> _Pages;

        private CommandManager _CommandMgr;
        private ObservableCollection<Project> _Projects = new ObservableCollection<Project>();
        private List<ProjectStateInfo> _ProjectInfo = new List<ProjectStateInfo>();
        private List<Agent> _Agents = new List<Agent>();

        /// <summary>
        /// Saving: the projects whose automatic saving waits while their code frame is edited, the
        /// projects still to save in the current run and the save under way, the callers waiting
        /// for the current run and for the next one, and the current run's failures.
        /// </summary>
        private readonly List<long> _SuspendedProjects = new List<long>();
        private readonly Queue<long> _SaveQueue = new Queue<long>();
        private ThreadedSaveDMLArgs _CurrentSave;
        private List<Action<bool, string>> _SaveRunCallbacks;
        private List<Action<bool, string>> _SaveCallbacks = new List<Action<bool, string>>();
        private StringBuilder _SaveRunErrors;
        private DispatcherTimer _AutoSaveTimer;

        /// <summary>
        /// Session upkeep: the keep-alive calls, and the duplex client that brings the changes of
        /// the open project's target question, with a change that waits for the project's
        /// code-frame save.
        /// </summary>
        private DispatcherTimer _KeepAliveTimer;
        private PostCodingServiceDuplexClient _DuplexClient;
        private Project _SubscribedProject;
        private string _DeferredQuestionXML;
        #endregion

        #region Views
        /// <summary>
        /// The pages, by the number the navigation calls give them.
        /// </summary>
        public enum eViews
        {
            ecHomePage = 1,
            eCodingView = 2,
            eGridCodingView = 3,
            eCommandHistoryView = 4,
            eCodeFrameView = 5,
            eHistorySessionsView = 6,
            ecLogout = 7,
            ecUnsavedWork = 8
        }
        #endregion

        #region Constructor
        public App()
        {
            this.Startup += this.Application_Startup;
            this.UnhandledException += this.Application_UnhandledException;

            InitializeComponent();
        }
        #endregion

        #region Properties
        /// <summary>
        /// The service's base address; the clients append their endpoints' paths to it.
        /// </summary>
        public string ServiceURI { get; private set; }

        public string ServiceNamespace { get; private set; }

        /// <summary>
        /// The one command manager: every view runs its commands through it.
        /// </summary>
        public CommandManager CommandMgr
        {
            get { return _CommandMgr; }
        }

        /// <summary>
        /// The user's coding projects, sorted by name; ProjectInfo holds their states in the same
        /// order.
        /// </summary>
        public ObservableCollection<Project> Projects
        {
            get { return _Projects; }
        }

        public List<ProjectStateInfo> ProjectInfo
        {
            get { return _ProjectInfo; }
        }

        public List<Agent> Agents
        {
            get { return _Agents; }
            set { _Agents = value; }
        }
        #endregion

        #region Start
        /// <summary>
        /// Takes the service's address and namespace from the host page's init parameters, or from
        /// the XAP's own address, creates the command manager, builds the pages once and shows the
        /// home page.
        /// </summary>
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            Uri xap = this.Host.Source;
            ServiceURI = e.InitParams.ContainsKey("ServiceURI")
                ? e.InitParams["ServiceURI"]
                : new Uri(xap, DEFAULT_SERVICE_PATH).AbsoluteUri;
            ServiceNamespace = e.InitParams.ContainsKey("ServiceNamespace")
                ? e.InitParams["ServiceNamespace"]
                : DEFAULT_SERVICE_NAMESPACE;

            // The pages listen to the command manager from their constructors, so it comes first.
            _CommandMgr = new CommandManager();

            _Root = new Grid();
            _Pages = new Dictionary<int, UIElement>();
            _Pages.Add((int)eViews.ecHomePage, new HomePage());
            _Pages.Add((int)eViews.eCodingView, new CodingView());
            _Pages.Add((int)eViews.eGridCodingView, new GridCodingView());
            _Pages.Add((int)eViews.eCommandHistoryView, new CommandHistoryView());
            _Pages.Add((int)eViews.eCodeFrameView, new CodeFrameView());
            _Pages.Add((int)eViews.eHistorySessionsView, new HistorySessionsView());
            _Pages.Add((int)eViews.ecLogout, new LogoutView());
            _Pages.Add((int)eViews.ecUnsavedWork, new UnsavedWorkView());
            NavigationHelper.Register(_Root, _Pages);

            this.RootVisual = _Root;
            NavigationHelper.Navigate(new FadeTransition(GlobalConstants.FADE_TRANSITION_TIME), (int)eViews.ecHomePage, (int)eViews.ecHomePage);
        }

        /// <summary>
        /// Outside the debugger an unhandled exception is marked handled and reported to the host
        /// page, which shows it as a script error; the application keeps running.
        /// </summary>
        private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            if (!System.Diagnostics.Debugger.IsAttached)
            {
                e.Handled = true;
                Deployment.Current.Dispatcher.BeginInvoke(delegate { ReportErrorToDOM(e); });
            }
        }

        private void ReportErrorToDOM(ApplicationUnhandledExceptionEventArgs e)
        {
            try
            {
                // The text goes into a script string literal, so quotes and line breaks are
                // replaced.
                string errorMsg = e.ExceptionObject.Message + e.ExceptionObject.StackTrace;
                errorMsg = errorMsg.Replace('"', '\'').Replace("\r\n", @"\n");

                System.Windows.Browser.HtmlPage.Window.Eval("throw new Error(\"Unhandled Error in Silverlight Application " + errorMsg + "\");");
            }
            catch (Exception)
            {
                // Without scripting access to the host page the error cannot be reported.
            }
        }
        #endregion

        #region Pages
        /// <summary>
        /// The one page of the view.
        /// </summary>
        public UserControl GetPage(eViews view)
        {
            return _Pages[(int)view] as UserControl;
        }

        /// <summary>
        /// The view whose page the root shows; during a transition, the one being shown, which is
        /// added last.
        /// </summary>
        private eViews GetCurrentView()
        {
            if (0 == _Root.Children.Count)
            {
                return eViews.ecHomePage;
            }

            UIElement shown = _Root.Children[_Root.Children.Count - 1];
            return (eViews)_Pages.First(page => page.Value == shown).Key;
        }

        private void NavigateTo(eViews view)
        {
            NavigationHelper.Navigate(new FadeTransition(GlobalConstants.FADE_TRANSITION_TIME), (int)view, (int)GetCurrentView());
        }
        #endregion

        #region Session and projects
        /// <summary>
        /// Starts the session of a user the home page has logged in: keeps the token and the user,
        /// then loads the agents, the projects and the user's roles. userID is -1 after a login by
        /// name; the projects' reply names the agent then. When the local journal holds work of a
        /// last session, the unsaved work view is shown instead of calling back; otherwise callback
        /// gets (true, null) once Projects is filled, or (false, message).
        /// </summary>
        public void StartSession(string token, long userID, Action<bool, string> callback)
        {
            CodingSettings.Current.Identifier = token;
            CodingSettings.Current.UserID = userID;
            CodingSettings.Current.BelievedIdentified = true;
            StartKeepAlive();

            PostCodingServiceClient client = ServiceProxyFactory.CreateCodingServiceClient();
            client.GetAgentListCompleted += client_GetAgentListCompleted;
            client.GetAgentListAsync(new GetAgentListMsgIn(), callback);
        }

        private void client_GetAgentListCompleted(object sender, GetAgentListCompletedEventArgs1 e)
        {
            Action<bool, string> callback = (Action<bool, string>)e.UserState;
            ((PostCodingServiceClient)sender).CloseAsync();

            if (null != e.Error)
            {
                callback(false, Res.ErrorGetAgentList + Environment.NewLine + e.Error.Message);
                return;
            }
            if (SyvonixFieldAPIErrors.eNO_ERROR != e.Result.eSyvonixFieldAPIError)
            {
                callback(false, Res.ErrorGetAgentList + Environment.NewLine + GetErrorMessage(e.Result.eSyvonixFieldAPIError, e.Result.SyvonixFaultInfo));
                return;
            }

            XMLWorkerTaskInfo taskInfo = new XMLWorkerTaskInfo();
            taskInfo.XML = e.Result.XML;
            ProjectXMLConverter.ParseAgents(taskInfo);
            if (!taskInfo.Success)
            {
                callback(false, Res.ErrorGetAgentList);
                return;
            }

            PostCodingServiceClient client = ServiceProxyFactory.CreateCodingServiceClient();
            client.GetAgentCodingProjectsCompleted += client_GetAgentCodingProjectsCompleted;
            client.GetAgentCodingProjectsAsync(ServiceClassFactory.CreateGetAgentCodingProjectsMsgIn(CodingSettings.Current.Identifier), callback);
        }

        /// <summary>
        /// Once the agent is known, the command manager's local journal is opened for him, under the
        /// host of the service's address; the projects and roles are read from the same XML.
        /// </summary>
        private void client_GetAgentCodingProjectsCompleted(object sender, GetAgentCodingProjectsCompletedEventArgs1 e)
        {
            Action<bool, string> callback = (Action<bool, string>)e.UserState;
            ((PostCodingServiceClient)sender).CloseAsync();

            if (null != e.Error)
            {
                callback(false, Res.ErrorGetAgentCodingProjects + Environment.NewLine + e.Error.Message);
                return;
            }
            if (SyvonixFieldAPIErrors.eNO_ERROR != e.Result.eSyvonixFieldAPIError)
            {
                callback(false, Res.ErrorGetAgentCodingProjects + Environment.NewLine + GetErrorMessage(e.Result.eSyvonixFieldAPIError, e.Result.SyvonixFaultInfo));
                return;
            }

            try
            {
                if (-1 == CodingSettings.Current.UserID)
                {
                    // Only the roles name the agent after a login by name.
                    XElement roles = XDocument.Parse(e.Result.XML).Descendants("Roles").First();
                    CodingSettings.Current.UserID = (long)roles.Attribute("agentID");
                }
            }
            catch (Exception ex)
            {
                callback(false, Res.ErrorGetAgentCodingProjects + Environment.NewLine + ex.Message);
                return;
            }

            CommandMgr.Initialise(new Uri(ServiceURI).Host, CodingSettings.Current.UserID);
            if (!ProjectXMLConverter.ParseProjects(e.Result.XML) || !ProjectXMLConverter.ParseRoles(e.Result.XML))
            {
                callback(false, Res.ErrorGetAgentCodingProjects);
                return;
            }

            XElement lastSessionCommands = CommandMgr.GetUnsavedCommandsFromLastSession();
            if (CommandMgr.HasSavableCommandsFromLastSession(lastSessionCommands))
            {
                ((UnsavedWorkView)GetPage(eViews.ecUnsavedWork)).ProcessUnsavedWork(lastSessionCommands);
                NavigateTo(eViews.ecUnsavedWork);
            }
            else
            {
                callback(true, null);
            }
        }

        /// <summary>
        /// Null for a project the user does not code.
        /// </summary>
        public Project GetProject(long projectID)
        {
            return Projects.FirstOrDefault(project => project.ProjectID == projectID);
        }

        public ProjectStateInfo GetProjectStateInfo(long projectID)
        {
            return ProjectInfo.FirstOrDefault(projectInfo => projectInfo.Project.ProjectID == projectID);
        }

        /// <summary>
        /// Hands over to the logout view, which saves the work first; Cancel there returns to
        /// origin, still following the question's changes.
        /// </summary>
        public void DoLogout(eViews origin)
        {
            ((LogoutView)GetPage(eViews.ecLogout)).DoSaveLogout(origin);
            NavigateTo(eViews.ecLogout);
        }
        #endregion

        #region Opening a project
        /// <summary>
        /// Makes the project the current one, loads its questions, then its interviews chunk by
        /// chunk, and shows the coding view. A project loaded before is shown at once.
        /// </summary>
        public void OpenProject(long projectID)
        {
            Project project = GetProject(projectID);
            CodingSettings.Current.CurrentProjectID = project.ProjectID;
            CodingSettings.Current.CurrentSurveyID = project.SurveyID;

            if (project.IsStructureDefined)
            {
                ShowProject(project);
                return;
            }

            PostCodingServiceClient client = ServiceProxyFactory.CreateCodingServiceClient();
            client.GetSurveyQuestionsCompleted += client_GetSurveyQuestionsCompleted;
            client.GetSurveyQuestionsAsync(ServiceClassFactory.CreateGetSurveyQuestionsMsgIn(CodingSettings.Current.Identifier, project.SurveyID, null), project);
        }

        private void client_GetSurveyQuestionsCompleted(object sender, GetSurveyQuestionsCompletedEventArgs1 e)
        {
            Project project = (Project)e.UserState;
            ((PostCodingServiceClient)sender).CloseAsync();

            string error = null;
            if (null != e.Error)
            {
                error = e.Error.Message;
            }
            else if (SyvonixFieldAPIErrors.eNO_ERROR != e.Result.eSyvonixFieldAPIError)
            {
                error = GetErrorMessage(e.Result.eSyvonixFieldAPIError, e.Result.SyvonixFaultInfo);
            }
            else
            {
                XMLWorkerTaskInfo taskInfo = new XMLWorkerTaskInfo();
                taskInfo.XML = e.Result.XML;
                taskInfo._project = project;
                taskInfo._projectInfo = GetProjectStateInfo(project.ProjectID);
                ProjectXMLConverter.ParseQuestions(taskInfo);
                if (!taskInfo.Success)
                {
                    error = taskInfo.ErrorInfo.ToString();
                }
            }

            if (null != error)
            {
                MessageBox.Show(Res.ErrorGetQuestions + Environment.NewLine + error, Res.ApplicationName);
                ((HomePage)GetPage(eViews.ecHomePage)).Activate();
                return;
            }

            // Categories without an entry code show their position as one.
            StaticUtilities.SetImplicitModalityEntryCodes(project.TargetQuestion.Modalities);
            GetProjectInterviews(new GetInterviewsInfoWS(project, true, GlobalConstants.INTERVIEW_CHUNK_CNT, 0, null));
        }

        /// <summary>
        /// Asks for the first TargetCnt interviews of the project; the service has no offset, so
        /// each chunk asks for more.
        /// </summary>
        private void GetProjectInterviews(GetInterviewsInfoWS info)
        {
            PostCodingServiceClient client = ServiceProxyFactory.CreateCodingServiceClient();
            client.GetInterviewsCompleted += client_GetInterviewsCompleted;
            client.GetInterviewsAsync(ServiceClassFactory.CreateGetInterviewsMsgIn(CodingSettings.Current.Identifier, info.ProjectID, info.TargetCnt), info);
        }

        /// <summary>
        /// A reply with fewer interviews than asked for is the last chunk.
        /// </summary>
        private void client_GetInterviewsCompleted(object sender, GetInterviewsCompletedEventArgs1 e)
        {
            GetInterviewsInfoWS info = (GetInterviewsInfoWS)e.UserState;
            ((PostCodingServiceClient)sender).CloseAsync();

            GetInterviewsStepEventArgs step = ReadInterviews(info.Project, e.Error, null == e.Error ? e.Result : null, null == e.Error ? e.Result.XML : null);
            info.RetrievedTotal = info.Project.Interviews.Count;
            if (!IsFailure(step) && info.IsGetAllInterviews && info.RetrievedTotal >= info.TargetCnt)
            {
                info.TargetCnt = info.RetrievedTotal + GlobalConstants.INTERVIEW_CHUNK_CNT;
                GetProjectInterviews(info);
                return;
            }

            if (IsFailure(step))
            {
                MessageBox.Show(Res.ErrorGetInterviews + Environment.NewLine + GetErrorMessage(step), Res.ApplicationName);
                ((HomePage)GetPage(eViews.ecHomePage)).Activate();
                return;
            }

            ShowProject(info.Project);
        }

        /// <summary>
        /// Follows the changes of the project's target question and shows the coding view; from
        /// the first project opened on, the work is saved every AUTO_SAVE_INTERVAL.
        /// </summary>
        private void ShowProject(Project project)
        {
            SubscribeToQuestionChanges(project);

            if (null == _AutoSaveTimer)
            {
                _AutoSaveTimer = new DispatcherTimer();
                _AutoSaveTimer.Interval = GlobalConstants.AUTO_SAVE_INTERVAL;
                _AutoSaveTimer.Tick += AutoSaveTimer_Tick;
                _AutoSaveTimer.Start();
            }

            NavigateTo(eViews.eCodingView);
        }

        /// <summary>
        /// Loads the given interviews of the project (the work of past coding sessions); those the
        /// project has already stay as they are.
        /// </summary>
        public void GetInterviews(long projectID, List<long> interviewIDs)
        {
            Project project = GetProject(projectID);
            GetInterviewsByIDsInfo info = new GetInterviewsByIDsInfo(project, interviewIDs, project.Interviews.Count, null);
            if (0 == info.TargetCnt)
            {
                return;
            }

            PostCodingServiceClient client = ServiceProxyFactory.CreateCodingServiceClient();
            client.GetInterviewsByIDsCompleted += client_GetInterviewsByIDsCompleted;
            client.GetInterviewsByIDsAsync(ServiceClassFactory.CreateGetInterviewsByIDsMsgIn(CodingSettings.Current.Identifier, project.SurveyID, interviewIDs.ToObservableCollection()), info);
        }

        private void client_GetInterviewsByIDsCompleted(object sender, GetInterviewsByIDsCompletedEventArgs1 e)
        {
            GetInterviewsByIDsInfo info = (GetInterviewsByIDsInfo)e.UserState;
            ((PostCodingServiceClient)sender).CloseAsync();

            GetInterviewsStepEventArgs step = ReadInterviews(info.Project, e.Error, null == e.Error ? e.Result : null, null == e.Error ? e.Result.XML : null);
            if (IsFailure(step))
            {
                MessageBox.Show(Res.ErrorGetInterviews + Environment.NewLine + GetErrorMessage(step), Res.ApplicationName);
            }
            else if (0 < step.AddedCount && eViews.eCodingView == GetCurrentView())
            {
                // The coding view was shown before the interviews came: it lists them now.
                ((CodingView)GetPage(eViews.eCodingView)).Activate();
            }
        }

        /// <summary>
        /// Adds a reply's interviews to the project and tells what the step brought: the count
        /// added, or what failed.
        /// </summary>
        private GetInterviewsStepEventArgs ReadInterviews(Project project, Exception error, StandardMessageOut result, string xml)
        {
            GetInterviewsStepEventArgs step = new GetInterviewsStepEventArgs();
            step.Stage = GetInterviewsStepEventArgs.GetInterviewsStepStage.Finished;
            step.WSException = error;
            if (null == error)
            {
                step.eSyvonixFieldErrorCode = result.eSyvonixFieldAPIError;
                step.SyvonixFaultInfo = result.SyvonixFaultInfo;
                if (SyvonixFieldAPIErrors.eNO_ERROR == result.eSyvonixFieldAPIError)
                {
                    int count = project.Interviews.Count;
                    XMLWorkerTaskInfo taskInfo = new XMLWorkerTaskInfo();
                    taskInfo.XML = xml;
                    taskInfo._project = project;
                    ProjectXMLConverter.ParseInterviews(taskInfo);
                    step.AddedCount = project.Interviews.Count - count;
                    if (!taskInfo.Success)
                    {
                        step.ResultProcessingErrorMessage = 0 < taskInfo.ErrorInfo.Length ? taskInfo.ErrorInfo.ToString() : Res.MsgInvalidInterviewXML;
                    }
                }
            }
            return step;
        }
        #endregion

        #region Coding
        /// <summary>
        /// Codes (isSelected) or clears the category on the coding view's current answer, the open
        /// answer of the project's state that is the current item.
        /// </summary>
        public void HandleResponseClick(TargetModality modality, bool isSelected)
        {
            Project project = GetProject(CodingSettings.Current.CurrentProjectID);
            ProjectStateInfo projectInfo = GetProjectStateInfo(project.ProjectID);
            OpenAnswer openAnswer = projectInfo.OpenAnswers.FirstOrDefault(answer => answer.IsCurrentItem);
            if (null == openAnswer)
            {
                return;
            }

            Answer codedAnswer = StaticUtilities.FindTargetAnswer(openAnswer.Interview, project.TargetQuestionID, openAnswer);
            CodeMementoEx memento = new CodeMementoEx(openAnswer.Interview.InterviewID, projectInfo.OpenAnswers.IndexOf(openAnswer),
                null == codedAnswer ? null : codedAnswer.Clone(), null);
            SingleCodeCommand command = new SingleCodeCommand(project.ProjectID, project.SurveyID, openAnswer.Interview,
                project.TargetQuestionID, openAnswer, modality, isSelected);
            if (CommandMgr.Execute(command, memento, true))
            {
                // The command finds or makes the coded answer as it runs.
                memento.NewAnswer = command._answer;
                projectInfo.RemapTargetModalitiesSelectedProperty(openAnswer);
                projectInfo.RemapTargetModalitiesIsResponseSelectableProperty(openAnswer);
            }
        }

        /// <summary>
        /// Codes (newValue true) or clears the category on every selected answer pair, as one
        /// command that undoes as one step.
        /// </summary>
        public void HandleMultipleResponseClick(TargetModality modality, IList answers, bool? newValue)
        {
            if (!newValue.HasValue)
            {
                return;
            }

            Project project = GetProject(CodingSettings.Current.CurrentProjectID);
            ProjectStateInfo projectInfo = GetProjectStateInfo(project.ProjectID);
            string modalityID = modality.ModalityID.ToString();

            List<Answer> oldAnswers = new List<Answer>();
            List<Answer> newAnswers = new List<Answer>();
            MetaCodeInterviewsCmd command = new MetaCodeInterviewsCmd(project.ProjectID, project.SurveyID);
            foreach (CodingAnswerPair pair in answers)
            {
                oldAnswers.Add(pair.ClosedAnswer.Clone());
                newAnswers.Add(pair.ClosedAnswer);
                // Only the answers the click changes get a command: setting a code an answer has,
                // or clearing one it lacks, fails and would undo the whole group.
                if (newValue.Value != pair.ClosedAnswer.Values.Contains(modalityID))
                {
                    command.AddCommand(new SingleCodeCommand(project.ProjectID, project.SurveyID, pair.OpenAnswer.Interview,
                        project.TargetQuestionID, new OpenAnswer(pair.OpenAnswer), modality, newValue.Value));
                }
            }

            if (0 < command.Commands.Count && CommandMgr.Execute(command, new MetaCodeInterviewsMemento(oldAnswers, newAnswers), true))
            {
                projectInfo.RemapTargetModalitiesSelectedProperty(newAnswers);
                projectInfo.RemapTargetModalitiesIsResponseSelectableProperty(newAnswers);
            }
        }

        /// <summary>
        /// True when a click of the category on the selected answers is refused: nothing is
        /// selected, the code frame has unsaved changes, an exclusive category that every answer
        /// has (it cannot be toggled off), or a code that would take an answer past the question's
        /// maximum number of responses. An exclusive code replaces the others, a normal one the
        /// exclusive ones.
        /// </summary>
        public bool AreWeIgnoring(List<Answer> closedAnswers, TargetModality modality, out IgnoredClickReason reason)
        {
            Project project = GetProject(CodingSettings.Current.CurrentProjectID);
            ProjectStateInfo projectInfo = GetProjectStateInfo(project.ProjectID);
            string modalityID = modality.ModalityID.ToString();

            reason = IgnoredClickReason.UNSPECIFIED;
            if (0 == closedAnswers.Count)
            {
                reason = IgnoredClickReason.BAD_SELECTION;
            }
            else if (CommandMgr.HasUnsavedDDLCommand(project.ProjectID))
            {
                reason = IgnoredClickReason.UNSAVED_DDL;
            }
            else if (modality.IsExclusive && true == modality.Selected)
            {
                reason = IgnoredClickReason.ALREADY_SELECTED;
            }
            else if (false == modality.Selected && closedAnswers.Any(answer => !answer.Values.Contains(modalityID)
                && project.TargetQuestion.MaxResponseCount < GetResponseCountWith(projectInfo, answer, modality)))
            {
                reason = IgnoredClickReason.MAX_RESPONSES;
            }

            return IgnoredClickReason.UNSPECIFIED != reason;
        }

        /// <summary>
        /// The answer's number of responses once it has the category: an exclusive category
        /// replaces them all, a normal one the exclusive ones.
        /// </summary>
        private static int GetResponseCountWith(ProjectStateInfo projectInfo, Answer answer, TargetModality modality)
        {
            if (modality.IsExclusive)
            {
                return 1;
            }
            return 1 + answer.Values.Count(value => projectInfo.TargetModalities.Any(coding => !coding.IsExclusive && coding.ModalityID.ToString() == value));
        }

        public void HandleResponseShortCaptionChange(TargetModality modality, string newCaption)
        {
            Project project = GetProject(CodingSettings.Current.CurrentProjectID);
            ChangeModalityCaptionCommand command = new ChangeModalityCaptionCommand(project.ProjectID, project.SurveyID, modality.Modality,
                modality.GetLocalisedCaption(project.CurrentLanguageID), newCaption);
            CommandMgr.Execute(command, CreateModalityMemento(modality), true);
        }

        /// <summary>
        /// entryCode comes upper-cased from the code frame.
        /// </summary>
        public void HandleEntryCodeChange(TargetModality modality, string entryCode)
        {
            Project project = GetProject(CodingSettings.Current.CurrentProjectID);
            ChangeModalityEntryCodeCommand command = new ChangeModalityEntryCodeCommand(project.ProjectID, project.SurveyID, modality.Modality,
                modality.EntryCode, entryCode);
            CommandMgr.Execute(command, CreateModalityMemento(modality), true);
        }

        public void HandleIsExclusiveChange(TargetModality modality, bool isExclusive)
        {
            Project project = GetProject(CodingSettings.Current.CurrentProjectID);
            ChangeModalityIsExclusive command = new ChangeModalityIsExclusive(project.ProjectID, project.SurveyID, modality.Modality, isExclusive);
            CommandMgr.Execute(command, CreateModalityMemento(modality), true);
        }

        /// <summary>
        /// The code frame reselects the category from the memento after an undo or redo.
        /// </summary>
        private ModalityMemento CreateModalityMemento(TargetModality modality)
        {
            ProjectStateInfo projectInfo = GetProjectStateInfo(CodingSettings.Current.CurrentProjectID);
            return new ModalityMemento(-1, -1, projectInfo.TargetModalities.IndexOf(modality), modality.ModalityID);
        }

        /// <summary>
        /// The open text of an answer, edited in the coding view.
        /// </summary>
        public void HandleResponseAnswerValueChange(Answer answer, string newText)
        {
            CommandMgr.Execute(new ChangeOpenAnswerCommand(CodingSettings.Current.CurrentProjectID, CodingSettings.Current.CurrentSurveyID,
                answer.Interview, answer, newText), new ChangeOpenAnswerMemento(), true);
        }

        /// <summary>
        /// Signals that there is nothing to undo or redo. Silverlight has no system beep, so the
        /// pages dim for a moment; callable from any thread.
        /// </summary>
        public void GlobalBeepTS()
        {
            _Root.Dispatcher.BeginInvoke(delegate
            {
                DoubleAnimation dim = new DoubleAnimation();
                dim.To = 0.5;
                dim.Duration = new Duration(TimeSpan.FromMilliseconds(80));
                dim.AutoReverse = true;
                Storyboard.SetTarget(dim, _Root);
                Storyboard.SetTargetProperty(dim, new PropertyPath("Opacity"));

                Storyboard beep = new Storyboard();
                beep.Children.Add(dim);
                beep.Begin();
            });
        }
        #endregion

        #region Saving
        /// <summary>
        /// The project's saves queued or under way.
        /// </summary>
        public int PendingSaveCount(long projectID)
        {
            return _SaveQueue.Count(id => id == projectID) + ((null != _CurrentSave && projectID == _CurrentSave.ProjectID) ? 1 : 0);
        }

        /// <summary>
        /// Holds the automatic saving of the project while its code frame is edited.
        /// </summary>
        public void SuspendSavingForProject(long projectID)
        {
            if (!_SuspendedProjects.Contains(projectID))
            {
                _SuspendedProjects.Add(projectID);
            }
        }

        /// <summary>
        /// Saves what was held at once, so that the code frame's changes reach the service before
        /// coding goes on.
        /// </summary>
        public void ResumeSavingForProject(long projectID)
        {
            _SuspendedProjects.Remove(projectID);
            AutoSave();
        }

        /// <summary>
        /// Saves the work of every project, including those whose automatic saving is held, and
        /// calls back with the result and the failures' text. A call during a run waits for a run
        /// of its own after it.
        /// </summary>
        public void SaveAllWithCallback(Action<bool, string> callback)
        {
            _SaveCallbacks.Add(callback);
            if (null == _SaveRunCallbacks)
            {
                StartSaveRun(true);
            }
        }

        private void AutoSaveTimer_Tick(object sender, EventArgs e)
        {
            AutoSave();
        }

        private void AutoSave()
        {
            if (null == _SaveRunCallbacks)
            {
                StartSaveRun(false);
            }
        }

        /// <summary>
        /// Saves the projects with unsaved work one after the other; an automatic run leaves out
        /// those whose saving is held.
        /// </summary>
        private void StartSaveRun(bool isSaveAll)
        {
            _SaveRunCallbacks = _SaveCallbacks;
            _SaveCallbacks = new List<Action<bool, string>>();
            _SaveRunErrors = new StringBuilder();

            foreach (ProjectStateInfo projectInfo in ProjectInfo)
            {
                long projectID = projectInfo.Project.ProjectID;
                if (0 < CommandMgr.NetUnsavedCount(projectID) && (isSaveAll || !_SuspendedProjects.Contains(projectID)))
                {
                    _SaveQueue.Enqueue(projectID);
                }
            }
            NotifyPropertyChanged("PendingSaveCount");

            SaveNextProject();
        }

        private void SaveNextProject()
        {
            if (0 < _SaveQueue.Count)
            {
                SaveProject(_SaveQueue.Dequeue());
                return;
            }

            List<Action<bool, string>> callbacks = _SaveRunCallbacks;
            bool success = 0 == _SaveRunErrors.Length;
            _SaveRunCallbacks = null;
            foreach (Action<bool, string> callback in callbacks)
            {
                callback(success, success ? null : _SaveRunErrors.ToString());
            }

            if (0 < _SaveCallbacks.Count)
            {
                StartSaveRun(true);
            }
        }

        /// <summary>
        /// Takes the project's unsaved work from the command manager and sends the code-frame
        /// changes first, so that the coding can name the categories by the IDs the service gives
        /// them.
        /// </summary>
        private void SaveProject(long projectID)
        {
            Project project = GetProject(projectID);
            SaveCommandLists lists = new SaveCommandLists(new List<StateTransition>(), new List<StateTransition>(), 0);
            int operationIndex = 0;
            CommandMgr.GetCommandLists(projectID, lists.UnsavedUndoableCommands, lists.UnsavedRedoableCommands, ref operationIndex);
            lists.OperationIndex = operationIndex;

            _CurrentSave = new ThreadedSaveDMLArgs(lists, projectID, new UniqueId(), CodingSettings.Current.Identifier);
            OnSaveStep(new SaveStepEventArgs(_CurrentSave.SaveID, projectID, SaveStepEventArgs.SaveStepStage.Starting, true, 0, null));

            lists.DDL = CommandMgr.GetDDLCommandXML(lists.UnsavedUndoableCommands, lists.UnsavedRedoableCommands, lists.commandOrderDDL);
            if (!lists.DDL.Root.HasElements)
            {
                lists.SavedDDL = true;
                SaveDML(_CurrentSave);
                return;
            }

            PostCodingServiceClient client = ServiceProxyFactory.CreateCodingServiceClient();
            client.UpdateMultipleQuestionsCompleted += client_UpdateMultipleQuestionsCompleted;
            client.UpdateMultipleQuestionsAsync(ServiceClassFactory.CreateUpdateMultipleQuestionsMsgIn(_CurrentSave.UserIdentifier, projectID, project.SurveyID, lists.DDL.Root.ToString()),
                new SaveInfoPair(lists, new SaveInstance(projectID, _CurrentSave.SaveID)));
        }

        private void client_UpdateMultipleQuestionsCompleted(object sender, UpdateMultipleQuestionsCompletedEventArgs1 e)
        {
            SaveInfoPair pair = (SaveInfoPair)e.UserState;
            ((PostCodingServiceClient)sender).CloseAsync();

            if (null != e.Error)
            {
                ApplyDeferredQuestionChange();
                OnSaveStep(new SaveStepEventArgs(pair.UserState.SaveID, pair.UserState.ProjectID, SaveStepEventArgs.SaveStepStage.Finished, false, 0,
                    Res.SaveFailureMsg, SyvonixFieldAPIErrors.eNO_ERROR, string.Empty, e.Error));
                return;
            }

            // The questions stored before a failing one keep their new categories too.
            RenumberNewModalities(GetProject(pair.UserState.ProjectID), GetNewModalityIDs(pair.SaveInfo.DDL.Root, e.Result.QuestionsXML));
            ApplyDeferredQuestionChange();
            if (SyvonixFieldAPIErrors.eNO_ERROR != e.Result.eSyvonixFieldAPIError || !e.Result.Success)
            {
                OnSaveStep(new SaveStepEventArgs(pair.UserState.SaveID, pair.UserState.ProjectID, SaveStepEventArgs.SaveStepStage.Finished, false, 0,
                    Res.SaveFailureMsg, e.Result.eSyvonixFieldAPIError, e.Result.SyvonixFaultInfo, null));
                return;
            }

            CommandMgr.ClearDDLAfterSave(pair.UserState.ProjectID, pair.SaveInfo.UnsavedUndoableCommands, pair.SaveInfo.UnsavedRedoableCommands, pair.SaveInfo.OperationIndex);
            pair.SaveInfo.SavedDDL = true;
            SaveDML(_CurrentSave);
        }

        /// <summary>
        /// The coding's XML, reverted and reapplied coding included, is built once the categories
        /// have their IDs, and is sent in bites of SAVE_BITE_SIZE commands.
        /// </summary>
        private void SaveDML(ThreadedSaveDMLArgs args)
        {
            SaveCommandLists lists = args.SaveCommandLists;
            List<CodeCommand> coded = new List<CodeCommand>();
            List<ChangeOpenAnswerCommand> open = new List<ChangeOpenAnswerCommand>();
            CommandMgr.GetNetCodedCommands(lists.UnsavedUndoableCommands, lists.UnsavedRedoableCommands, coded);
            CommandMgr.GetNetChangedOpenAnswerCommands(lists.UnsavedUndoableCommands, lists.UnsavedRedoableCommands, open);
            lists.commandOrderDML.AddRange(coded.Concat<CommandBase>(open));
            lists.DML = CommandMgr.GetDMLCommandXML(lists.commandOrderDML);
            ExecuteCommands(args, 0);
        }

        /// <summary>
        /// Sends the bite that starts at the first command; past the last one, clears what was
        /// saved.
        /// </summary>
        private void ExecuteCommands(ThreadedSaveDMLArgs args, int first)
        {
            SaveCommandLists lists = args.SaveCommandLists;
            List<XElement> commands = lists.DML.Root.Elements().ToList();
            if (commands.Count == first)
            {
                CommandMgr.ClearDMLAfterSave(args.ProjectID, lists.UnsavedUndoableCommands, lists.UnsavedRedoableCommands, lists.OperationIndex);
                lists.SavedDML = true;
                args.SaveCompletedOkay = lists.IsSaved();
                OnSaveStep(new SaveStepEventArgs(args.SaveID, args.ProjectID, SaveStepEventArgs.SaveStepStage.Finished, args.SaveCompletedOkay, 100, null));
                return;
            }

            Project project = GetProject(args.ProjectID);
            // The command order matches the XML's commands one to one.
            ExecuteCommandsWSInfo info = new ExecuteCommandsWSInfo(project, args.SaveID,
                lists.commandOrderDML.Skip(first).Take(GlobalConstants.SAVE_BITE_SIZE).ToList(), args);
            info.CommandsXML = new XElement("Commands", commands.Skip(first).Take(GlobalConstants.SAVE_BITE_SIZE)).ToString();

            PostCodingServiceClient client = ServiceProxyFactory.CreateCodingServiceClient();
            client.ExecuteCommandsCompleted += client_ExecuteCommandsCompleted;
            client.ExecuteCommandsAsync(ServiceClassFactory.CreateExecuteCommandsMsgIn(args.UserIdentifier, args.ProjectID, project.SurveyID, info.CommandsXML), info);
        }

        /// <summary>
        /// A refused bite stops the save and keeps the work; the service applies none of its
        /// commands, and the next save sends them again.
        /// </summary>
        private void client_ExecuteCommandsCompleted(object sender, ExecuteCommandsCompletedEventArgs1 e)
        {
            ExecuteCommandsWSInfo info = (ExecuteCommandsWSInfo)e.UserState;
            ThreadedSaveDMLArgs args = (ThreadedSaveDMLArgs)info.State;
            ((PostCodingServiceClient)sender).CloseAsync();

            info.WSException = e.Error;
            if (null == e.Error)
            {
                info.eSyvonixFieldErrorCode = e.Result.eSyvonixFieldAPIError;
                info.SyvonixFaultInfo = e.Result.SyvonixFaultInfo;
                if (e.Result.Success)
                {
                    List<CommandBase> commandOrder = args.SaveCommandLists.commandOrderDML;
                    int next = commandOrder.IndexOf(info.Commands[0]) + info.Commands.Count;
                    OnSaveStep(new SaveStepEventArgs(args.SaveID, args.ProjectID, SaveStepEventArgs.SaveStepStage.Ongoing, true, 100f * next / commandOrder.Count, null));
                    ExecuteCommands(args, next);
                    return;
                }
            }

            OnSaveStep(new SaveStepEventArgs(args.SaveID, args.ProjectID, SaveStepEventArgs.SaveStepStage.Finished, false, 0,
                Res.ErrorExecuteCommands, info.eSyvonixFieldErrorCode, info.SyvonixFaultInfo, info.WSException));
        }

        /// <summary>
        /// Shows the save's progress on the project's state; a finished save ends the project's turn
        /// in the run.
        /// </summary>
        private void OnSaveStep(SaveStepEventArgs e)
        {
            ProjectStateInfo projectInfo = GetProjectStateInfo(e.ProjectID);
            projectInfo.SavePercentage = (int)e.PercentageDone;
            projectInfo.IsSaving = SaveStepEventArgs.SaveStepStage.Finished != e.Stage;
            if (SaveStepEventArgs.SaveStepStage.Finished != e.Stage)
            {
                return;
            }

            _CurrentSave = null;
            NotifyPropertyChanged("PendingSaveCount");
            projectInfo.CheckMarkProjectDirty();

            string message = null;
            if (!e.Success)
            {
                string detail = GetErrorMessage(e);
                message = string.IsNullOrEmpty(detail) ? e.ErrorMessage : e.ErrorMessage + Environment.NewLine + detail;
            }
            OnSaveFinished(new SaveFinishedEventArgs(e.ID, e.ProjectID, e.Success, message));
        }

        private void OnSaveFinished(SaveFinishedEventArgs e)
        {
            if (!e.Success)
            {
                if (0 < _SaveRunErrors.Length)
                {
                    _SaveRunErrors.AppendLine();
                }
                _SaveRunErrors.Append(GetProject(e.ProjectID).Name + ": " + e.Message);
            }

            SaveNextProject();
        }

        /// <summary>
        /// Sends the work of a last session, recovered from the local journal: the question with
        /// its categories (ddl, a Question element) and the coding (dml, a Commands element), each
        /// possibly null. The callback may run on a worker thread.
        /// </summary>
        public void SaveUnsavedSessionWork(string token, long projectID, long surveyID, XElement ddl, XElement dml, Action<bool, string> callback)
        {
            if (null == ddl)
            {
                SaveUnsavedSessionCoding(token, projectID, surveyID, dml, callback);
                return;
            }

            XElement questions = new XElement("Questions", ddl);
            PostCodingServiceClient client = ServiceProxyFactory.CreateCodingServiceClient();
            client.UpdateMultipleQuestionsCompleted += delegate(object sender, UpdateMultipleQuestionsCompletedEventArgs1 e)
            {
                client.CloseAsync();
                if (null != e.Error)
                {
                    callback(false, e.Error.Message);
                }
                else if (SyvonixFieldAPIErrors.eNO_ERROR != e.Result.eSyvonixFieldAPIError || !e.Result.Success)
                {
                    callback(false, Res.SaveFailureMsg + Environment.NewLine + GetErrorMessage(e.Result.eSyvonixFieldAPIError, e.Result.SyvonixFaultInfo));
                }
                else
                {
                    if (null != dml)
                    {
                        // The coding names the new categories by the journal's local IDs.
                        Dictionary<long, long> newIDs = GetNewModalityIDs(questions, e.Result.QuestionsXML);
                        foreach (XElement modalityID in dml.Descendants("ModalityID"))
                        {
                            long newID;
                            if (newIDs.TryGetValue((long)modalityID, out newID))
                            {
                                modalityID.Value = newID.ToString();
                            }
                        }
                    }
                    SaveUnsavedSessionCoding(token, projectID, surveyID, dml, callback);
                }
            };
            client.UpdateMultipleQuestionsAsync(ServiceClassFactory.CreateUpdateMultipleQuestionsMsgIn(token, projectID, surveyID, questions.ToString()));
        }

        private void SaveUnsavedSessionCoding(string token, long projectID, long surveyID, XElement dml, Action<bool, string> callback)
        {
            if (null == dml)
            {
                callback(true, null);
                return;
            }

            PostCodingServiceClient client = ServiceProxyFactory.CreateCodingServiceClient();
            client.ExecuteCommandsCompleted += delegate(object sender, ExecuteCommandsCompletedEventArgs1 e)
            {
                client.CloseAsync();
                if (null != e.Error)
                {
                    callback(false, e.Error.Message);
                }
                else if (!e.Result.Success)
                {
                    callback(false, Res.ErrorExecuteCommands + Environment.NewLine + GetErrorMessage(e.Result.eSyvonixFieldAPIError, e.Result.SyvonixFaultInfo));
                }
                else
                {
                    callback(true, null);
                }
            };
            client.ExecuteCommandsAsync(ServiceClassFactory.CreateExecuteCommandsMsgIn(token, projectID, surveyID, dml.ToString()));
        }

        /// <summary>
        /// The IDs the service gave the categories sent without one or with a local (negative) ID,
        /// by the local ID: in each stored question the new categories follow the existing ones, in
        /// the order sent.
        /// </summary>
        private static Dictionary<long, long> GetNewModalityIDs(XElement sentQuestions, string storedQuestionsXML)
        {
            Dictionary<long, long> newIDs = new Dictionary<long, long>();
            if (string.IsNullOrEmpty(storedQuestionsXML))
            {
                return newIDs;
            }

            XElement storedQuestions = XElement.Parse(storedQuestionsXML);
            foreach (XElement sent in sentQuestions.Elements("Question"))
            {
                XElement stored = storedQuestions.Elements("Question").FirstOrDefault(question => (string)question.Attribute("ID") == (string)sent.Attribute("ID"));
                if (null == stored)
                {
                    continue;
                }

                List<XElement> sentNew = sent.Elements("Modalities").Elements("Modality").Where(modality => null == modality.Attribute("ID") || 0 > (long)modality.Attribute("ID")).ToList();
                List<XElement> storedModalities = stored.Elements("Modalities").Elements("Modality").ToList();
                for (int index = 0; index != sentNew.Count; ++index)
                {
                    if (null != sentNew[index].Attribute("ID"))
                    {
                        newIDs[(long)sentNew[index].Attribute("ID")] = (long)storedModalities[storedModalities.Count - sentNew.Count + index].Attribute("ID");
                    }
                }
            }
            return newIDs;
        }

        /// <summary>
        /// Gives the target question's new categories their stored IDs, in the question and in the
        /// answers that have them.
        /// </summary>
        private static void RenumberNewModalities(Project project, Dictionary<long, long> newIDs)
        {
            foreach (KeyValuePair<long, long> newID in newIDs)
            {
                Modality modality = project.TargetQuestion.GetModality(newID.Key);
                if (null != modality)
                {
                    modality.ModalityID = newID.Value;
                }

                foreach (Interview interview in project.Interviews.Values)
                {
                    foreach (Answer answer in interview.Answers.Where(answer => answer.QuestionID == project.TargetQuestionID))
                    {
                        int index = answer.Values.IndexOf(newID.Key.ToString());
                        if (0 <= index)
                        {
                            answer.Values[index] = newID.Value.ToString();
                        }
                    }
                }
            }
        }
        #endregion

        #region Session upkeep and question changes
        private void StartKeepAlive()
        {
            if (null == _KeepAliveTimer)
            {
                _KeepAliveTimer = new DispatcherTimer();
                _KeepAliveTimer.Interval = GlobalConstants.KEEP_ALIVE_INTERVAL;
                _KeepAliveTimer.Tick += KeepAliveTimer_Tick;
            }
            _KeepAliveTimer.Start();
        }

        /// <summary>
        /// Keeps the session alive while the user is logged in.
        /// </summary>
        private void KeepAliveTimer_Tick(object sender, EventArgs e)
        {
            if (!CodingSettings.Current.BelievedIdentified)
            {
                _KeepAliveTimer.Stop();
                return;
            }

            PostCodingServiceClient client = ServiceProxyFactory.CreateCodingServiceClient();
            client.KeepAliveCompleted += client_KeepAliveCompleted;
            client.KeepAliveAsync(ServiceClassFactory.CreateKeepAliveMsgIn(CodingSettings.Current.Identifier));
        }

        /// <summary>
        /// An ended session (expired, or unknown to a restarted service) takes the user out through
        /// the logout view, which treats it as logged out; a call that fails otherwise is made
        /// again at the next interval.
        /// </summary>
        private void client_KeepAliveCompleted(object sender, KeepAliveCompletedEventArgs1 e)
        {
            ((PostCodingServiceClient)sender).CloseAsync();

            if (null == e.Error && CodingSettings.Current.BelievedIdentified
                && (SyvonixFieldAPIErrors.eERR_LOGIN_EXPIRED == e.Result.eSyvonixFieldAPIError
                    || SyvonixFieldAPIErrors.eERR_UNKNOWN_OBJECT == e.Result.eSyvonixFieldAPIError))
            {
                _KeepAliveTimer.Stop();
                UnSubscribeFromQuestionChanges();

                eViews origin = GetCurrentView();
                MessageBox.Show(Res.MsgLoginExpired, Res.HeaderLoginExpired, MessageBoxButton.Ok, delegate(MessageBoxResult result, object state)
                {
                    ((LogoutView)GetPage(eViews.ecLogout)).DoLogout(origin);
                    NavigateTo(eViews.ecLogout);
                });
            }
        }

        /// <summary>
        /// Follows the changes of the project's target question; the project followed before is
        /// left.
        /// </summary>
        private void SubscribeToQuestionChanges(Project project)
        {
            if (project == _SubscribedProject)
            {
                return;
            }
            UnSubscribeFromQuestionChanges();

            if (null == _DuplexClient)
            {
                _DuplexClient = ServiceProxyFactory.CreateCodingServiceDuplexClient();
                _DuplexClient.InformReceived += DuplexClient_InformReceived;
            }
            _DuplexClient.SubscribeToQuestionChangesAsync(ServiceClassFactory.CreateSubscribeToQuestionChangesMsgIn(CodingSettings.Current.Identifier,
                project.SurveyID, new ObservableCollection<long> { project.TargetQuestionID }));
            _SubscribedProject = project;
        }

        internal void UnSubscribeFromQuestionChanges()
        {
            if (null == _SubscribedProject)
            {
                return;
            }

            _DuplexClient.UnSubscribeToQuestionChangesAsync(ServiceClassFactory.CreateUnSubscribeToQuestionChangesMsgIn(CodingSettings.Current.Identifier,
                _SubscribedProject.SurveyID, new ObservableCollection<long> { _SubscribedProject.TargetQuestionID }));
            _SubscribedProject = null;
        }

        /// <summary>
        /// While the project's code-frame changes are being saved, its new categories have no ID
        /// yet, so the question waits for the save's reply.
        /// </summary>
        private void DuplexClient_InformReceived(object sender, InformReceivedEventArgs e)
        {
            Project project = _SubscribedProject;
            if (null == project || project.SurveyID != e.info.SurveyID || project.TargetQuestionID != e.info.QuestionID)
            {
                return;
            }

            if (null != _CurrentSave && project.ProjectID == _CurrentSave.ProjectID && !_CurrentSave.SaveCommandLists.SavedDDL)
            {
                _DeferredQuestionXML = e.info.QuestionXML;
                return;
            }
            UpdateTargetQuestion(project, e.info.QuestionXML);
        }

        private void ApplyDeferredQuestionChange()
        {
            if (null != _DeferredQuestionXML && null != _SubscribedProject)
            {
                string questionXML = _DeferredQuestionXML;
                _DeferredQuestionXML = null;
                UpdateTargetQuestion(_SubscribedProject, questionXML);
            }
        }

        /// <summary>
        /// Carries the question the service sent over to the project's target question: its
        /// maximum number of responses and its categories, read as ParseQuestions reads the
        /// survey's questions (on a project of their own with the project's languages). Categories
        /// the service no longer has are deleted; those the client has made and not saved stay.
        /// The grid is then rebuilt and tells the user; the coding view, when shown, shows its
        /// answer's categories again.
        /// </summary>
        private void UpdateTargetQuestion(Project project, string questionXML)
        {
            XMLWorkerTaskInfo taskInfo = new XMLWorkerTaskInfo();
            taskInfo.XML = new XElement("Survey",
                new XElement("Languages", project.Languages.Select(language => new XElement("Language",
                    new XAttribute("ID", language.LanguageID), new XAttribute("Abbr", language.Abbreviation), new XAttribute("Default", language.IsDefault ? 1 : 0)))),
                new XElement("Questions", XElement.Parse(questionXML))).ToString();
            taskInfo._project = new Project();
            taskInfo._projectInfo = new ProjectStateInfo();
            ProjectXMLConverter.ParseQuestions(taskInfo);

            Question question = project.TargetQuestion;
            Question update = taskInfo._project.AllQuestions.FirstOrDefault(changed => changed.QuestionID == question.QuestionID);
            if (!taskInfo.Success || null == update)
            {
                return;
            }

            ProjectStateInfo projectInfo = GetProjectStateInfo(project.ProjectID);
            question.MaxResponseCount = update.MaxResponseCount;
            foreach (Modality modality in question.Modalities.Where(modality => 0 < modality.ModalityID && !modality.IsDeleted && null == update.GetModality(modality.ModalityID)))
            {
                modality.IsDeleted = true;
                projectInfo.TargetModalities.Remove(projectInfo.TargetModalities.FirstOrDefault(coding => coding.Modality == modality));
            }
            foreach (Modality updated in update.Modalities)
            {
                Modality modality = question.GetModality(updated.ModalityID);
                if (null == modality)
                {
                    updated.Question = question;
                    question.Modalities.Add(updated);
                    projectInfo.TargetModalities.Add(new TargetModality(updated));
                }
                else
                {
                    modality.EntryCode = updated.EntryCode;
                    modality.IsExclusive = updated.IsExclusive;
                    modality.Order = updated.Order;
                    foreach (Language language in project.Languages)
                    {
                        modality.GetLocalisedCaption(language.LanguageID).ShortCaption = updated.GetLocalisedShortCaption(language.LanguageID);
                    }
                }
            }
            StaticUtilities.SetImplicitModalityEntryCodes(question.Modalities);
            projectInfo.TargetModalities.Sort(new TargetModalityComparer());

            ((GridCodingView)GetPage(eViews.eGridCodingView)).UpdateOnProjectChange(new List<Question> { question }, true);
            if (eViews.eCodingView == GetCurrentView())
            {
                ((CodingView)GetPage(eViews.eCodingView)).RefreshAnswers();
            }
        }
        #endregion

        #region Errors
        /// <summary>
        /// The text of a field API error, followed by the service's fault information on its own
        /// line when there is some.
        /// </summary>
        public string GetErrorMessage(SyvonixFieldAPIErrors error, string faultInfo)
        {
            string message;
            switch (error)
            {
                case SyvonixFieldAPIErrors.eNO_ERROR:
                    message = string.Empty;
                    break;
                case SyvonixFieldAPIErrors.eERR_SOCKET_NO_READY:
                    message = Res.ERR_SOCKET_NO_READY;
                    break;
                case SyvonixFieldAPIErrors.eERR_NO_REPLY:
                    message = Res.ERR_NO_REPLY;
                    break;
                case SyvonixFieldAPIErrors.eERR_WRONG_RESPONSE:
                    message = Res.ERR_WRONG_RESPONSE;
                    break;
                case SyvonixFieldAPIErrors.eERR_ENCRYPT_ERROR:
                    message = Res.ERR_ENCRYPT_ERROR;
                    break;
                case SyvonixFieldAPIErrors.eERR_INVALID_PASSWORD:
                    message = Res.ERR_INVALID_PASSWORD;
                    break;
                case SyvonixFieldAPIErrors.eERR_LOGIN_EXPIRED:
                    message = Res.ERR_LOGIN_EXPIRED;
                    break;
                case SyvonixFieldAPIErrors.eERR_BAD_POINTER:
                    message = Res.ERR_BAD_POINTER;
                    break;
                case SyvonixFieldAPIErrors.eERR_CANNOT_CREATE_COM_OBJECT:
                    message = Res.ERR_CANNOT_CREATE_COM_OBJECT;
                    break;
                case SyvonixFieldAPIErrors.eERR_UNKNOWN_OBJECT:
                    message = Res.ERR_UNKNOWN_OBJECT;
                    break;
                case SyvonixFieldAPIErrors.eERR_CANNOT_READ_STRUCTURE:
                    message = Res.ERR_CANNOT_READ_STRUCTURE;
                    break;
                case SyvonixFieldAPIErrors.eERR_NO_RIGHT:
                    message = Res.ERR_NO_RIGHT;
                    break;
                case SyvonixFieldAPIErrors.eERR_NO_DATA:
                    message = Res.ERR_NO_DATA;
                    break;
                case SyvonixFieldAPIErrors.eERR_DATABASE_ERROR:
                    message = Res.ERR_DATABASE_ERROR;
                    break;
                default:
                    // The errors without a text of their own; the fault information names them.
                    message = Res.ERR_UNKNOWN;
                    break;
            }

            if (string.IsNullOrEmpty(faultInfo))
            {
                return message;
            }
            return 0 < message.Length ? message + Environment.NewLine + faultInfo : faultInfo;
        }

        /// <summary>
        /// What a call left behind: the call's exception, else the service's error, else the error
        /// met reading its reply.
        /// </summary>
        private string GetErrorMessage(IWebServiceErrorInfo info)
        {
            if (null != info.WSException)
            {
                return info.WSException.Message;
            }
            if (SyvonixFieldAPIErrors.eNO_ERROR != info.eSyvonixFieldErrorCode)
            {
                return GetErrorMessage(info.eSyvonixFieldErrorCode, info.SyvonixFaultInfo);
            }
            return info.ResultProcessingErrorMessage;
        }

        private static bool IsFailure(IWebServiceErrorInfo info)
        {
            return null != info.WSException
                || SyvonixFieldAPIErrors.eNO_ERROR != info.eSyvonixFieldErrorCode
                || null != info.ResultProcessingErrorMessage;
        }
        #endregion

        #region INotifyPropertyChanged Members
        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(string propertyName)
        {
            if (null != PropertyChanged)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
