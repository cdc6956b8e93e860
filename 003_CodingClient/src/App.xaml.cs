using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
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
                // The host page does not allow scripting, so the error cannot be reported.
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
            ProjectXMLConverter.ParseProjects(e.Result.XML);
            ProjectXMLConverter.ParseRoles(e.Result.XML);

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
        /// origin.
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
                step.Stage = GetInterviewsStepEventArgs.GetInterviewsStepStage.Ongoing;
                info.TargetCnt = info.RetrievedTotal + GlobalConstants.INTERVIEW_CHUNK_CNT;
                GetProjectInterviews(info);
                return;
            }

            if (IsFailure(step))
            {
                MessageBox.Show(Res.ErrorGetInterviews + Environment.NewLine + GetErrorMessage(step), Res.ApplicationName);
                return;
            }

            ShowProject(info.Project);
        }

        private void ShowProject(Project project)
        {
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
            info.RetrievedTotal = info.Project.Interviews.Count;
            info.Interviews = info.Project.Interviews.Values.Where(interview => info.InterviewIDs.Contains(interview.InterviewID)).ToList();
            if (IsFailure(step))
            {
                MessageBox.Show(Res.ErrorGetInterviews + Environment.NewLine + GetErrorMessage(step), Res.ApplicationName);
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
