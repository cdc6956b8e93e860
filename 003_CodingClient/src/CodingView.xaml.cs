using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using CodingClient.Resources;
using FlawlessCode.Navigation;
using FlawlessCode.Navigation.Transitions;

namespace CodingClient
{
    /// <summary>
    /// Codes the open answers of the current project one at a time: the answer shown (its
    /// AnswerControl, where its text can be edited), the context of its interview (a
    /// ContextControl per context question) and the target question's categories, which a click
    /// sets or clears through App. The other views are reached from here and return here.
    /// </summary>
    /// <remarks>
    /// The answers are the project state's OpenAnswers, one per answer to the source question, in
    /// the order of the project's interviews. The one shown has IsCurrentItem set; its position in
    /// OpenAnswers is the CurrentAnswersIndex of a CodeMemento.
    /// </remarks>
    public partial class CodingView : UserControl, ITransition
    {
        protected Project m_CurrentProject;
        protected ProjectStateInfo m_CurrentProjectInfo;
        protected int m_CurrentAnswerIndex = -1;
        /// <summary>
        /// The project's interview count when the answers were listed; interviews loaded since make
        /// Activate list them again.
        /// </summary>
        protected int m_ListedInterviewCount = -1;
        protected ManualResetEvent m_FinishedViewDisplay = new ManualResetEvent(false);
        protected AnswerToShortCaptionsConverter m_ShortCaptionsConverter = new AnswerToShortCaptionsConverter();
        protected AnswerToDateTimeConverter m_DateTimeConverter = new AnswerToDateTimeConverter();

        #region Construction, View Handling
        public CodingView()
        {
            InitializeComponent();

            ((App)Application.Current).CommandMgr.PropertyChanged += new PropertyChangedEventHandler(CommandMgr_PropertyChanged);
        }

        /// <summary>
        /// Shows the current project: App navigates here once a project is open, and the other
        /// views return here.
        /// </summary>
        public void Activate()
        {
            Project project = ((App)Application.Current).GetProject(CodingSettings.Current.CurrentProjectID);
            if (null != project && (project != m_CurrentProject || project.Interviews.Count != m_ListedInterviewCount))
            {
                ShowProject(project);
            }
            CodesListBox.Focus();
        }

        /// <summary>
        /// The grid coded the answers it selected and remapped the categories to them; they are
        /// remapped to the answer shown.
        /// </summary>
        public void PreSwitchFromGridCodingView()
        {
            RefreshAnswers();
        }

        /// <summary>
        /// The categories may have been added, deleted, moved or renamed, and the language changed:
        /// the project is shown again with its categories selectable instead of editable, and the
        /// saving that the code frame suspended resumes.
        /// </summary>
        public void PreSwitchFromCodeFrameView()
        {
            m_CurrentProjectInfo.RemapTargetModalitiesIsEditableProperty(false);
            ShowProject(m_CurrentProject);

            ((App)Application.Current).ResumeSavingForProject(CodingSettings.Current.CurrentProjectID);
        }

        /// <summary>
        /// The command history may have reverted or reapplied codes, and the session history may
        /// have brought interviews: the answers are listed again.
        /// </summary>
        public void PreSwitchFromCodingHistoryView()
        {
            ShowProject(((App)Application.Current).GetProject(CodingSettings.Current.CurrentProjectID));
        }
        #endregion

        #region Helper methods - Answers
        /// <summary>
        /// Lists the project's answers and shows the one shown before, or the first.
        /// </summary>
        protected void ShowProject(Project project)
        {
            OpenAnswer previous = CurrentOpenAnswer;

            m_CurrentProject = project;
            m_CurrentProjectInfo = ((App)Application.Current).GetProjectStateInfo(project.ProjectID);
            m_ListedInterviewCount = project.Interviews.Count;

            TxtQuestion.Text = project.SourceQuestion.GetLocalisedLongCaption(project.CurrentLanguageID);
            ContextItems.ItemsSource = null;
            ContextItems.ItemsSource = m_CurrentProjectInfo.ActiveContext;
            CodesListBox.ItemsSource = null;
            CodesListBox.ItemsSource = m_CurrentProjectInfo.TargetModalities;

            m_CurrentProjectInfo.OpenAnswers.Clear();
            foreach (Interview interview in project.Interviews.Values)
            {
                foreach (Answer answer in interview.Answers.Where(a => a.QuestionID == project.SourceQuestionID).ToList())
                {
                    OpenAnswer openAnswer = new OpenAnswer(answer);
                    StaticUtilities.UpdateIsCoded(openAnswer, project);
                    m_CurrentProjectInfo.OpenAnswers.Add(openAnswer);
                }
            }

            int index = null == previous ? -1 : m_CurrentProjectInfo.OpenAnswers.IndexOf(
                m_CurrentProjectInfo.OpenAnswers.FirstOrDefault(a => a.Answer == previous.Answer));
            m_CurrentAnswerIndex = -1;
            ShowAnswer(Math.Max(0, index));
            CheckEnableUndoRedo();
        }

        /// <summary>
        /// After other views changed codes, or the target question changed: each answer's coded
        /// flag, and the categories of the answer shown.
        /// </summary>
        public void RefreshAnswers()
        {
            foreach (OpenAnswer openAnswer in m_CurrentProjectInfo.OpenAnswers)
            {
                StaticUtilities.UpdateIsCoded(openAnswer, m_CurrentProject);
            }
            ShowCodes();
            CheckEnableUndoRedo();
        }

        protected OpenAnswer CurrentOpenAnswer
        {
            get
            {
                return (null == m_CurrentProjectInfo || 0 > m_CurrentAnswerIndex || m_CurrentProjectInfo.OpenAnswers.Count <= m_CurrentAnswerIndex)
                    ? null : m_CurrentProjectInfo.OpenAnswers[m_CurrentAnswerIndex];
            }
        }

        /// <summary>
        /// Makes the answer at index the current item and shows it with its context and codes. An
        /// index outside the list shows no answer.
        /// </summary>
        protected void ShowAnswer(int index)
        {
            for (int i = 0; i < m_CurrentProjectInfo.OpenAnswers.Count; i++)
            {
                if ((i == index) != m_CurrentProjectInfo.OpenAnswers[i].IsCurrentItem)
                {
                    m_CurrentProjectInfo.OpenAnswers[i].IsCurrentItem = (i == index);
                }
            }
            m_CurrentAnswerIndex = index;

            OpenAnswer current = CurrentOpenAnswer;
            if (null == current)
            {
                AnswerHost.Content = null;
                TxtAnswerPosition.Text = Res.NoInterviews;
            }
            else
            {
                // AnswerControl reads its answer from DataContext once, when its template is
                // applied, so each answer gets a control of its own.
                AnswerControl answerControl = new AnswerControl();
                answerControl.DataContext = current;
                answerControl.SetBinding(AnswerControl.IsCodedProperty, new Binding("IsCoded"));
                AnswerHost.Content = answerControl;
                TxtAnswerPosition.Text = string.Format(Res.InterviewIndex, index + 1, m_CurrentProjectInfo.OpenAnswers.Count);
            }

            BtnPreviousAnswer.IsEnabled = 0 < index;
            BtnNextAnswer.IsEnabled = null != current && m_CurrentProjectInfo.OpenAnswers.Count - 1 > index;

            ShowContext(current);
            ShowCodes();
        }

        /// <summary>
        /// Fills each context question's caption and responses for the answer: the context answer
        /// is the one in the same interview, matching the answer's loop keys when the question is
        /// inside a loop, as in the grid.
        /// </summary>
        protected void ShowContext(OpenAnswer current)
        {
            foreach (ActiveContext context in m_CurrentProjectInfo.ActiveContext)
            {
                context.Responses.Clear();
                if (null == current)
                {
                    context.FormattedLongCaption = string.Empty;
                    continue;
                }

                context.FormattedLongCaption = StaticUtilities.EvaluateLongCaptionEx(context.Question, current.Keys);

                Answer contextAnswer = current.Interview.Answers.FirstOrDefault(a =>
                    a.QuestionID == context.Question.QuestionID &&
                    (context.Question.IsInLoopHierarchy() ? StaticUtilities.CompareSubLists(a.Keys, current.Keys) : true));
                if (null == contextAnswer || 0 == contextAnswer.Values.Count)
                {
                    context.Responses.Add(Res.NoContextAnswer);
                }
                else if (QuestionType.Closed == context.Question.QuestionType)
                {
                    context.Responses.Add((string)m_ShortCaptionsConverter.Convert(contextAnswer, typeof(string), null, CultureInfo.CurrentUICulture));
                }
                else if (QuestionType.DateTime == context.Question.QuestionType)
                {
                    context.Responses.Add((string)m_DateTimeConverter.Convert(contextAnswer, typeof(string), null, CultureInfo.CurrentUICulture));
                }
                else
                {
                    foreach (string value in contextAnswer.Values)
                    {
                        context.Responses.Add(value);
                    }
                }
            }
        }

        /// <summary>
        /// Checks the categories the answer shown is coded with, and lets only those be clicked
        /// that its codes and the maximum number of responses allow.
        /// </summary>
        protected void ShowCodes()
        {
            OpenAnswer current = CurrentOpenAnswer;
            m_CurrentProjectInfo.RemapTargetModalitiesSelectedProperty(current);
            m_CurrentProjectInfo.RemapTargetModalitiesIsResponseSelectableProperty(current);
            if (null != current)
            {
                StaticUtilities.UpdateIsCoded(current, m_CurrentProject);
            }
        }
        #endregion

        #region Helper methods - Undo / Redo
        protected void CheckEnableUndoRedo()
        {
            BtnUndo.IsEnabled = 0 < ((App)Application.Current).CommandMgr.UndoCount(CodingSettings.Current.CurrentProjectID);
            BtnRedo.IsEnabled = 0 < ((App)Application.Current).CommandMgr.RedoCount(CodingSettings.Current.CurrentProjectID);
        }

        protected void Undo()
        {
            if (0 < ((App)Application.Current).CommandMgr.UndoCount(CodingSettings.Current.CurrentProjectID))
            {
                MementoBase memento = null;
                if (((App)Application.Current).CommandMgr.Undo(CodingSettings.Current.CurrentProjectID, ref memento))
                {
                    RestoreState(memento);
                }
            }
        }

        protected void Redo()
        {
            if (0 < ((App)Application.Current).CommandMgr.RedoCount(CodingSettings.Current.CurrentProjectID))
            {
                MementoBase memento = null;
                if (((App)Application.Current).CommandMgr.Redo(CodingSettings.Current.CurrentProjectID, ref memento))
                {
                    RestoreState(memento);
                }
            }
        }

        /// <summary>
        /// A code memento brings back the answer that was shown when the change was made; any
        /// change may have changed codes, so the coded flags and categories are shown again.
        /// </summary>
        protected void RestoreState(MementoBase memento)
        {
            CodeMemento codeMemento = memento as CodeMemento;
            if (null != codeMemento && 0 <= codeMemento.CurrentAnswersIndex &&
                m_CurrentProjectInfo.OpenAnswers.Count > codeMemento.CurrentAnswersIndex &&
                codeMemento.CurrentAnswersIndex != m_CurrentAnswerIndex)
            {
                ShowAnswer(codeMemento.CurrentAnswersIndex);
            }
            RefreshAnswers();
        }

        private void CommandMgr_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "UndoCount":
                case "RedoCount":
                case "UnsavedCount":
                    if (null != m_CurrentProjectInfo)
                    {
                        CheckEnableUndoRedo();
                    }
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region UI Event Handling

        #region Coding
        private void Click_BtnPreviousAnswer(object sender, RoutedEventArgs e)
        {
            ShowAnswer(m_CurrentAnswerIndex - 1);
        }

        private void Click_BtnNextAnswer(object sender, RoutedEventArgs e)
        {
            ShowAnswer(m_CurrentAnswerIndex + 1);
        }

        /// <summary>
        /// The click is handed to App through the category's command with the state the user
        /// asked for; the categories are then shown from the answer again, so a click App refused
        /// is undone on screen.
        /// </summary>
        private void Click_CodeCheckBox(object sender, RoutedEventArgs e)
        {
            CheckBox checkBox = (CheckBox)sender;
            TargetModality modality = checkBox.DataContext as TargetModality;
            if (null != modality && null != CurrentOpenAnswer)
            {
                modality.ChangeIsSelectedCommand.Execute(true == checkBox.IsChecked);
                ShowCodes();
            }
        }
        #endregion

        #region Navigation Events
        /// <summary>
        /// Each view is prepared for the current project before it is shown, as the grid prepares
        /// the code frame.
        /// </summary>
        private void Click_BtnSwitchToGridView(object sender, RoutedEventArgs e)
        {
            m_FinishedViewDisplay.Reset();
            ((GridCodingView)((App)Application.Current).GetPage(App.eViews.eGridCodingView)).ProcessProjectWork(m_FinishedViewDisplay);
            NavigateFromHere(App.eViews.eGridCodingView);
        }

        /// <summary>
        /// Saving is suspended while the code frame is edited; PreSwitchFromCodeFrameView resumes
        /// it.
        /// </summary>
        private void Click_BtnShowCodeFrame(object sender, RoutedEventArgs e)
        {
            ((App)Application.Current).SuspendSavingForProject(CodingSettings.Current.CurrentProjectID);
            m_FinishedViewDisplay.Reset();
            ((CodeFrameView)((App)Application.Current).GetPage(App.eViews.eCodeFrameView)).ProcessProjectWork(m_FinishedViewDisplay, App.eViews.eCodingView);
            NavigateFromHere(App.eViews.eCodeFrameView);
        }

        private void Click_BtnSwitchToCommandHistoryView(object sender, RoutedEventArgs e)
        {
            m_FinishedViewDisplay.Reset();
            ((CommandHistoryView)((App)Application.Current).GetPage(App.eViews.eCommandHistoryView)).ProcessProjectWork(m_FinishedViewDisplay);
            NavigateFromHere(App.eViews.eCommandHistoryView);
        }

        private void Click_BtnGetCodingHistory(object sender, RoutedEventArgs e)
        {
            m_FinishedViewDisplay.Reset();
            ((HistorySessionsView)((App)Application.Current).GetPage(App.eViews.eHistorySessionsView)).ProcessProjectWork(m_FinishedViewDisplay);
            NavigateFromHere(App.eViews.eHistorySessionsView);
        }

        private void NavigateFromHere(App.eViews view)
        {
            NavigationHelper.Navigate(new FadeTransition(GlobalConstants.FADE_TRANSITION_TIME), (int)view, (int)App.eViews.eCodingView);
        }
        #endregion

        #region Menu Handling
        private void Click_BtnLogout(object sender, RoutedEventArgs e)
        {
            ((App)Application.Current).DoLogout(App.eViews.eCodingView);
        }
        #endregion

        #region Edit Handling
        private void Click_Undo(object sender, RoutedEventArgs e)
        {
            Undo();
        }

        private void Click_Redo(object sender, RoutedEventArgs e)
        {
            Redo();
        }
        #endregion

        #endregion
    }
}
