/*
 * Lets the user edit the list of responses (target modalities) of the current project's target
 * question. The list can be added to, filled from clipboard text, pruned, reordered, switched
 * between languages and limited by a maximum response count. Each edit is built as a command with
 * a memento and passed to the application's command manager. Undo and redo hand that memento back
 * to RestoreState so the grid selection or the numeric control can be brought back in line with
 * the model. ProcessProjectWork must run before the view is used, because it loads the project,
 * wires the handlers and turns the max-count command on. ReturnFromCodeFrameView turns that
 * command off again and navigates back to the view recorded in eLastView.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Linq;
using System.Windows.Controls.Data;
using System.Windows.Input;
using SyvonixSLControls.Controls.NumericUpDown;
using FlawlessCode.Navigation;
using SyvonixSLControls.Controls.NumericUpDown.Implementation;
using GalaSoft.MvvmLight.Command;
using FlawlessCode.Navigation.Transitions;
using System.Text.RegularExpressions;

namespace CodingClient
{
    public partial class CodeFrameView : UserControl, FlawlessCode.Navigation.ITransition
    {
        protected static string DESIGN_WORD_EXPORT_PATTERN = @"(\t" + "\uF071" + @"\t)([^\r]+)";
        /// <summary>
        /// Matches each run of characters that holds no CR or LF, so every non-empty line becomes
        /// one caption; "A\r\n\r\nB" yields "A" and "B", and blank lines produce nothing.
        /// </summary>
        protected static string DESIGN_PATTERN = @"([^\r\n]+)";

        #region Construction, Initialization, View Handling, Shutdown
        public CodeFrameView()
        {
            InitializeComponent();
            // The command stays inert until ProcessProjectWork clears
            // _IsIgnoringMaxResponseCountChangeCommand. The application-level subscriptions let
            // undo, redo and save counts update the buttons while this view is showing.
            _MaxResponseCountChangeCommand = new RelayCommand<RoutedPropertyChangedEventArgs<double>>(ExecuteMaxResponseCountChangeCommand, CanExecuteMaxResponseCountChangeCommand);
            (Application.Current as App).CommandMgr.PropertyChanged += new PropertyChangedEventHandler(CommandMgr_PropertyChanged);
            (Application.Current as App).PropertyChanged += new PropertyChangedEventHandler(App_PropertyChanged);
        }

        public void Activate()
        {
            BtnReturnFromCodeFrameView.Focus();
        }

        /// <summary>
        /// This is the view to navigate back to. ReturnFromCodeFrameView accepts only the coding
        /// view or the grid coding view and throws for any other value.
        /// </summary>
        protected App.eViews eLastView;
        protected Project m_CurrentProject;
        protected ProjectStateInfo m_CurrentProjectInfo;
        /// <summary>
        /// Loads the project named by CodingSettings.Current.CurrentProjectID and binds its
        /// languages, responses and max response count to the controls. The First call throws if no
        /// language matches CurrentLanguageID. The finished event is set only at the very end, so a
        /// thread waiting on it resumes after the view is fully wired.
        /// </summary>
        public void ProcessProjectWork(System.Threading.ManualResetEvent finished, App.eViews eFromView)
        {
            eLastView = eFromView;

            // Detaches from the previously shown project so that its language changes no longer
            // drive this view after a project switch.
            if (null != m_CurrentProject)
            {
                m_CurrentProject.PropertyChanged -= CurrentProject_PropertyChanged;
            }

            m_CurrentProject = (Application.Current as App).GetProject(CodingSettings.Current.CurrentProjectID);
            m_CurrentProjectInfo = (Application.Current as App).GetProjectStateInfo(m_CurrentProject.ProjectID);

            m_CurrentProject.PropertyChanged += CurrentProject_PropertyChanged;

            // The handler is removed while the items and selection are set in code; otherwise the
            // programmatic selection would write CurrentLanguageID back to the project and trigger
            // an extra grid refresh.
            ComboLanguage.SelectionChanged -= ComboLanguage_SelectionChanged;
            ComboLanguage.ItemsSource = m_CurrentProject.Languages;
			ComboLanguage.SelectedItem = m_CurrentProject.Languages.First(delegate(Language language)
                {
                    return language.LanguageID == m_CurrentProject.CurrentLanguageID;
                });
            ComboLanguage.SelectionChanged += ComboLanguage_SelectionChanged;

            m_CurrentProjectInfo.RemapTargetModalitiesIsEditableProperty(true);

            ShowCurrentProjectLanguage();

            m_CurrentProjectInfo.TargetModalities.CollectionChanged += TargetModalities_CollectionChanged;

            //MaxResponseCount
			NumericUpDownMaxResponseCount.DataContext = this;
            NumericUpDownMaxResponseCount.Value = m_CurrentProject.TargetQuestion.MaxResponseCount;
            SetMaxResponseCountLimits();

            _IsIgnoringMaxResponseCountChangeCommand = false;

            CheckEnableUndoRedo();

            finished.Set();
        }

        /// <summary>
        /// Keeps the language combo and the grid in step when CurrentLanguageID changes, whether
        /// the combo changed it or something else did.
        /// </summary>
        private void CurrentProject_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "CurrentLanguageID":
                    ComboLanguage.SelectedItem = m_CurrentProject.Languages.First(delegate(Language language)
                        {
                            return language.LanguageID == m_CurrentProject.CurrentLanguageID;
                        });
                    ShowCurrentProjectLanguage();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Any add or remove in the response list raises a "Self" notification on every response,
        /// so bindings to the whole item are evaluated again; this costs one notification per row.
        /// </summary>
        private void TargetModalities_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            foreach (TargetModality modality in m_CurrentProjectInfo.TargetModalities)
            {
                modality.NotifyPropertyChanged("Self");
            }
        }
        #endregion

        #region MVVMLight Commands
        public RelayCommand<RoutedPropertyChangedEventArgs<double>> MaxResponseCountChangeCommand
        {
            get { return _MaxResponseCountChangeCommand; }
        }

        /// <summary>
        /// This command is exposed through MaxResponseCountChangeCommand, and the numeric control
        /// reaches it through DataContext = this, which is set in ProcessProjectWork.
        /// </summary>
        protected RelayCommand<RoutedPropertyChangedEventArgs<double>> _MaxResponseCountChangeCommand;
        /// <summary>
        /// Starts as true and is set back to true by ReturnFromCodeFrameView, so value changes made
        /// while the view is being loaded or left produce no commands.
        /// </summary>
        private bool _IsIgnoringMaxResponseCountChangeCommand = true;

        public bool CanExecuteMaxResponseCountChangeCommand(RoutedPropertyChangedEventArgs<double> arg)
        {
            return (!_IsIgnoringMaxResponseCountChangeCommand);
        }

        /// <summary>
        /// The new value is truncated to int and compared with the model, so only a real change is
        /// recorded. For example, if the current count is 2 and the control reports 2.0, nothing
        /// happens. This is also why copying a restored value into the control after undo does not
        /// create a new command. The command carries the old and new values so the manager can
        /// reverse it; the memento exists only so RestoreState can pick the matching overload.
        /// </summary>
        public void ExecuteMaxResponseCountChangeCommand(RoutedPropertyChangedEventArgs<double> arg)
        {
            if ((int)arg.NewValue != m_CurrentProject.TargetQuestion.MaxResponseCount)
            {
                ChangeQuestionMaxResponseCountCommand command = new ChangeQuestionMaxResponseCountCommand()
                    {
                        Question = m_CurrentProject.TargetQuestion,
                        OldValue = m_CurrentProject.TargetQuestion.MaxResponseCount,
                        NewValue = (int)arg.NewValue,
                        ProjectID = m_CurrentProject.ProjectID,
                        SurveyID = m_CurrentProject.SurveyID
                    };
                ChangeQuestionMemento memento = new ChangeQuestionMaxResponseCountMemento();

                (Application.Current as App).CommandMgr.Execute(command, memento, true);
            }
        }

        /// <summary>
        /// The control is limited to the number of responses that are not deleted. With 3 live
        /// responses the range is 1 to 3; with none, or with no project info yet, it is 0 to 0.
        /// </summary>
        protected void SetMaxResponseCountLimits()
        {
            int controlCount = m_CurrentProjectInfo == null ? 0 : m_CurrentProjectInfo.TargetModalities.Where(mod => !mod.IsDeleted).Count();

			NumericUpDownMaxResponseCount.Minimum = 0 < controlCount ? 1 : 0;
			NumericUpDownMaxResponseCount.Maximum = controlCount;
        }
        #endregion

        #region ApplicationService, ApplicationPendingSaveService, CommandManager event handlers
        /// <summary>
        /// Any change in the undo, redo or unsaved counts means a command has run or been reversed,
        /// so the buttons, the limits and the implicit entry codes are all recomputed.
        /// </summary>
        private void CommandMgr_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "UndoCount":
                case "RedoCount":
                case "UnsavedCount":
                    CheckEnableUndoRedo();
                    // If the number of applicable models (non-deleted) has changed, then the NumericUpDown control for MaxResponseCount needs
                    // to reset it's min/max limits.
                    SetMaxResponseCountLimits();

                    // If we've executed a command, then we may have set some modality values to be implicit. 
                    // We need to ensure that codeframe values that have been set to implicit reset back to being editable.
                    if (null != m_CurrentProject && null != m_CurrentProject.TargetQuestion && null != m_CurrentProject.TargetQuestion.Modalities)
                    {
                        StaticUtilities.SetImplicitModalityEntryCodes(m_CurrentProject.TargetQuestion.Modalities);
                    }
                    break;
                default:
                    break;
            }
        }

        private void App_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "PendingSaveCount":
                    CheckEnableUndoRedo();
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region Helper methods

        #region Helper methods - Application state handling
        /// <summary>
        /// The flag is set before anything else, so control changes caused by leaving the view are
        /// not recorded. The destination page is told through PreSwitchFromCodeFrameView before the
        /// fade navigation to it begins.
        /// </summary>
        protected void ReturnFromCodeFrameView()
        {
            _IsIgnoringMaxResponseCountChangeCommand = true;

            switch (eLastView)
            {
                case App.eViews.eCodingView:
                    m_CurrentProjectInfo.RemapTargetModalitiesIsEditableProperty(true);
                    (((Application.Current as App).GetPage(App.eViews.eCodingView)) as CodingView).PreSwitchFromCodeFrameView();
                    NavigationHelper.Navigate(new FadeTransition(GlobalConstants.FADE_TRANSITION_TIME), (int)App.eViews.eCodingView, (int)App.eViews.eCodeFrameView);
                    break;
                case App.eViews.eGridCodingView:
                    m_CurrentProjectInfo.RemapTargetModalitiesIsEditableProperty(true);
                    (((Application.Current as App).GetPage(App.eViews.eGridCodingView)) as GridCodingView).PreSwitchFromCodeFrameView();
                    NavigationHelper.Navigate(new FadeTransition(GlobalConstants.FADE_TRANSITION_TIME), (int)App.eViews.eGridCodingView, (int)App.eViews.eCodeFrameView);
                    break;
                default:
                    throw new Exception("Invalid last view specified.");
            }
        }

        /// <summary>
        /// The counts are queried for this project only, so history kept for other projects does
        /// not enable these buttons.
        /// </summary>
        protected void CheckEnableUndoRedo()
        {
            if (null != m_CurrentProject)
            {
                BtnUndo.IsEnabled = 0 < (Application.Current as App).CommandMgr.UndoCount(m_CurrentProject.ProjectID);
                BtnRedo.IsEnabled = 0 < (Application.Current as App).CommandMgr.RedoCount(m_CurrentProject.ProjectID);
            }
        }
        #endregion

        #region Helper methods - DataGrid and combobox content handling
        protected void ShowCurrentProjectLanguage()
        {
            RefreshCodeFrameDataGrid();
        }

        /// <summary>
        /// ItemsSource is cleared first so the grid rebinds even though the same collection
        /// instance is assigned again. The implicit entry codes are recomputed between the two
        /// steps, so the rebound rows show current values.
        /// </summary>
        protected void RefreshCodeFrameDataGrid()
        {
            if (null != m_CurrentProject && null != m_CurrentProjectInfo.TargetModalities)
            {
                CodeFrameDataGrid.ItemsSource = null;
                StaticUtilities.SetImplicitModalityEntryCodes(m_CurrentProject.TargetQuestion.Modalities);
                CodeFrameDataGrid.ItemsSource = m_CurrentProjectInfo.TargetModalities;
            }
        }
        #endregion

        #region Helper methods - Undo / Redo
        /// <summary>
        /// The command manager fills the memento through ref when it undoes a command; RestoreState
        /// then decides what to restore from the memento's exact type.
        /// </summary>
        protected void Undo()
        {
            if (0 < (Application.Current as App).CommandMgr.UndoCount(m_CurrentProject.ProjectID))
            {
                MementoBase memento = null;
                if ((Application.Current as App).CommandMgr.Undo(m_CurrentProject.ProjectID, ref memento))
                {
                    RestoreState(memento, true);
                }
            }
        }

        /// <summary>
        /// Selects the row whose ModalityID was recorded when the command was created. If that
        /// response no longer exists, FirstOrDefault returns null and the selection is cleared.
        /// </summary>
        private void RestoreState(ModalityMemento memento, bool fromUndo)
        {
            // Set the state back to the memento state...
            // 1) Restore the item list selection
            CodeFrameDataGrid.ItemsSource = m_CurrentProjectInfo.TargetModalities;
            CodeFrameDataGrid.SelectedItem = ((CodeFrameDataGrid.ItemsSource as SortableCollections.SortableObservableCollection<TargetModality>).FirstOrDefault(delegate(TargetModality m) { return m.ModalityID == memento.SelectedModalityID; }));
        }

        /// <summary>
        /// The command manager has already reverted the model, so this only copies the model value
        /// into the control. Because the two values now match, ExecuteMaxResponseCountChangeCommand
        /// records nothing.
        /// </summary>
        private void RestoreState(ChangeQuestionMaxResponseCountMemento memento, bool fromUndo)
        {
            NumericUpDownMaxResponseCount.Value = m_CurrentProject.TargetQuestion.MaxResponseCount;
            NumericUpDownMaxResponseCount.Focus();
        }

        /// <summary>
        /// Dispatches on exact runtime types, so a subclass of ModalityMemento would match neither
        /// branch, and CodeMemento and CodeMementoEx are ignored by this view. A null memento makes
        /// GetType throw, which the empty catch absorbs along with any other restore error.
        /// </summary>
        protected void RestoreState(MementoBase memento, bool fromUndo)
        {
            try
            {
                if (typeof(CodeMemento) != memento.GetType() && typeof(CodeMementoEx) != memento.GetType())
                {
                    if (typeof(ModalityMemento) == memento.GetType())
                    {
                        RestoreState(memento as ModalityMemento, fromUndo);
                    }
                    else if (typeof(ChangeQuestionMaxResponseCountMemento) == memento.GetType())
                    {
                        RestoreState(memento as ChangeQuestionMaxResponseCountMemento, fromUndo);
                    }
                }
            }
            catch (Exception) { }
        }

        protected void Redo()
        {
            if (0 < (Application.Current as App).CommandMgr.RedoCount(m_CurrentProject.ProjectID))
            {
                MementoBase memento = null;
                if ((Application.Current as App).CommandMgr.Redo(m_CurrentProject.ProjectID, ref memento))
                {
                    RestoreState(memento, false);
                }
            }
        }
        #endregion

		#region Helper methods - Caption extraction from copy paste prior to import
        /// <summary>
        /// Tries the word-export pattern first and falls back to plain lines only when it finds
        /// nothing. The order matters: text in the word-export form also matches DESIGN_PATTERN,
        /// but each line would then keep its leading tabs and character.
        /// </summary>
        protected void GetModalityCaptions(string text, ref List<string> captions)
        {
			captions = ExtractTextItems(text, DESIGN_WORD_EXPORT_PATTERN);
			if (0 == captions.Count())
			{
				captions = ExtractTextItems(text, DESIGN_PATTERN);
			}
        }

		/// <summary>
		/// The pattern is recognised by string equality to decide which group holds the caption;
		/// any other pattern produces an empty list. Group 2 is not repeated, so Captures[0] holds
		/// its only value.
		/// </summary>
		private List<string> ExtractTextItems(string text, string pattern)
		{
			List<string> captions = new List<string>();

			Regex rexp = new Regex(pattern);
			for (Match capture = rexp.Match(text); capture.Success; capture = capture.NextMatch())
			{
				if (DESIGN_WORD_EXPORT_PATTERN.Equals(pattern))
				{
					captions.Add(capture.Groups[2].Captures[0].Value);
				}
				else if (DESIGN_PATTERN.Equals(pattern))
				{
					captions.Add(capture.Groups[1].Value);
				}
			}

			return captions;
		}

        /// <summary>
        /// Every project language gets the same caption. An empty caption is replaced with the
        /// resource text plus the count of newTargetModalities plus one, formatted with two digits;
        /// with 4 entries the suffix is "05". Because caption is reassigned, only the first pass
        /// through the loop formats it.
        /// </summary>
        private Modality CreateNewModality(string caption)
        {
            Modality modality = new Modality(m_CurrentProject.TargetQuestion);
            modality.QuestionID = m_CurrentProject.TargetQuestion.QuestionID;
            foreach (Language language in m_CurrentProject.Languages)
            {
                if (caption.Length == 0)
                {
                    caption = string.Format("{0} {1}", CodingClient.Resources.Res.NewResponse, (m_CurrentProject.newTargetModalities.Count + 1).ToString("00"));
                }
                modality.AddCaption(new ModalityCaption(language.LanguageID, caption));
            }

            return modality;
        }
        #endregion

        #region Helper methods - Queries
        /// <summary>
        /// Reports -1 for the ID when no row is selected; SelectedIndex is passed through
        /// unchanged.
        /// </summary>
        public void QueryState(out int selectedResponseIndex, out long selectedResponseID)
        {
            selectedResponseIndex = CodeFrameDataGrid.SelectedIndex;
            selectedResponseID = null != CodeFrameDataGrid.SelectedItem ? (CodeFrameDataGrid.SelectedItem as TargetModality).ModalityID : -1;
        }
        #endregion
        #endregion

        #region UI Event Handling

        #region Coding Item Manipulation Events
        private void Click_BtnAddResponsesFromClipboard(object sender, RoutedEventArgs e)
        {
            try
            {
                // Reading the clipboard can throw SecurityException when access is refused; that
                // case is caught below and shown as a message.
                string text = Clipboard.GetText();

                List<string> captions = new List<string>();
                GetModalityCaptions(text, ref captions);

                // All pasted captions go into a single composite command, so one undo removes the
                // whole paste. The memento records the selection as it was before the paste.
                if (0 < captions.Count())
                {
                    // Create the composite command, and add all the modality addition commands to it.
                    MetaChangeModalityCommand command = new MetaChangeModalityCommand(m_CurrentProject.ProjectID, m_CurrentProject.SurveyID);
                    ModalityMemento memento = new ModalityMemento(-1, -1, CodeFrameDataGrid.SelectedIndex,
                                                                        null == CodeFrameDataGrid.SelectedItem ? -1 : (CodeFrameDataGrid.SelectedItem as TargetModality).ModalityID);
                    foreach (string caption in captions)
                    {
                        Modality modality = CreateNewModality(caption);

                        AddModalityCommand addCommand = new AddModalityCommand(m_CurrentProject.ProjectID, m_CurrentProject.SurveyID, modality);
                        command.AddCommand(addCommand);
                    }

                    if ((Application.Current as App).CommandMgr.Execute(command, memento, true))
                    {
                        TargetModality lastCodingModality = null;

                        // Only AddModalityCommand children are visited. Each one's response is
                        // looked up in the project info by ModalityID and made editable; First
                        // throws if the response is not found.
                        foreach (AddModalityCommand addModCommand in command.Commands.Where(delegate(CommandBase commandbase) { return typeof(AddModalityCommand) == commandbase.GetType(); }))
                        {
                            TargetModality codingModality = m_CurrentProjectInfo.TargetModalities.First(delegate(TargetModality coding)
                            {
                                return coding.ModalityID == addModCommand.Modality.ModalityID;
                            });

                            codingModality.IsEditable = true;
                            lastCodingModality = null == lastCodingModality ? codingModality : lastCodingModality;
                        }

                        // Force a UI refresh to show that the modality has been added, and scroll to the bottom...
                        this.Dispatcher.BeginInvoke(delegate
                        {
                            // The scroll is queued on the dispatcher so it runs after the grid has
                            // processed the additions; it brings the last row of the collection
                            // into view.
                            CodeFrameDataGrid.ScrollIntoView((CodeFrameDataGrid.ItemsSource as SortableCollections.SortableObservableCollection<TargetModality>).LastOrDefault(),
                                                            CodeFrameDataGrid.Columns[0]);
                        });
                    }
                }
                else
                {
                    MessageBox.Show(CodingClient.Resources.Res.InvalidClipboardModalityCaptions, "Message Box", MessageBoxButton.Ok, null, null);
                }
            }
            catch (System.Security.SecurityException)
            {
                MessageBox.Show(CodingClient.Resources.Res.MsgNoClipboard, "Message Box", MessageBoxButton.Ok, null, null);
            }
        }

        private void Click_BtnAddResponse(object sender, RoutedEventArgs e)
        {
            AddModality();
        }

        /// <summary>
        /// Adds one response with a generated caption. On success the response is made editable and
        /// selected, and the queued action scrolls to it and starts editing in the column at index
        /// 3.
        /// </summary>
        private void AddModality()
        {
            Modality newModality = CreateNewModality(string.Empty);

            AddModalityCommand command = new AddModalityCommand(m_CurrentProject.ProjectID, m_CurrentProject.SurveyID, newModality);

            ModalityMemento memento = new ModalityMemento(-1, -1, CodeFrameDataGrid.SelectedIndex,
                                                                null == CodeFrameDataGrid.SelectedItem ? -1 : (CodeFrameDataGrid.SelectedItem as TargetModality).ModalityID);

            if ((Application.Current as App).CommandMgr.Execute(command, memento, true))
            {
                TargetModality codingModality = m_CurrentProjectInfo.TargetModalities.First(delegate(TargetModality coding) { return coding.ModalityID == newModality.ModalityID; });
                
                if (null != codingModality)
                {
                    codingModality.IsEditable = true;

                    CodeFrameDataGrid.Focus();
                    CodeFrameDataGrid.SelectedItem = codingModality;

                    // Force a UI refresh to show that the modality has been added, and scroll to the bottom...
                    this.Dispatcher.BeginInvoke(delegate
                    {
                        CodeFrameDataGrid.ScrollIntoView(codingModality, CodeFrameDataGrid.Columns[0]);
                        CodeFrameDataGrid.CurrentColumn = CodeFrameDataGrid.Columns[3];
                        CodeFrameDataGrid.BeginEdit();
                    });
                }
            }
        }

        /// <summary>
        /// Does nothing without a selection. After a successful delete the grid is rebound, and if
        /// the current index is no longer below the row count, the selection moves to the first
        /// row; with 3 rows left and index 3, it becomes 0.
        /// </summary>
        private void DeleteSelectedModality()
        {
            if (null != CodeFrameDataGrid.SelectedItem)
            {
            TargetModality cursel = CodeFrameDataGrid.SelectedItem as TargetModality;
            DeleteModalityCommand command = new DeleteModalityCommand(m_CurrentProject.ProjectID, m_CurrentProject.SurveyID, cursel.Modality, CodeFrameDataGrid.SelectedIndex);
            ModalityMemento memento = new ModalityMemento(-1, -1, CodeFrameDataGrid.SelectedIndex,
                                                                null == CodeFrameDataGrid.SelectedItem ? -1 : (CodeFrameDataGrid.SelectedItem as TargetModality).ModalityID);

            if ((Application.Current as App).CommandMgr.Execute(command, memento, true))
            {
                    CodeFrameDataGrid.ItemsSource = m_CurrentProjectInfo.TargetModalities;
                    CodeFrameDataGrid.SelectedIndex = CodeFrameDataGrid.SelectedIndex < (CodeFrameDataGrid.ItemsSource as SortableCollections.SortableObservableCollection<TargetModality>).Count ? CodeFrameDataGrid.SelectedIndex : 0;
                }
            }
        }

        private void Click_BtnRemoveResponse(object sender, RoutedEventArgs e)
        {
            DeleteSelectedModality();
        }

        private void Click_BtnMoveResponseUp(object sender, RoutedEventArgs e)
        {
            // Moving up needs a selected row that is not already the first one; SelectedIndex is
            // -1 when nothing is selected, which also fails the test.
            int idxSelected = this.CodeFrameDataGrid.SelectedIndex;
            if (0 < idxSelected)
            {
                int idxNewSelection = (this.CodeFrameDataGrid.SelectedIndex) - 1;
                SwapCodingItems(idxSelected, idxNewSelection);
                this.CodeFrameDataGrid.SelectedIndex = idxNewSelection;
            }
        }

        private void Click_BtnMoveResponseDown(object sender, RoutedEventArgs e)
        {
            int idxSelected = this.CodeFrameDataGrid.SelectedIndex;
            // Moving down needs a selection that is not already the last row.
            if ((CodeFrameDataGrid.ItemsSource as SortableCollections.SortableObservableCollection<TargetModality>).Count - 1 > idxSelected && -1 != idxSelected)
            {
            int idxNewSelection = (this.CodeFrameDataGrid.SelectedIndex) + 1;
            SwapCodingItems(idxSelected, idxNewSelection);
            this.CodeFrameDataGrid.SelectedIndex = idxNewSelection;
        }
        }

        /// <summary>
        /// Both indexes must be in range and different. Each response is given the other's
        /// position, so swapping 1 and 2 gives the left response order 2 and the right one order 1.
        /// Both order changes share one composite command, so a single undo reverses the pair.
        /// After success the collection is sorted with TargetModalityComparer so the rows show the
        /// new order.
        /// </summary>
        private void SwapCodingItems(int indexLeft, int indexRight)
        {
            if (0 <= indexLeft && (CodeFrameDataGrid.ItemsSource as SortableCollections.SortableObservableCollection<TargetModality>).Count > indexLeft && 
                0 <= indexRight && (CodeFrameDataGrid.ItemsSource as SortableCollections.SortableObservableCollection<TargetModality>).Count > indexRight && indexLeft != indexRight)
            {
                TargetModality modLeft = (CodeFrameDataGrid.ItemsSource as SortableCollections.SortableObservableCollection<TargetModality>).ElementAt(indexLeft);
                TargetModality modRight = (CodeFrameDataGrid.ItemsSource as SortableCollections.SortableObservableCollection<TargetModality>).ElementAt(indexRight);

                MetaChangeModalityCommand command = new MetaChangeModalityCommand(m_CurrentProject.ProjectID, m_CurrentProject.SurveyID);
                command.AddCommand(new ChangeModalityOrderCommand(m_CurrentProject.ProjectID, m_CurrentProject.SurveyID, modLeft.Modality, indexRight));
                command.AddCommand(new ChangeModalityOrderCommand(m_CurrentProject.ProjectID, m_CurrentProject.SurveyID, modRight.Modality, indexLeft));

                ModalityMemento memento = new ModalityMemento(-1, -1, CodeFrameDataGrid.SelectedIndex,
                                                                null == CodeFrameDataGrid.SelectedItem ? -1 : (CodeFrameDataGrid.SelectedItem as TargetModality).ModalityID);
                if ((Application.Current as App).CommandMgr.Execute(command, memento, true))
                {
                    (CodeFrameDataGrid.ItemsSource as SortableCollections.SortableObservableCollection<TargetModality>).Sort(new TargetModalityComparer());
                }
            }
        }

        private void KeyUp_CodeFrameDataGrid(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Keys that come from an editing TextBox are left alone, so Delete inside a cell edits
            // text instead of removing the row. All other key-ups on the grid are marked handled.
            if (typeof(System.Windows.Controls.TextBox) != e.OriginalSource.GetType())
            {
                // Deletes...
                if (Key.Delete == e.Key && Keyboard.Modifiers == ModifierKeys.None && -1 != (sender as DataGrid).SelectedIndex)
                {
                    DeleteSelectedModality();
                }

                e.Handled = true;
            }
        }
        #endregion

        /// <summary>
        /// Under select scenarios, if control's item is enabled, handle the "IsCurrentItem" change appropriately when the selected item changes.
        /// </summary>
        private void UpdateCodingModalityItemSelection()
        {
            // Only the selected row gets the flag set. Other rows are cleared only when they
            // currently hold it, so unchanged rows raise no property change.
            foreach (TargetModality modality in this.m_CurrentProjectInfo.TargetModalities)
            {
                if (modality == CodeFrameDataGrid.SelectedItem)
                {
                    modality.IsCurrentItem = true;
                }
                else
                {
                    if (modality.IsCurrentItem)
                    {
                        modality.IsCurrentItem = false;
                    }
                }
            }
        }
        #region Navigation Events
        private void SelectionChanged_CodeFrameDataGrid(object sender, SelectionChangedEventArgs e)
        {
            UpdateCodingModalityItemSelection();
		}

        private void BtnReturnFromCodeFrameView_Click(object sender, RoutedEventArgs e)
        {
            ReturnFromCodeFrameView();
        }
        #endregion

        #region Menu Handling
        private void Click_BtnLogout(object sender, RoutedEventArgs e)
        {
			(Application.Current as App).DoLogout(App.eViews.eCodeFrameView);
        }

        private void ComboLanguage_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Writing CurrentLanguageID to the project is the change that
            // CurrentProject_PropertyChanged listens for before refreshing the grid.
            m_CurrentProject.CurrentLanguageID = (ComboLanguage.SelectedItem as Language).LanguageID;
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

        public void CodeFrameDataGrid_PreparingCellForEdit(object sender, DataGridPreparingCellForEditEventArgs e)
        {
            TextBox txtBox = (e.EditingElement as TextBox);
            if (null != txtBox)
            {
                // SelectAll is queued on the dispatcher so it runs after the grid has finished
                // preparing the editing TextBox; the whole cell text is then selected and the
                // first keystroke replaces it.
                txtBox.Dispatcher.BeginInvoke(delegate
                {
                    txtBox.SelectAll(); 
                });
            }
        }
        #endregion

    }
}
