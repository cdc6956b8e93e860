#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace CodingClient {

    public class CommandHistoryView : System.Windows.Controls.UserControl, FlawlessCode.Navigation.ITransition {

        protected int nSource;
        protected System.Collections.ObjectModel.ObservableCollection<CommandUnit> allCommandUnits = new System.Collections.ObjectModel.ObservableCollection<CommandUnit>();
        protected System.Windows.Data.PagedCollectionView allCommandUnitsPagedView;

        internal System.Windows.Controls.Grid LayoutRoot;

        internal System.Windows.Controls.Button BtnLogout;

        internal System.Windows.Controls.Button BtnSwitchToCodingView;

        internal System.Windows.Controls.Button BtnUndo;

        internal System.Windows.Controls.Button BtnRedo;

        internal System.Windows.Controls.DataGrid CommandHistoryGrid;

        internal System.Windows.Controls.CheckBox ChkGroupBySession;

        internal System.Windows.Controls.CheckBox ChkGroupByCodingAgent;

        internal System.Windows.Controls.CheckBox ChkGroupByInterview;

        internal System.Windows.Controls.CheckBox ChkGroupByOpenAnswer;

        internal System.Windows.Controls.Button BtnRevertCommand;

        internal System.Windows.Controls.Button BtnReapplyCommand;

        private bool _contentLoaded;

        public CommandHistoryView()
        {
            this.InitializeComponent();
            (Application.Current as App).CommandMgr.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(CommandMgr_PropertyChanged);
        }

        public void Activate()
        {
            CommandHistoryGrid.Focus();
        }

        void CommandMgr_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "PendingSaveCount":
                case "UndoCount":
                case "RedoCount":
                case "UnsavedCount":
                    CheckEnableUndoRedo();
                    break;
                default:
                    break;
            }
        }

        protected void CheckEnableUndoRedo()
        {
            BtnUndo.IsEnabled = 0 < (Application.Current as App).CommandMgr.UndoCount(CodingSettings.Current.CurrentProjectID);
            BtnRedo.IsEnabled = 0 < (Application.Current as App).CommandMgr.RedoCount(CodingSettings.Current.CurrentProjectID);
        }

        public void ProcessProjectWork(System.Threading.ManualResetEvent finished)
        {
            (Application.Current as App).GetProject(CodingSettings.Current.CurrentProjectID);
            ProjectStateInfo projectStateInfo = (Application.Current as App).GetProjectStateInfo(CodingSettings.Current.CurrentProjectID);
            projectStateInfo.GetLock(200);
            try
            {
                GetCommandUnits();
                CommandHistoryGrid.ItemsSource = allCommandUnitsPagedView;
            }
            catch (Exception)
            {
            }
            finally
            {
                projectStateInfo.YieldLock();
                finished.Set();
            }
        }

        protected void GetCommandUnits()
        {
            allCommandUnits.Clear();
            Project project = (Application.Current as App).GetProject(CodingSettings.Current.CurrentProjectID);
            IEnumerable<Command> commands = (Application.Current as App).GetProjectStateInfo(CodingSettings.Current.CurrentProjectID).Commands;
            int count = commands.Count() / StaticUtilities.GetCoreCount();
            System.Threading.ManualResetEvent[] doneEventArray = new System.Threading.ManualResetEvent[StaticUtilities.GetCoreCount()];
            GetCommandUnitsThreadInfo[] infoArray = new GetCommandUnitsThreadInfo[StaticUtilities.GetCoreCount()];

            for (int i = 0; i < StaticUtilities.GetCoreCount(); i++)
            {
                IEnumerable<Command> subset = i < StaticUtilities.GetCoreCount() - 1 ? commands.Take(count) : commands;
                doneEventArray[i] = new System.Threading.ManualResetEvent(false);
                GetCommandUnitsThreadInfo info = new GetCommandUnitsThreadInfo(project, subset, doneEventArray[i]);
                infoArray[i] = info;
                new System.Threading.Thread(ThreadGetCommandUnits).Start(info);
                commands = commands.Skip(subset.Count());
            }

            // Process the commands in parallel
            System.Threading.WaitHandle.WaitAll(doneEventArray);

            // Compile the command units together sequentially
            foreach (GetCommandUnitsThreadInfo info in infoArray)
            {
                allCommandUnits = allCommandUnits
                    .Concat<CommandUnit>(info.CommandUnits)
                    .ToObservableCollection<CommandUnit>();
            }

            allCommandUnitsPagedView = new System.Windows.Data.PagedCollectionView(allCommandUnits);
        }

		protected class GetCommandUnitsThreadInfo
        {
            public GetCommandUnitsThreadInfo()
            {
                this.Project = null;
                this.Commands = null;
                this.CommandUnits = new System.Collections.ObjectModel.ObservableCollection<CommandUnit>();
                this.FinishedEvent = null;
            }

            public GetCommandUnitsThreadInfo(Project project, IEnumerable<Command> commands, System.Threading.ManualResetEvent finishedEvent)
            {
                this.Project = project;
                this.Commands = commands;
                this.CommandUnits = new System.Collections.ObjectModel.ObservableCollection<CommandUnit>();
                this.FinishedEvent = finishedEvent;
                this.FinishedEvent.Reset();
            }

            public Project Project;
            public IEnumerable<Command> Commands;
            public System.Threading.ManualResetEvent FinishedEvent;
            public System.Collections.ObjectModel.ObservableCollection<CommandUnit> CommandUnits;
        }

        public static void ThreadGetCommandUnits(object info)
        {
            GetCommandUnitsThreadInfo threadInfo = info as GetCommandUnitsThreadInfo;

            if (threadInfo == null)
            {
                throw new ArgumentNullException();
            }

            // Package up the Command and create CommandUnits
            foreach (Command command in threadInfo.Commands)
            {
                Answer openAnswer = null;
                Answer closedAnswer = null;

                Interview interview;
                if (threadInfo.Project.Interviews.TryGetValue(command.InterviewID, out interview))
                {
                    openAnswer = interview.Answers.FirstOrDefault(λ => λ.QuestionID == threadInfo.Project.SourceQuestionID && StaticUtilities.CompareLists(command.Keys, λ.Keys));
                    closedAnswer = interview.Answers.FirstOrDefault(λ => λ.QuestionID == threadInfo.Project.TargetQuestionID && StaticUtilities.CompareLists(command.Keys, λ.Keys));
                    if (closedAnswer == null)
                    {
                        closedAnswer = new Answer();
                        closedAnswer.Interview = interview;
                        closedAnswer.Keys.AddRange(command.Keys);
                        closedAnswer.QuestionID = threadInfo.Project.TargetQuestionID;
                        closedAnswer.Question = threadInfo.Project.TargetQuestion;
                    }
                }

                threadInfo.CommandUnits.Add(new CommandUnit(command, openAnswer, closedAnswer));
            }

            threadInfo.FinishedEvent.Set();
        }

        private void Click_BtnSwitchToCodingView(object sender, RoutedEventArgs e)
        {
            ((App.Current as App).GetPage(App.eViews.eCodingView) as CodingView).PreSwitchFromCodingHistoryView();
            FlawlessCode.Navigation.NavigationHelper.Navigate(
                new FlawlessCode.Navigation.Transitions.FadeTransition(GlobalConstants.FADE_TRANSITION_TIME),
                (int)App.eViews.eCodingView,
                (int)App.eViews.eCommandHistoryView);
        }

        private void Click_Undo(object sender, RoutedEventArgs e)
        {
            Undo();
        }

        private void Click_Redo(object sender, RoutedEventArgs e)
        {
            Redo();
        }

        protected void RestoreState(MementoBase memento, bool fromUndo)
        {
            if (memento.GetType() == typeof(MetaRevertCommandsMemento))
            {
                MetaRevertCommandsMemento actualMemento = memento as MetaRevertCommandsMemento;
                (Application.Current as App).GetProjectStateInfo(CodingSettings.Current.CurrentProjectID);
            }
        }

        protected void Undo()
        {
            if (0 < (Application.Current as App).CommandMgr.UndoCount(CodingSettings.Current.CurrentProjectID))
            {
                MementoBase memento = null;
                if ((Application.Current as App).CommandMgr.Undo(CodingSettings.Current.CurrentProjectID, ref memento))
                {
                    RestoreState(memento, true);
                }
            }
        }

        protected void Redo()
        {
            if (0 < (Application.Current as App).CommandMgr.RedoCount(CodingSettings.Current.CurrentProjectID))
            {
                MementoBase memento = null;
                if ((Application.Current as App).CommandMgr.Redo(CodingSettings.Current.CurrentProjectID, ref memento))
                {
                    RestoreState(memento, false);
                }
            }
        }

        private void Click_ChkGroupBySession(object sender, RoutedEventArgs e)
        {
            var chkBox = sender as CheckBox;
            if (true == chkBox.IsChecked)
            {
                AddGrouping("Command.SessionID");
            }
            else
            {
                RemoveGrouping("Command.SessionID");
            }
        }

        private void Click_ChkGroupByCodingAgent(object sender, RoutedEventArgs e)
        {
            var chkBox = sender as CheckBox;
            if (true == chkBox.IsChecked)
            {
                AddGrouping("Command.Session.Agent.Name");
            }
            else
            {
                RemoveGrouping("Command.Session.Agent.Name");
            }
        }

        private void Click_ChkGroupByInterview(object sender, RoutedEventArgs e)
        {
            var chkBox = sender as CheckBox;
            if (true == chkBox.IsChecked)
            {
                AddGrouping("Command.InterviewID");
            }
            else
            {
                RemoveGrouping("Command.InterviewID");
            }
        }

        private void Click_ChkGroupByOpenAnswer(object sender, RoutedEventArgs e)
        {
            var chkBox = sender as CheckBox;
            if (true == chkBox.IsChecked)
            {
                AddGrouping("OpenAnswer.First");
            }
            else
            {
                RemoveGrouping("OpenAnswer.First");
            }
        }

        protected void RemoveGrouping(string propertyName)
        {
            System.Windows.Data.PagedCollectionView pagedView = this.CommandHistoryGrid.ItemsSource as System.Windows.Data.PagedCollectionView;
            System.Windows.Data.PropertyGroupDescription propertyGrouping = pagedView.GroupDescriptions.FirstOrDefault(x => ((System.Windows.Data.PropertyGroupDescription)x).PropertyName == propertyName) as System.Windows.Data.PropertyGroupDescription;
            if (propertyGrouping != null)
            {
                pagedView.GroupDescriptions.Remove(propertyGrouping);
            }
        }

        protected void AddGrouping(string propertyName)
        {
            System.Windows.Data.PagedCollectionView pagedView = this.CommandHistoryGrid.ItemsSource as System.Windows.Data.PagedCollectionView;
            pagedView.GroupDescriptions.Add(new System.Windows.Data.PropertyGroupDescription(propertyName));
        }

        protected void AddGrouping(string propertyName, System.Windows.Data.IValueConverter converter)
        {
            System.Windows.Data.PagedCollectionView pagedView = this.CommandHistoryGrid.ItemsSource as System.Windows.Data.PagedCollectionView;
            pagedView.GroupDescriptions.Add(new System.Windows.Data.PropertyGroupDescription(propertyName, converter));
        }

		private void Click_BtnRevertCommand(object sender, RoutedEventArgs e)
        {
            Project project = (Application.Current as App).GetProject(CodingSettings.Current.CurrentProjectID);
            ProjectStateInfo projectState = (Application.Current as App).GetProjectStateInfo(project.ProjectID);
            System.Collections.Generic.List<Answer> beforeList = new System.Collections.Generic.List<Answer>();
            System.Collections.Generic.List<Answer> afterList = new System.Collections.Generic.List<Answer>();

            MetaRevertCommands metaCommand = new MetaRevertCommands(project.ProjectID, project.SurveyID);

            foreach (CommandUnit selectedItem in this.CommandHistoryGrid.SelectedItems)
            {
                Interview interview = project.Interviews[selectedItem.Command.InterviewID];
                switch(selectedItem.Command.DataType)
                {
                    case DataType.QT_CLOSED:
                        {
                            Answer targetAnswer = interview.Answers.FirstOrDefault(λ => λ.QuestionID == project.TargetQuestionID && StaticUtilities.CompareLists(selectedItem.Command.Keys, λ.Keys));
                            if (targetAnswer == null)
                            {
                                targetAnswer = new Answer();
                                targetAnswer.Interview = interview;
                                targetAnswer.Keys = selectedItem.Command.Keys;
                                targetAnswer.QuestionID = project.TargetQuestionID;
                                targetAnswer.Question = project.TargetQuestion;
                                interview.AddAnswer(targetAnswer);
                            }

                            beforeList.Add(targetAnswer.Clone());
                            afterList.Add(targetAnswer);

                            MultipleCodeCommand cmd = new MultipleCodeCommand(
                                                                                project.ProjectID
                                                                                , project.SurveyID
                                                                                , interview
                                                                                , selectedItem.Command.QuestionID
                                                                                , new OpenAnswer(selectedItem.OpenAnswer)
                                                                                , selectedItem.Command.DataBefore.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList<string>());
                            metaCommand.AddCommand(cmd);
                        }
                        break;
                    case DataType.QT_OPEN:
                        {
                            ChangeOpenAnswerCommand cmd = new ChangeOpenAnswerCommand(
                                                                                        project.ProjectID
                                                                                        , project.SurveyID
                                                                                        , interview
                                                                                        , selectedItem.OpenAnswer
                                                                                        , selectedItem.Command.DataBefore);
                            metaCommand.AddCommand(cmd);
                        }
                        break;
                    case DataType.QT_NUMERIC:
                        throw new Exception("Reverting command of unexpected numeric type");
                    case DataType.QT_DATE:
                        throw new Exception("Reverting command of unexpected date type");
                    default:
                        throw new Exception("Reverting command of unknown type");
                }
            }

            if( 0 < metaCommand.Commands.Count
                && (Application.Current as App).CommandMgr.Execute(metaCommand, new MetaCodeInterviewsMemento(beforeList, afterList), true))
            {
                projectState.RemapTargetModalitiesSelectedProperty(afterList);
                projectState.RemapTargetModalitiesIsResponseSelectableProperty(afterList);
            }
        }

		private void Click_BtnReapplyCommand(object sender, RoutedEventArgs e)
        {
            Project project = (Application.Current as App).GetProject(CodingSettings.Current.CurrentProjectID);
            ProjectStateInfo projectState = (Application.Current as App).GetProjectStateInfo(project.ProjectID);
            System.Collections.Generic.List<Answer> beforeList = new System.Collections.Generic.List<Answer>();
            System.Collections.Generic.List<Answer> afterList = new System.Collections.Generic.List<Answer>();

            MetaReapplyCommands metaCommand = new MetaReapplyCommands(project.ProjectID, project.SurveyID);

            foreach (CommandUnit selectedItem in this.CommandHistoryGrid.SelectedItems)
            {
                Interview interview = project.Interviews[selectedItem.Command.InterviewID];
                switch(selectedItem.Command.DataType)
                {
                    case DataType.QT_CLOSED:
                        {
                            Answer targetAnswer = interview.Answers.FirstOrDefault(λ => λ.QuestionID == project.TargetQuestionID && StaticUtilities.CompareLists(selectedItem.Command.Keys, λ.Keys));
                            if (targetAnswer == null)
                            {
                                targetAnswer = new Answer();
                                targetAnswer.Interview = interview;
                                targetAnswer.Keys = selectedItem.Command.Keys;
                                targetAnswer.QuestionID = project.TargetQuestionID;
                                targetAnswer.Question = project.TargetQuestion;
                                interview.AddAnswer(targetAnswer);
                            }

                            beforeList.Add(targetAnswer.Clone());
                            afterList.Add(targetAnswer);

                            MultipleCodeCommand cmd = new MultipleCodeCommand(
                                                                                project.ProjectID
                                                                                , project.SurveyID
                                                                                , interview
                                                                                , selectedItem.Command.QuestionID
                                                                                , new OpenAnswer(selectedItem.OpenAnswer)
                                                                                , selectedItem.Command.Data.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList<string>());
                            metaCommand.AddCommand(cmd);
                        }
                        break;
                    case DataType.QT_OPEN:
                        {
                            ChangeOpenAnswerCommand cmd = new ChangeOpenAnswerCommand(
                                                                                        project.ProjectID
                                                                                        , project.SurveyID
                                                                                        , interview
                                                                                        , selectedItem.OpenAnswer
                                                                                        , selectedItem.Command.Data);
                            metaCommand.AddCommand(cmd);
                        }
                        break;
                    case DataType.QT_NUMERIC:
                        throw new Exception("Reapplying command of unexpected numeric type");
                    case DataType.QT_DATE:
                        throw new Exception("Reapplying command of unexpected date type");
                    default:
                        throw new Exception("Reapplying command of unknown type");
                }
            }

            if( 0 < metaCommand.Commands.Count
                && (Application.Current as App).CommandMgr.Execute(metaCommand, new MetaCodeInterviewsMemento(beforeList, afterList), true))
            {
                projectState.RemapTargetModalitiesSelectedProperty(afterList);
                projectState.RemapTargetModalitiesIsResponseSelectableProperty(afterList);
            }
        }

		private void Click_BtnLogout(object sender, RoutedEventArgs e)
		{
            (Application.Current as App).DoLogout(App.eViews.eCommandHistoryView);
		}

        /// <summary>
        /// InitializeComponent
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            global::System.Windows.Application.LoadComponent(this, new System.Uri("/CodingClient;component/Pages/CommandHistoryView.xaml", System.UriKind.Relative));
            this.LayoutRoot = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
            this.BtnLogout = ((System.Windows.Controls.Button)(this.FindName("BtnLogout")));
            this.BtnSwitchToCodingView = ((System.Windows.Controls.Button)(this.FindName("BtnSwitchToCodingView")));
            this.BtnUndo = ((System.Windows.Controls.Button)(this.FindName("BtnUndo")));
            this.BtnRedo = ((System.Windows.Controls.Button)(this.FindName("BtnRedo")));
            this.CommandHistoryGrid = ((System.Windows.Controls.DataGrid)(this.FindName("CommandHistoryGrid")));
            this.ChkGroupBySession = ((System.Windows.Controls.CheckBox)(this.FindName("ChkGroupBySession")));
            this.ChkGroupByCodingAgent = ((System.Windows.Controls.CheckBox)(this.FindName("ChkGroupByCodingAgent")));
            this.ChkGroupByInterview = ((System.Windows.Controls.CheckBox)(this.FindName("ChkGroupByInterview")));
            this.ChkGroupByOpenAnswer = ((System.Windows.Controls.CheckBox)(this.FindName("ChkGroupByOpenAnswer")));
            this.BtnRevertCommand = ((System.Windows.Controls.Button)(this.FindName("BtnRevertCommand")));
            this.BtnReapplyCommand = ((System.Windows.Controls.Button)(this.FindName("BtnReapplyCommand")));
        }
    }
}

#pragma warning restore 1591
