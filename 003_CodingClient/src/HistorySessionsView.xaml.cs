/*
 * Shows the coding sessions recorded in the last 180 days for the current project, lets the user
 * pick some, and loads their coding commands into the project state before returning to the coding
 * view. ProcessProjectWork must run first, because it sets the current project that every later
 * step reads. After that, Activate calls GetCodingHistory, which asks for sessions either for the
 * signed-in agent alone or for every agent the service lists for the project. All of those
 * per-agent requests share one counter and one GetSessionsInfo. A BackgroundWorker polls the
 * counter until it reaches zero, and its completion handler merges the sessions and binds the
 * grid. The Get Session Work button then fetches commands for the selected rows, attaches them to
 * their sessions, and navigates away.
 */
namespace CodingClient {
    using System;
    using System.Linq;
    using System.Text;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media.Animation;
    using CodingClient.Resources;
    using CodingClient.PostCodingServiceRef;
    using System.Collections.Generic;
    using System.Windows.Data;
    using System.ComponentModel;
    using System.Threading;
    using FlawlessCode.Navigation;
    using FlawlessCode.Navigation.Transitions;


    public partial class HistorySessionsView : UserControl, ITransition {
        #region Members

        /// <summary>
        /// Set by ProcessProjectWork. Every request, filter and merge below reads it, so calling
        /// them before that method has run would dereference null.
        /// </summary>
        private Project _CurrentProject;
        private ProjectStateInfo _CurrentProjectInfo;

        /// <summary>
        /// Guards the Success, Errors and Sessions members of the shared GetSessionsInfo, because
        /// several session responses can complete and write to it concurrently.
        /// </summary>
        private readonly object _LockCodingSessions = new object();
        /// <summary>
        /// Number of session responses still outstanding. MakeRequestsForAgentsHistory sets it,
        /// each response decrements it atomically, and the monitor worker waits for it to reach
        /// zero.
        /// </summary>
        private int _CodingSessionsCount;

        /// <summary>
        /// Waits off the UI thread for all session responses. BackgroundWorker then raises
        /// RunWorkerCompleted on the context that started it, so the grid and overlay are updated
        /// there.
        /// </summary>
        private readonly BackgroundWorker _CodingSessionsMonitor;

        /// <summary>
        /// Length of the session window in days, counted back from the moment the requests are
        /// made.
        /// </summary>
        private const int _SessionHistoryLength = 180;

        #endregion

        #region Constructor

        /// <summary>
        /// Wires the worker once for the lifetime of the view. Progress reporting is switched on,
        /// but its handler does nothing.
        /// </summary>
        public HistorySessionsView() {
            this.InitializeComponent();

            _CodingSessionsMonitor = new BackgroundWorker();
            _CodingSessionsMonitor.WorkerReportsProgress = true;
            _CodingSessionsMonitor.DoWork += new DoWorkEventHandler(_CodingSessionsMonitor_DoWork);
            _CodingSessionsMonitor.ProgressChanged += new ProgressChangedEventHandler(_CodingSessionsMonitor_ProgressChanged);
            _CodingSessionsMonitor.RunWorkerCompleted += _CodingSessionsMonitor_RunWorkerCompleted;
        }

        #endregion

        #region ITransition Members

        /// <summary>
        /// Shows the wait overlay and re-evaluates the button before loading. After
        /// ProcessProjectWork has cleared the grid's source, that re-check leaves the button
        /// disabled until new data is bound.
        /// </summary>
        public void Activate() {
            this.CodingHistorySessionsDataGrid.Focus();
            this.ShowWaitControl(Res.RetrievingSessionHistoryMsg);
            this.CheckEnableBtnGetSessionWork();
            this.GetCodingHistory();
        }

        #endregion

        #region Project Work

        /// <summary>
        /// Switches the view to the current project's data and clears the grid under the project
        /// state lock. The value 200 is passed as given to GetLock. Any exception is swallowed, and
        /// the finally block releases the lock and signals finished so a waiting caller never
        /// blocks, even when clearing fails.
        /// </summary>
        public void ProcessProjectWork(ManualResetEvent finished) {
            _CurrentProject = ((App)Application.Current).GetProject(CodingSettings.Current.CurrentProjectID);
            _CurrentProjectInfo = ((App)Application.Current).GetProjectStateInfo(CodingSettings.Current.CurrentProjectID);
            _CurrentProjectInfo.GetLock(200);
            try {
                this.CodingHistorySessionsDataGrid.ItemsSource = null;
                this.CheckEnableBtnGetSessionWork();
            }
            catch (Exception) {
            }
            finally {
                _CurrentProjectInfo.YieldLock();
                finished.Set();
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Mirrors grid selection into each SessionVM's IsSelected flag, clearing removed rows
        /// before marking added ones. The Cast throws if a row is not a SessionVM.
        /// </summary>
        private void SelectionChanged_CodingHistorySessionsDataGrid(object sender, SelectionChangedEventArgs e) {
            if (e.RemovedItems != null && 0 < e.RemovedItems.Count) {
                foreach (SessionVM session in e.RemovedItems.Cast<SessionVM>())
                    session.IsSelected = false;
            }

            if (e.AddedItems != null && 0 < e.AddedItems.Count) {
                foreach (SessionVM session in e.AddedItems.Cast<SessionVM>())
                    session.IsSelected = true;
            }

            this.CheckEnableBtnGetSessionWork();
        }

        /// <summary>
        /// The button is enabled only when rows are bound and at least one is selected. An unbound
        /// grid therefore always disables it, whatever its selection is.
        /// </summary>
        private void CheckEnableBtnGetSessionWork() {
            this.BtnGetSessionWork.IsEnabled = (this.CodingHistorySessionsDataGrid.ItemsSource != null && 0 < this.CodingHistorySessionsDataGrid.SelectedItems.Count);
        }

        /// <summary>
        /// Toggling the checkbox re-applies or removes date grouping on the current view
        /// immediately.
        /// </summary>
        private void Click_ChkGroupSessionsByDate(object sender, RoutedEventArgs e) {
            this.SetGrouping();
        }

        private void Click_BtnGetSessionWork(object sender, RoutedEventArgs e) {
            this.ShowWaitControl(Res.RetrievingHistoricInterviewsMsg);
            this.GetCommandsForSelectedSessions();
        }

        /// <summary>
        /// Cancel returns to the coding view without fetching anything.
        /// </summary>
        private void Click_BtnCancelGetSessionWork(object sender, RoutedEventArgs e) {
            this.SwitchToCodingView();
        }

        /// <summary>
        /// Every error path adds this handler to BtnOkay.Click again, so it removes itself after
        /// one use. Removing the fade-out handler before adding it keeps exactly one subscription.
        /// </summary>
        private void Click_Okay(object sender, RoutedEventArgs e) {
            this.WaitGridFadeOut.Begin();
            this.WaitGridFadeOut.Completed -= new System.EventHandler(this.WaitGridFadeOut_Completed);
            this.WaitGridFadeOut.Completed += new System.EventHandler(this.WaitGridFadeOut_Completed);
            this.BtnOkay.Click -= new RoutedEventHandler(this.Click_Okay);
        }

        /// <summary>
        /// Once the fade-out finishes, the overlay stops catching clicks so the grid underneath
        /// becomes usable again. The buttons are hidden through their opacity.
        /// </summary>
        private void WaitGridFadeOut_Completed(object sender, System.EventArgs e) {
            WaitGrid.IsHitTestVisible = false;
            BtnOkay.Opacity = 0;
            BtnCancel.Opacity = 0;
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Makes the overlay hit-test visible so clicks cannot reach the grid while a request runs.
        /// It also hides Okay until a result or error needs acknowledging.
        /// </summary>
        protected void ShowWaitControl(string message) {
            this.BtnOkay.Visibility = Visibility.Collapsed;
            this.WaitGrid.IsHitTestVisible = true;
            this.WaitGridFadeIn.Begin();

            this.WaitControl.Opacity = 1;
            this.WaitControl.Visibility = Visibility.Visible;
            this.WaitControl.Begin();

            this.TxtInfo.Text = message;
        }

        /// <summary>
        /// A user found in the agent list who holds a project role other than supervisor gets only
        /// their own sessions. Supervisors, users without a role on this project, and users not in
        /// the list all fall through to fetching every coding agent.
        /// </summary>
        public void GetCodingHistory() {
            Agent agent = ((App)Application.Current).Agents.FirstOrDefault(a => a.AgentID == CodingSettings.Current.UserID);
            if (agent != null) {
                AgentProjectRoles role = AgentProjectRoles.eAgent;
                if (agent.ProjectRoles.TryGetValue(_CurrentProject.ProjectID, out role)) {
                    if (AgentProjectRoles.eSupervisor != role) {
                        this.MakeRequestsForAgentsHistory(new List<long> { agent.AgentID });
                        return;
                    }
                }
            }

            // The agent-list response arrives in client_GetCodingAgentsCompleted, which either
            // starts the session requests or shows an error.
            PostCodingServiceClient client = ServiceProxyFactory.CreateCodingServiceClient();
            client.GetCodingAgentsCompleted += client_GetCodingAgentsCompleted;
            client.GetCodingAgentsAsync(ServiceClassFactory.CreateGetCodingAgentsMsgIn(CodingSettings.Current.Identifier, CodingSettings.Current.CurrentProjectID));
        }

        /// <summary>
        /// The client serves a single call, so it is closed before the result is examined. On
        /// success the returned agent IDs start the session requests. Service errors, transport
        /// errors and exceptions all stop the spinner and show the message with an Okay button.
        /// </summary>
        private void client_GetCodingAgentsCompleted(object sender, GetCodingAgentsCompletedEventArgs1 e) {
            ((PostCodingServiceClient)sender).CloseAsync();
            try {
                if (null == e.Error) {
                    if (SyvonixFieldAPIErrors.eNO_ERROR == e.Result.eSyvonixFieldAPIError) {
                        this.MakeRequestsForAgentsHistory(e.Result.AgentIDs.ToList());
                    }
                    else {
                        WaitControl.Stop();
                        WaitControl.Opacity = 0;
                        TxtInfo.Text = Res.ErrorGetCodingAgents + System.Environment.NewLine + ((App)Application.Current).GetErrorMessage(e.Result.eSyvonixFieldAPIError, e.Result.SyvonixFaultInfo);
                        BtnOkay.Opacity = 1;
                        BtnOkay.Visibility = Visibility.Visible;
                        BtnOkay.Focus();
                        BtnOkay.Click += new RoutedEventHandler(Click_Okay);
                    }
                }
                else {
                    WaitControl.Stop();
                    WaitControl.Opacity = 0;
                    TxtInfo.Text = Res.ErrorGetCodingAgents + System.Environment.NewLine + e.Error.Message;
                    BtnOkay.Opacity = 1;
                    BtnOkay.Visibility = Visibility.Visible;
                    BtnOkay.Focus();
                    BtnOkay.Click += new RoutedEventHandler(Click_Okay);
                }
            }
            catch (Exception ex) {
                WaitControl.Stop();
                WaitControl.Opacity = 0;
                TxtInfo.Text = Res.WaitErrorHistorySessionsViewPage + System.Environment.NewLine + ex.Message;
                BtnOkay.Opacity = 1;
                BtnOkay.Visibility = Visibility.Visible;
                BtnOkay.Focus();
                BtnOkay.Click += new RoutedEventHandler(Click_Okay);
            }
        }

        /// <summary>
        /// The counter is set before the worker starts and before any request goes out, so the
        /// monitor cannot see zero early. With an empty list, no request is sent and the worker
        /// finishes on its first check. All requests share one client and carry the same info
        /// object as their user state.
        /// </summary>
        private void MakeRequestsForAgentsHistory(List<long> agentIDs) {
            _CodingSessionsCount = agentIDs.Count;

            GetSessionsInfo info = new GetSessionsInfo(_CurrentProject.ProjectID);
            _CodingSessionsMonitor.RunWorkerAsync(info);

            PostCodingServiceClient client = ServiceProxyFactory.CreateCodingServiceClient();
            client.GetCodingSessionsCompleted += client_GetCodingSessionsCompleted;

            // Both ends are taken from the local clock and converted to UTC. For example, run at
            // local noon on day D, the window runs from noon on day D minus 180 to noon on day D,
            // expressed in UTC.
            DateTime start = (DateTime.Now - TimeSpan.FromDays(HistorySessionsView._SessionHistoryLength)).ToUniversalTime();
            DateTime end = DateTime.Now.ToUniversalTime();

            foreach (long agentID in agentIDs) {
                client.GetCodingSessionsAsync(ServiceClassFactory.CreateGetCodingSessionsMsgIn(CodingSettings.Current.Identifier, agentID, CodingSettings.Current.CurrentProjectID, start, end), info);
            }
        }

        /// <summary>
        /// Handles one agent's response. An empty XML payload counts as success and adds nothing. A
        /// service error, parse failure, transport error or exception marks the shared info as
        /// failed and adds one message, so a single failing agent fails the whole load.
        /// </summary>
        private void client_GetCodingSessionsCompleted(object sender, GetCodingSessionsCompletedEventArgs1 e) {
            try {
                GetSessionsInfo info = e.UserState as GetSessionsInfo;
                ManualResetEvent finished = new ManualResetEvent(false);
                if (null == e.Error) {
                    if (SyvonixFieldAPIErrors.eNO_ERROR != e.Result.eSyvonixFieldAPIError) {
                        lock (_LockCodingSessions) {
                            info.Success = false;
                            info.Errors.Add(((App)Application.Current).GetErrorMessage(e.Result.eSyvonixFieldAPIError, e.Result.SyvonixFaultInfo));
                        }
                    }
                    else if (!string.IsNullOrEmpty(e.Result.XML)) {
                        XMLToObjectWorkerTaskInfo<Session> taskInfo = new XMLToObjectWorkerTaskInfo<Session>();
                        taskInfo.XML = e.Result.XML;
                        taskInfo.Handle = finished;
                        // Clears any text already held in ErrorInfo before parsing, so only this
                        // parse's messages remain.
                        taskInfo.ErrorInfo.Remove(0, taskInfo.ErrorInfo.Length);
                        ProjectXMLConverter.ParseSessions(taskInfo);

                        if (taskInfo.Success) {
                            lock (_LockCodingSessions) {
                                // Takes a copy of the parsed list, so info.Sessions holds its own
                                // range of the values.
                                info.Sessions.AddRange(taskInfo.Values.GetRange(0, taskInfo.Values.Count));
                            }
                        }
                        else {
                            lock (_LockCodingSessions) {
                                info.Success = false;
                                info.Errors.Add(Res.ErrorParseSessionsXMLMsg);
                            }
                        }
                    }
                }
                else {
                    lock (_LockCodingSessions) {
                        info.Success = false;
                        info.Errors.Add(e.Error.Message);
                    }
                }
            }
            catch (Exception ex) {
                lock (_LockCodingSessions) {
                    // The info is read again here because the exception may have occurred before
                    // the earlier assignment.
                    GetSessionsInfo info = e.UserState as GetSessionsInfo;
                    info.Success = false;
                    info.Errors.Add(ex.Message);
                }
            }
            finally {
                // The decrement sits in finally so every response counts down, even one that
                // failed or threw. If one were skipped, the monitor would wait forever. The last
                // response closes the client that sent them all.
                if (0 == Interlocked.Decrement(ref _CodingSessionsCount))
                    ((PostCodingServiceClient)sender).CloseAsync();
            }
        }

        /// <summary>
        /// Checks the counter every 100 ms and passes the shared info through as the result, so
        /// RunWorkerCompleted receives the object every response wrote to.
        /// </summary>
        private void _CodingSessionsMonitor_DoWork(object sender, DoWorkEventArgs e) {
            while (true) {
                if (0 == _CodingSessionsCount)
                    break;

                Thread.Sleep(100);
            }
            e.Result = e.Argument;
        }

        private void _CodingSessionsMonitor_ProgressChanged(object sender, ProgressChangedEventArgs e) {
        }

        /// <summary>
        /// Merges the fetched sessions into the project state and binds the grid, or shows a
        /// message. The grid lists every session the project state holds, not only the fetched
        /// ones. When a failure was recorded, each error appears on its own line, so errors A and B
        /// display as A, newline, B.
        /// </summary>
        private void _CodingSessionsMonitor_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            GetSessionsInfo info = e.Result as GetSessionsInfo;
            if (info.Success) {
                if (info.Sessions.Any()) {
                    ProjectStateInfo projectInfo = ((App)Application.Current).GetProjectStateInfo(_CurrentProject.ProjectID);
                    // Adds only sessions whose SessionID is not already present. If the project
                    // already holds sessions 1 and 2 and the response returned 2 and 3, only
                    // session 3 is added.
                    projectInfo.Sessions.AddRange(
                        info.Sessions
                            .Where(λ => !projectInfo.Sessions.Any(λ2 => λ2.SessionID == λ.SessionID))
                    );

                    List<SessionVM> sessionVM = projectInfo.Sessions.Cast<Session>().Select(session => new SessionVM(session)).ToList();
                    // Newest sessions come first. A fresh PagedCollectionView starts with no
                    // grouping, which is why SetGrouping is called next.
                    this.CodingHistorySessionsDataGrid.ItemsSource = new PagedCollectionView(sessionVM.OrderByDescending(session => session.StartDate));

                    this.SetGrouping();

                    // Removing the handler before adding it keeps a single Completed subscription
                    // across repeated loads.
                    this.WaitGridFadeOut.Completed -= new System.EventHandler(this.WaitGridFadeOut_Completed);
                    this.WaitGridFadeOut.Completed += new System.EventHandler(this.WaitGridFadeOut_Completed);
                    this.WaitGridFadeOut.Begin();
                }
                else {
                    WaitControl.Visibility = Visibility.Collapsed;
                    WaitControl.Opacity = 0;
                    TxtInfo.Text = Res.NoCodingSessionsMsg;
                    BtnOkay.Opacity = 1;
                    BtnOkay.Visibility = Visibility.Visible;
                    BtnOkay.Focus();
                    BtnOkay.Click += new RoutedEventHandler(Click_Okay);
                }
            }
            else {
                StringBuilder builder = new StringBuilder();
                foreach (string error in info.Errors) {
                    if (0 < builder.Length)
                        builder.Append(System.Environment.NewLine);
                    builder.Append(error);
                }

                WaitControl.Visibility = Visibility.Collapsed;
                WaitControl.Opacity = 0;
                TxtInfo.Text = builder.ToString();
                BtnOkay.Opacity = 1;
                BtnOkay.Visibility = Visibility.Visible;
                BtnOkay.Focus();
                BtnOkay.Click += new RoutedEventHandler(Click_Okay);
            }
        }

        /// <summary>
        /// IsChecked is a nullable bool, so an indeterminate checkbox counts as unchecked and
        /// removes the grouping.
        /// </summary>
        private void SetGrouping() {
            if (true == this.ChkGroupSessionsByDate.IsChecked) {
                this.AddGrouping("StartDate", new DateTimeToGroupConverter());
            }
            else {
                this.RemoveGrouping("StartDate");
            }
        }

        /// <summary>
        /// This overload adds a group description without checking whether one already exists for
        /// the property.
        /// </summary>
        protected void AddGrouping(string propertyName) {
            PagedCollectionView pcv = this.CodingHistorySessionsDataGrid.ItemsSource as PagedCollectionView;

            if (pcv != null) {
                pcv.GroupDescriptions.Add(new PropertyGroupDescription(propertyName));
            }
        }

        /// <summary>
        /// Adds a converter-based group only when no description for the property exists yet, so
        /// repeated checkbox clicks do not stack groups.
        /// </summary>
        protected void AddGrouping(string propertyName, IValueConverter converter) {
            PagedCollectionView pcv = this.CodingHistorySessionsDataGrid.ItemsSource as PagedCollectionView;

            if (pcv != null && null == pcv.GroupDescriptions.FirstOrDefault(x => {
                return (x as PropertyGroupDescription).PropertyName == propertyName;
            })) {
                pcv.GroupDescriptions.Add(new PropertyGroupDescription(propertyName, converter));
            }
        }

        /// <summary>
        /// Removes the first group description found for the property. If the grid is unbound or no
        /// such group exists, nothing happens.
        /// </summary>
        protected void RemoveGrouping(string propertyName) {
            PagedCollectionView pcv = this.CodingHistorySessionsDataGrid.ItemsSource as PagedCollectionView;

            if (pcv != null) {
                PropertyGroupDescription groupDescription = pcv.GroupDescriptions.FirstOrDefault(x => {
                    return (x as PropertyGroupDescription).PropertyName == propertyName;
                }) as PropertyGroupDescription;

                if (groupDescription != null) {
                    pcv.GroupDescriptions.Remove(groupDescription);
                }
            }
        }

        /// <summary>
        /// Lets the coding view prepare for the return before the fade transition from this view to
        /// it starts.
        /// </summary>
        private void SwitchToCodingView() {
            CodingView codingView = ((App)Application.Current).GetPage(App.eViews.eCodingView) as CodingView;
            codingView.PreSwitchFromCodingHistoryView();

            NavigationHelper.Navigate(new FadeTransition(GlobalConstants.FADE_TRANSITION_TIME), (int)App.eViews.eCodingView, (int)App.eViews.eHistorySessionsView);
        }

        /// <summary>
        /// The project ID travels as the request's user state, so the response can be matched
        /// against the project that is current when it arrives.
        /// </summary>
        private void GetCommandsForSelectedSessions() {
            IEnumerable<long> sessionIDs = this.CodingHistorySessionsDataGrid.SelectedItems.Cast<ISession>().Select(λ => λ.SessionID);

            PostCodingServiceClient client = ServiceProxyFactory.CreateCodingServiceClient();
            client.GetCodingCommandsFromSessionsCompleted += client_GetCodingCommandsFromSessionsCompleted;
            client.GetCodingCommandsFromSessionsAsync(ServiceClassFactory.CreateGetCodingCommandsFromSessionsMsgIn(CodingSettings.Current.Identifier, sessionIDs.ToObservableCollection()), _CurrentProject.ProjectID);
        }

        /// <summary>
        /// Runs only when the response belongs to the still-current project, and shows nothing
        /// otherwise. On success it attaches new commands to their sessions, records them in the
        /// project state, leaves this view, and requests the affected interviews. The finally block
        /// closes the client on every path, including a project mismatch and the early return on a
        /// parse failure.
        /// </summary>
        private void client_GetCodingCommandsFromSessionsCompleted(object sender, GetCodingCommandsFromSessionsCompletedEventArgs1 e) {
            try {
                ManualResetEvent finished = new ManualResetEvent(false);
                if ((long)e.UserState == _CurrentProject.ProjectID) {
                    if (null == e.Error) {
                        if (SyvonixFieldAPIErrors.eNO_ERROR == e.Result.eSyvonixFieldAPIError) {
                            XMLToObjectWorkerTaskInfo<Command> taskInfo = new XMLToObjectWorkerTaskInfo<Command>();
                            taskInfo.XML = e.Result.XML;
                            taskInfo.Handle = finished;
                            taskInfo._project = _CurrentProject;
                            taskInfo.ErrorInfo.Remove(0, taskInfo.ErrorInfo.Length);
                            ProjectXMLConverter.ParseCommands(taskInfo);
                            if (!taskInfo.Success) {
                                WaitControl.Opacity = 0;
                                BtnOkay.Opacity = 1;
                                BtnOkay.Visibility = Visibility.Visible;
                                BtnOkay.Click += new RoutedEventHandler(Click_Okay);
                                TxtInfo.Text = Res.ErrorParsingCodingCommands;
                                return;
                            }

                            ProjectStateInfo projectInfo = ((App)Application.Current).GetProjectStateInfo(_CurrentProject.ProjectID);

                            // Now that the Commands have been retrieved add them to the proper sessions in the project's session list.
                            List<Command> allNewCommands = new List<Command>();
                            // For each project session, a command counts only if it matches that
                            // session, the project as coding group, the project's survey, and
                            // either its source or its target question.
                            for (int index = 0; index != projectInfo.Sessions.Count; ++index) {
                                Session session = projectInfo.Sessions[index];
                                var commands = taskInfo.Values.Where(λ => λ.SessionID == session.SessionID
                                    && λ.CodingGroupID == _CurrentProject.ProjectID
                                    && λ.SurveyID == _CurrentProject.SurveyID
                                    && (λ.QuestionID == _CurrentProject.SourceQuestionID || λ.QuestionID == _CurrentProject.TargetQuestionID)).ToList();

                                // Commands are added only when more match than the session already
                                // holds, and then duplicates are skipped by OperationID. For
                                // example, with 3 existing commands and 5 matching ones of which 3
                                // share OperationIDs, 2 are added. With 3 or fewer matches, none
                                // are added.
                                if (session.Commands.Count < commands.Count()) {
                                    List<Command> commandsToAdd = commands.Where(command => !session.Commands.Any(existingCommand => existingCommand.OperationID == command.OperationID)).ToList();
                                    session.Commands.AddRange(commandsToAdd);
                                    foreach (Command command in commandsToAdd)
                                        command.Session = session;
                                    allNewCommands.AddRange(commandsToAdd);
                                }
                            }
                            projectInfo.Commands.AddRange(allNewCommands);

                            // Produces each interview ID of the new commands once, in ascending
                            // order, for the interview request below.
                            var interviews = allNewCommands.Where(command => command.CodingGroupID == _CurrentProject.ProjectID).OrderBy(command => command.InterviewID).Select(command => command.InterviewID).Distinct().ToList();

                            // Fades out the overlay and navigates back first. The interview
                            // request for the new commands is issued afterwards.
                            WaitGridFadeOut.Begin();
                            this.SwitchToCodingView();
                            ((App)Application.Current).GetInterviews(_CurrentProject.ProjectID, interviews);

                        }
                        else {
                            WaitControl.Opacity = 0;
                            BtnOkay.Opacity = 1;
                            BtnOkay.Visibility = Visibility.Visible;
                            BtnOkay.Click += new RoutedEventHandler(Click_Okay);
                            TxtInfo.Text = Res.ErrorGetCodingCommands + System.Environment.NewLine + ((App)Application.Current).GetErrorMessage(e.Result.eSyvonixFieldAPIError, e.Result.SyvonixFaultInfo);
                            finished.Set();
                        }
                    }
                    else {
                        WaitControl.Opacity = 0;
                        BtnOkay.Opacity = 1;
                        BtnOkay.Visibility = Visibility.Visible;
                        BtnOkay.Click += new RoutedEventHandler(Click_Okay);
                        TxtInfo.Text = Res.ErrorGetCodingCommands + System.Environment.NewLine + e.Error.Message;
                        finished.Set();
                    }
                }
            }
            catch (Exception ex) {
                WaitControl.Opacity = 0;
                BtnOkay.Opacity = 1;
                BtnOkay.Visibility = Visibility.Visible;
                BtnOkay.Click += new RoutedEventHandler(Click_Okay);
                // This path shows the exception's full text, while the other error paths show only
                // a message.
                TxtInfo.Text = Res.ErrorGetCodingCommands + System.Environment.NewLine + ex.ToString();
            }
            finally {
                PostCodingServiceClient client = (sender as PostCodingServiceClient);
                if (null != client) {
                    client.CloseAsync();
                }
            }
        }
        #endregion
    }
}
