/*
 * Shows every open answer to the project's source question beside its closed answer to the target
 * question in OpenDataGrid, next to the list of target codes in CodeFrameDataGrid, and lets the
 * user filter, search, edit and code those answers. ProcessProjectWork builds the screen in a
 * fixed order. GetAnswerPairsEx splits the interviews across worker threads running GetPairs, then
 * columns, bindings and the context filter controls are created. Each filter stores the pairs it
 * lets through in QuestionToFilteredAnswers under its question, and ApplyFilters intersects those
 * lists into a new grid view that keeps the current sort. Coding, text edits and replacements run
 * as commands through the application's CommandMgr with mementos, so Undo and Redo can replay them
 * and refresh the code list. Find and replace keep their progress in the lastSearch and lastFound
 * fields, which SearchForText, CheckSelectedText, ReplaceText and the grid selection handler all
 * read or reset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

using System.Threading;

using System.Xml.Linq;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using System.Windows.Threading;
using SyvonixSLControls;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Data;
using CodingClient.BackOffice;
using CodingClient.Resources;
using System.Windows.Controls.Primitives;

using FlawlessCode.Navigation;
using FlawlessCode.Navigation.Transitions;

namespace CodingClient
{
    public partial class GridCodingView : UserControl, ITransition
    {
        /// <summary>
        /// Display index of the editable open-text column in OpenDataGrid, set when the columns are
        /// built; it is 2 without the loop-item column and 3 with it, and stays -1 until the
        /// columns exist. Search and cell editing use it to recognise and select that column.
        /// </summary>
        protected int OpenAnswerColIndex = -1;

        /// <summary>
        /// Values offered in LookInCombo; the constructor selects AllRows by default.
        /// </summary>
        public enum LookIn
        {
            CurrentRow,
            CurrentSelection,
            AllRows
        }

        /// <summary>
        /// Set from the source question in ProcessProjectWork; when true,
        /// CreateCodeFrameDataGridColumns adds a loop-item column before the open text, which moves
        /// OpenAnswerColIndex one place to the right.
        /// </summary>
        protected bool IsInLoopHierarchy;

        /// <summary>
        /// Collects characters typed outside text boxes in TextInput_LayoutRoot until they form a
        /// code's entry code, after which it is reset.
        /// </summary>
        protected EntryCodeKeyChaser m_EntryCodeKeys = new EntryCodeKeyChaser();

        /// <summary>
        /// The full, unfiltered list of pairs for the current project; every filter builds its
        /// result from this list, and GetAnswerPairsEx refills it.
        /// </summary>
        private ObservableCollection<CodingAnswerPair> m_AllAnswerPairs
            = new ObservableCollection<CodingAnswerPair>();
        /// <summary>
        /// View over the full pair list, handed to OpenDataGrid by SetAnswerPairs; ApplyFilters
        /// later replaces the grid's source with views over filtered lists, so this field is not
        /// the grid's source after any filter runs.
        /// </summary>
        private PagedCollectionView m_AllAnswerPairsView;

        /// <summary>
        /// Handed to CodeFrameView.ProcessProjectWork as its completion signal; it starts
        /// unsignalled.
        /// </summary>
        protected ManualResetEvent m_FinishedCodeFrameViewDisplay = new ManualResetEvent(false);

        /// <summary>
        /// True from a left press on the search box until its release; MouseMove_SearchGrid moves
        /// the box only while it is set.
        /// </summary>
        private bool isDraggingSearch = false;        
        /// <summary>
        /// Last mouse position in root coordinates, shared by the search-box drag and the
        /// message-box drag and placement; each move uses the distance from this point and then
        /// stores the new point.
        /// </summary>
        private Point dragLastPos;
        /// <summary>
        /// Double-click detection on the code list: the first release sets this and starts
        /// clickTimer, and a second release while it is still set counts as a double click.
        /// </summary>
        private bool singleClick = false;
        /// <summary>
        /// Clears singleClick when the double-click interval runs out, so two releases further
        /// apart count as two single clicks.
        /// </summary>
        protected DispatcherTimer clickTimer;

        /// <summary>
        /// Set by a press on the message canvas, so that only a release following such a press
        /// closes the message.
        /// </summary>
        protected bool isClickOnMessageAreaCanvas = false;
        private bool isDraggingMessage = false;
        /// <summary>
        /// Supplies the mouse position used to place a message when no element has focus.
        /// </summary>
        private MouseAssist mouseAssist;
        /// <summary>
        /// Element that had focus when the message opened; CloseMessageArea gives focus back to it.
        /// </summary>
        private FrameworkElement lastFocusedElement = null;

        /// <summary>
        /// Restores the saved column width, follows the command manager so the undo and redo
        /// buttons track its counters, restores the match-case option, disables the find buttons
        /// while the find text is empty, fills the look-in choices with AllRows preselected, and
        /// prepares the double-click timer.
        /// </summary>
        public GridCodingView()
        {
            InitializeComponent();
            mouseAssist = new MouseAssist(this);

            LayoutElements();

            ((App)App.Current).CommandMgr.PropertyChanged +=
                new PropertyChangedEventHandler(CommandMgr_PropertyChanged);

            ChkMatchCase.IsChecked = CodingSettings.Current.SearchMatchCase;
            CheckEnableFindButtons();

            LookIn[] arrLookIn = { LookIn.CurrentRow, LookIn.CurrentSelection, LookIn.AllRows };
            LookInCombo.ItemsSource = arrLookIn;
            LookInCombo.SelectedItem = LookIn.AllRows;

            // The search box is hidden only when its fade-out animation ends, not when closing
            // starts.
            ShowSearchFadeOut.Completed += new EventHandler(ShowSearchFadeOut_Completed);

            clickTimer = new DispatcherTimer();
            // The timer interval is the window in which a second release on the code list counts
            // as a double click.
            clickTimer.Interval = GlobalConstants.WS_DBL_CLICK;
            clickTimer.Tick += new EventHandler(clickTimer_Tick);
        }
        /// <summary>
        /// Puts keyboard focus on the code list grid.
        /// </summary>
        public void Activate()
        {
            CodeFrameDataGrid.Focus();
        }

        /// <summary>
        /// -1 marks that no width has been saved yet; otherwise the third column of CodesGrid gets
        /// the width that SizeChanged_InterviewsGrid stored last time.
        /// </summary>
        private void LayoutElements()
        {
            if (-1d != CodingSettings.Current.GridViewRightColWidth)
            {
                CodesGrid.ColumnDefinitions[2].Width =
                    new GridLength(CodingSettings.Current.GridViewRightColWidth);
            }
        }

        /// <summary>
        /// Starts a depth-first walk of the visual tree below CodeFrameDataGrid at depth 0.
        /// </summary>
        private void WalkVisualTree()
        {
            WalkLevel(CodeFrameDataGrid, 0);
        }
        /// <summary>
        /// Recurses into each UIElement child, passing depth level + 1; children that are not
        /// UIElements are not entered.
        /// </summary>
        private void WalkLevel(UIElement element, int level)
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(element); i++)
            {
                UIElement child = VisualTreeHelper.GetChild(element, i) as UIElement;

                if (null != child)
                {
                    WalkLevel(child, level + 1);
                }
            }
        }

        /// <summary>
        /// Space on a selected row of the code list toggles that code for the selected answers, as
        /// a double click does; keys raised by a TextBox are left alone so a space can still be
        /// typed there.
        /// </summary>
        private void KeyUp_CodeFrameDataGrid(object sender, KeyEventArgs e)
        {
            if (typeof(TextBox) != e.OriginalSource.GetType())
            {
                if (Key.Space == e.Key && -1 != ((DataGrid)sender).SelectedIndex)
                {
                    TargetModality selectedModality = CodeFrameDataGrid.SelectedItem as TargetModality;
                    // Codes whose CanSelect is false are not toggled and the key is not marked
                    // handled.
                    if (null != selectedModality && selectedModality.CanSelect)
                    {
                        SimulateResponseClick(selectedModality);
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Reverses ShowSearch once the fade-out ends: CodesGrid goes back above AnswersCanvas, the
        /// search box is collapsed and focus returns to the answers grid.
        /// </summary>
        void ShowSearchFadeOut_Completed(object sender, EventArgs e)
        {
            int zIndex = Canvas.GetZIndex(AnswersCanvas);

            Canvas.SetZIndex(CodesGrid, zIndex + 1);

            SearchGridBorder.Visibility = Visibility.Collapsed;

            OpenDataGrid.Focus();
        }

        /// <summary>
        /// The double-click window has passed, so the next release on the code list starts a new
        /// detection.
        /// </summary>
        private void clickTimer_Tick(object sender, EventArgs e)
        {
            clickTimer.Stop();
            singleClick = false;
        }

        /// <summary>
        /// Work packet for one GetPairs thread: the project, its state, the slice of interviews to
        /// process, a collection the thread fills with its own pairs, and the event it sets when
        /// done. Since each thread has its own collection, threads never add to the same list.
        /// </summary>
        protected class GetPairsInfo
        {
            public Project Project;
            public ProjectStateInfo ProjectInfo;
            public IEnumerable<Interview> Interviews;
            public ManualResetEvent FinishedEvent;
            public ObservableCollection<CodingAnswerPair> CodingAnswerPairs;

            /// <summary>
            /// Used with an object initializer by GetAnswerPairsEx, which sets every field
            /// including ProjectInfo.
            /// </summary>
            public GetPairsInfo()
            {
                Project = null;
                Interviews = null;
                CodingAnswerPairs = new ObservableCollection<CodingAnswerPair>();
                FinishedEvent = null;
            }

            /// <summary>
            /// Resets the given event, so a waiter on it blocks until GetPairs sets it again.
            /// </summary>
            public GetPairsInfo(Project project, IEnumerable<Interview> interviews, ManualResetEvent finishedEvent)
            {
                Project = project;
                Interviews = interviews;
                CodingAnswerPairs = new ObservableCollection<CodingAnswerPair>();
                FinishedEvent = finishedEvent;
                FinishedEvent.Reset();
            }
        }

        /// <summary>
        /// Refreshes the undo and redo buttons when any of these four command-manager counters
        /// changes; other property changes are ignored.
        /// </summary>
        private void CommandMgr_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "PendingSaveCount":
                case "UndoCount":
                case "RedoCount":
                case "UnsavedCount":
                    {
                        CheckEnableUndoRedo();
                    }
                    break;
            }
        }

        /// <summary>
        /// Each button is enabled only when its count for the current project is greater than zero.
        /// </summary>
        protected void CheckEnableUndoRedo()
        {
            BtnUndo.IsEnabled =
                0 < ((App)App.Current).CommandMgr.UndoCount(CodingSettings.Current.CurrentProjectID);
            BtnRedo.IsEnabled =
                0 < ((App)App.Current).CommandMgr.RedoCount(CodingSettings.Current.CurrentProjectID);
        }

        /// <summary>
        /// Puts the search box back at its saved place or centres it. A saved coordinate is used
        /// only if it is not -1 and still leaves room for the whole box; for example with a canvas
        /// 800 wide, a box 300 wide and a saved left of 600, 800 - 300 = 500 is not above 600, so
        /// the box is centred at 400 - 150 = 250.
        /// </summary>
        private void ArrangeChildren()
        {
            //postion search box

            if (-1d != CodingSettings.Current.SearchBoxLeft &&
                AnswersCanvas.ActualWidth - SearchGridBorder.ActualWidth > CodingSettings.Current.SearchBoxLeft)
            {
                Canvas.SetLeft(SearchGridBorder, CodingSettings.Current.SearchBoxLeft);
            }
            else
            {
                Canvas.SetLeft(SearchGridBorder, AnswersCanvas.ActualWidth / 2 - SearchGridBorder.ActualWidth / 2);
            }
            if (-1d != CodingSettings.Current.SearchBoxTop &&
                AnswersCanvas.ActualHeight - SearchGridBorder.ActualHeight > CodingSettings.Current.SearchBoxTop)
            {
                Canvas.SetTop(SearchGridBorder, CodingSettings.Current.SearchBoxTop);
            }
            else
            {
                Canvas.SetTop(SearchGridBorder, AnswersCanvas.ActualHeight / 2 - SearchGridBorder.ActualHeight / 2);
            }

            // The place actually used is written back, so the settings always hold the position
            // the box is shown at.
            SaveSearchPosition();
        }

        /// <summary>
        /// Leaves for the card-by-card coding view: closes the search box, detaches both grids from
        /// their data, lets CodingView prepare, then navigates with a fade.
        /// </summary>
        private void Click_BtnCodingView(object sender, RoutedEventArgs e)
        {
            if (IsShowingSearch())
            {
                CloseSearch();
            }

            CodeFrameDataGrid.ItemsSource = null;
            OpenDataGrid.SelectedItem = null;
            OpenDataGrid.ItemsSource = null;

            ((CodingView)((App)App.Current).GetPage(App.eViews.eCodingView)).PreSwitchFromGridCodingView();

            NavigationHelper.Navigate(new FadeTransition(GlobalConstants.FADE_TRANSITION_TIME),
                    (int)App.eViews.eCodingView,
                    (int)App.eViews.eGridCodingView);
        }

        /// <summary>
        /// Builds the whole screen for the current project while holding the project lock. The
        /// order matters: pairs must exist before SetAnswerPairs binds them,
        /// CreateCodeFrameDataGridColumns clears the answers grid's source so it has to run before
        /// SetAnswerPairs, and SetContextFilters and ArrangeChildren come after the grids are
        /// filled. Any exception ends the sequence early; the finally block still releases the lock
        /// and sets the finished event, so a caller waiting on it is released in every case.
        /// </summary>
        public void ProcessProjectWork(ManualResetEvent finished)
        {
            Project project = ((App)App.Current).GetProject(CodingSettings.Current.CurrentProjectID);
            ProjectStateInfo projectInfo = ((App)App.Current).GetProjectStateInfo(CodingSettings.Current.CurrentProjectID);
            projectInfo.GetLock(200);
            try
            {
                IsInLoopHierarchy = project.SourceQuestion.IsInLoopHierarchy();
                SetClosedResponsesList();
                GetAnswerPairsEx();
                CreateCodeFrameDataGridColumns();
                SetAnswerPairs();
                BindCodeFrame();
                SetContextFilters();
                ArrangeChildren();
                CheckEnableUndoRedo();
                this.UpdateLayout();
            }
            catch (Exception)
            {

            }
            finally
            {
                projectInfo.YieldLock();
                finished.Set();
            }
        }

        protected void InitialiseCodeFrame()
        {

        }

        /// <summary>
        /// One reset action per context filter control, run by Click_BtnClearFilters; resetting a
        /// control raises its change handler, which recomputes that filter.
        /// </summary>
        protected List<Action> ContextFilterClearDelegates = new List<Action>();
        /// <summary>
        /// Maps each context filter control to its question: the ComboBox or TextBox itself, or for
        /// a date filter the StackPanel that holds both pickers. The change handlers look up their
        /// sender here.
        /// </summary>
        protected Dictionary<object, Question> ContextFilterToQuestion = new Dictionary<object, Question>();
        /// <summary>
        /// Pairs let through by each filter, keyed by question: context questions, the source
        /// question for the open-text filter and the target question for the code filter. A pair is
        /// shown only if it is in every list, so a question with no entry does not narrow the
        /// result.
        /// </summary>
        protected Dictionary<Question, List<CodingAnswerPair>> QuestionToFilteredAnswers = new Dictionary<Question, List<CodingAnswerPair>>();
        /// <summary>
        /// Rebuilds the context filter area: forgets all filter state, removes the rows added last
        /// time, then adds one row per context question of type Open, Closed, Numeric or DateTime;
        /// questions of other types get no filter.
        /// </summary>
        private void SetContextFilters()
        {
            Project project = ((App)App.Current).GetProject(CodingSettings.Current.CurrentProjectID);
            ProjectStateInfo projectInfo = ((App)App.Current).GetProjectStateInfo(CodingSettings.Current.CurrentProjectID);

            ContextFilterToQuestion.Clear();
            QuestionToFilteredAnswers.Clear();
            ContextFilterClearDelegates.Clear();

            // Rows 0 and 1 are fixed and kept; the loop removes rows from the last one down to row
            // 2, so with 5 rows it removes rows 4, 3 and 2. It expects at least two rows, and with
            // exactly two it does not run.
            for (int i = FiltersGrid.RowDefinitions.Count - 1; 1 != i; i--)
            {
                // The children are copied to a list because they are removed from the grid while
                // being enumerated. The first pass removes every child below row 1, and later
                // passes find none.
                foreach (FrameworkElement fe in FiltersGrid.Children.ToList())
                {
                    if (1 < Grid.GetRow(fe))
                    {
                        FiltersGrid.Children.Remove(fe);
                    }
                }
                FiltersGrid.RowDefinitions.RemoveAt(i);
            }
            

            foreach (Question question in project.ContextQuestions.Values)
            {
                switch (question.QuestionType)
                {
                    case QuestionType.Open:
                    case QuestionType.Closed:
                    case QuestionType.Numeric:
                    case QuestionType.DateTime:
                        {
                            FiltersGrid.RowDefinitions.Add(new RowDefinition());
                            // The new row is the last one, so its index is Count - 1.
                            int row = FiltersGrid.RowDefinitions.Count - 1;

                            // The label shows the question's shortcut followed by a colon.
                            TextBlock label = new TextBlock() { Text = string.Format("{0}:", question.Shortcut) };
                            label.Style = Resources["FilterItemTextStyle"] as Style;
                            FiltersGrid.Children.Add(label);
                            Grid.SetColumn(label, 0);
                            Grid.SetRow(label, row);

                            // Declared inside the loop body, so every reset delegate below
                            // captures its own control and not the one made on the last pass.
                            FrameworkElement setter = null;
                            switch (question.QuestionType)
                            {
                                // Closed questions get a drop-down of their modalities; resetting
                                // sets the selection to null, which fires SelectionChanged with
                                // nothing added when something was selected, and the handler then
                                // lets every pair through.
                                case QuestionType.Closed:
                                    {
                                        setter = new ComboBox();
                                        ((ComboBox)setter).ItemsSource = question.Modalities;
                                        ((ComboBox)setter).ItemTemplate = Resources["ClosedContextFilterItemTemplate"] as DataTemplate;
                                        setter.Style = Resources["FilterComboStyle"] as Style;
                                        ((ComboBox)setter).SelectionChanged +=
                                            new SelectionChangedEventHandler(ClosedContextQuestion_SelectionChanged);
                                        ContextFilterClearDelegates.Add(new Action(() =>
                                            {
                                                ((ComboBox)setter).SelectedItem = null;
                                            }));
                                    }
                                    break;
                                // Open questions get a text box; resetting empties it, and the
                                // empty text makes the filter let every pair through.
                                case QuestionType.Open:
                                    {
                                        setter = new TextBox();
                                        setter.Style = Resources["FilterItemTextBlockStyle"] as Style;
                                        ((TextBox)setter).TextChanged +=
                                            new TextChangedEventHandler(OpenContextQuestion_TextChanged);
                                        ContextFilterClearDelegates.Add(new Action(() =>
                                        {
                                            ((TextBox)setter).Text = string.Empty;
                                        }));
                                    }
                                    break;
                                // Numeric questions get a text box that filters like an open one,
                                // and its Text is also bound two-way to a
                                // NumericContextBindableElement with all validation options on, so
                                // that element's validation is reported on the box.
                                // NumericContextQuestion_TextChanged pushes the text into the
                                // binding on every change.
                                case QuestionType.Numeric:
                                    {
                                        setter = new TextBox();
                                        setter.Style = Resources["FilterItemTextBlockStyle"] as Style;
                                        ((TextBox)setter).TextChanged +=
                                            new TextChangedEventHandler(NumericContextQuestion_TextChanged);

                                        NumericContextBindableElement bindable = new NumericContextBindableElement();
                                        Binding b = new Binding("Context");
                                        b.Mode = BindingMode.TwoWay;
                                        b.Source = bindable;
                                        b.ValidatesOnDataErrors = true;
                                        b.ValidatesOnExceptions = true;
                                        b.ValidatesOnNotifyDataErrors = true;
                                        ((TextBox)setter).SetBinding(TextBox.TextProperty, b);

                                        ContextFilterClearDelegates.Add(new Action(() =>
                                        {
                                            ((TextBox)setter).Text = string.Empty;
                                        }));
                                    }
                                    break;
                                // DateTime questions get a vertical panel holding, in this order,
                                // a from label, the minimum picker, a to label and the maximum
                                // picker. GetElementsAndSetDateTimeContextFilter finds the pickers
                                // by the positions 1 and 3, so this order must not change.
                                case QuestionType.DateTime:
                                    {
                                        StackPanel dateRangePanel = new StackPanel()
                                        {
                                            Orientation = Orientation.Vertical,
                                            HorizontalAlignment = HorizontalAlignment.Left
                                        };

                                        DatePicker minDate;
                                        TextBlock tbFromLabel = new TextBlock();
                                        tbFromLabel.Style = Resources["FilterItemDatePickerLabelStyle"] as Style;
                                        {
                                            // The label text is bound to a localised string in the
                                            // LocalResources resource, so it follows the
                                            // resource's value.
                                            Binding b = new Binding()
                                            {
                                                Path = new PropertyPath("Strings.ui_FromDateLabel"),
                                                Source = Resources["LocalResources"]
                                            };
                                            tbFromLabel.SetBinding(TextBlock.TextProperty, b);
                                        }

                                        dateRangePanel.Children.Add(tbFromLabel);

                                        minDate = new DatePicker();
                                        minDate.Style = Resources["FilterItemDatePickerStyle"] as Style;
                                        minDate.SelectedDateChanged +=
                                            new EventHandler<SelectionChangedEventArgs>(MinDateTimeContextQuestion_SelectedDateChanged);
                                        dateRangePanel.Children.Add(minDate);

                                        TextBlock tbToLabel = new TextBlock();
                                        tbToLabel.Style = Resources["FilterItemDatePickerLabelStyle"] as Style;
                                        {
                                            Binding b = new Binding()
                                            {
                                                Path = new PropertyPath("Strings.ui_ToDateLabel"),
                                                Source = Resources["LocalResources"]
                                            };
                                            tbToLabel.SetBinding(TextBlock.TextProperty, b);
                                        }

                                        dateRangePanel.Children.Add(tbToLabel);

                                        DatePicker maxDate = new DatePicker();
                                        maxDate.Style = Resources["FilterItemDatePickerStyle"] as Style;
                                        maxDate.SelectedDateChanged +=
                                            new EventHandler<SelectionChangedEventArgs>(MaxDateTimeContextQuestion_SelectedDateChanged);

                                        // Resetting puts the minimum picker at DateTime.MinValue
                                        // and the maximum at DateTime.MaxValue; once both changes
                                        // have been handled the bounds are the two extremes, which
                                        // SetDateTimeContextFilter treats as no filter.
                                        ContextFilterClearDelegates.Add(new Action(() =>
                                        {
                                            minDate.SelectedDate = DateTime.MinValue;
                                            maxDate.SelectedDate = DateTime.MaxValue;
                                        }));

                                        dateRangePanel.Children.Add(maxDate);

                                        // For dates the panel, not a picker, becomes the control
                                        // placed in the grid and used as the key in
                                        // ContextFilterToQuestion.
                                        setter = dateRangePanel;
                                    }
                                    break;
                            }
                            // The control goes into column 1 of the same row as its label.
                            FiltersGrid.Children.Add(setter);
                            Grid.SetColumn(setter, 1);
                            Grid.SetRow(setter, row);

                            ContextFilterToQuestion[setter] = question;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Both pickers go through the same method, which reads both bounds each time.
        /// </summary>
        void MinDateTimeContextQuestion_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            GetElementsAndSetDateTimeContextFilter(sender);
        }

        void MaxDateTimeContextQuestion_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            GetElementsAndSetDateTimeContextFilter(sender);
        }

        /// <summary>
        /// Finds both pickers through their shared parent panel and applies the date range. It
        /// throws if the sender is not a DatePicker or its parent is not a StackPanel. An empty
        /// picker becomes an open bound: DateTime.MinValue for the minimum and DateTime.MaxValue
        /// for the maximum, so setting only the minimum filters by a lower bound alone.
        /// </summary>
        private void GetElementsAndSetDateTimeContextFilter(object sender)
        {
            DatePicker sendingPicker = sender as DatePicker;
            if (null == sendingPicker) throw new Exception();

            StackPanel parent = sendingPicker.Parent as StackPanel;
            if (null == parent) throw new Exception();

            DatePicker minDate = parent.Children[1] as DatePicker;
            DatePicker maxDate = parent.Children[3] as DatePicker;

            if (null != minDate && null != maxDate)
            {
                // The panel is the key registered for the date filter in SetContextFilters.
                Question question = ContextFilterToQuestion[parent];

                SetDateTimeContextFilter(
                    question,
                    minDate.SelectedDate != null ? (DateTime)minDate.SelectedDate : DateTime.MinValue,
                    maxDate.SelectedDate != null ? (DateTime)maxDate.SelectedDate : DateTime.MaxValue);
            }
        }

        /// <summary>
        /// Stores the pairs whose interview has an answer to the question dated within minValue to
        /// maxValue, both inclusive, then applies all filters. When both bounds are the extremes,
        /// every pair passes. Any exception, such as a value that cannot be parsed, leaves the
        /// stored list and the grid as they were.
        /// </summary>
        private void SetDateTimeContextFilter(Question question, DateTime minValue, DateTime maxValue)
        {
            try
            {
                // FirstOrDefault returns the first answer that meets the whole test below, so any
                // one answer in range is enough for the pair to pass.
                IEnumerable<CodingAnswerPair> enmAnswerPairs =
                    (from pair in m_AllAnswerPairs
                     where (DateTime.MinValue == minValue && DateTime.MaxValue == maxValue) ||
                     (pair.OpenAnswer.Interview.Answers.FirstOrDefault
                        ((contextAnswer) =>
                             {
                                 if (contextAnswer.QuestionID == question.QuestionID)
                                 {
                                     // When the question is inside a loop, the context answer must
                                     // also have keys matching the open answer's keys, so a pair
                                     // is compared only with the answer from its own loop pass;
                                     // empty answers never pass.
                                     if ((question.IsInLoopHierarchy() ? StaticUtilities.CompareKeys(contextAnswer.Keys, pair.OpenAnswer.Keys) : true) &&
                                         contextAnswer.Values.Any() &&
                                         !string.IsNullOrEmpty(contextAnswer.Values.First()))
                                     {
                                         // The stored value is read as a double in en-US number
                                         // format and converted as an OLE Automation date; only
                                         // its date part is compared. Because the pickers give
                                         // dates at midnight, an answer at any time on the maximum
                                         // day passes.
                                         if (DateTime.FromOADate(Convert.ToDouble(contextAnswer.First, new System.Globalization.CultureInfo("en-US"))).Date >= minValue &&
                                             DateTime.FromOADate(Convert.ToDouble(contextAnswer.First, new System.Globalization.CultureInfo("en-US"))).Date <= maxValue)
                                         {
                                             return true;
                                         }
                                     }
                                 }
                                 return false;
                             }) != null)
                     select pair);

                QuestionToFilteredAnswers[question] = enmAnswerPairs.ToList();
                ApplyFilters();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Lets through the pairs whose interview has an answer to this question, key-matched when
        /// the question is in a loop, that contains the chosen modality's ID as a string. When not
        /// exactly one item was added, as when the selection is cleared, every pair passes.
        /// </summary>
        private void ClosedContextQuestion_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Question question = ContextFilterToQuestion[sender];
            Modality filterModality =
                (1 == e.AddedItems.Count) ? e.AddedItems[0] as Modality : null;

            IEnumerable<CodingAnswerPair> enmAnswerPairs =
                (from pair in m_AllAnswerPairs
                 where filterModality == null ||
                 (pair.OpenAnswer.Interview.Answers.FirstOrDefault
                    ((contextAnswer) =>
                        {
                            if (contextAnswer.QuestionID == question.QuestionID)
                            {
                                if (question.IsInLoopHierarchy() ? StaticUtilities.CompareKeys(contextAnswer.Keys, pair.OpenAnswer.Keys) : true)
                                {
                                    return contextAnswer.Values.Contains(filterModality.ModalityID.ToString());
                                } 
                            }
                            return false;
                        }) != null)
                 select pair);

            QuestionToFilteredAnswers[question] = enmAnswerPairs.ToList();
            ApplyFilters();
        }

        /// <summary>
        /// Filters by a case-insensitive substring of the context answer's first value, the same
        /// way as the open-text context filter; empty text lets every pair through.
        /// </summary>
        private void NumericContextQuestion_TextChanged(object sender, TextChangedEventArgs e)
        {
            ((FrameworkElement)sender).GetBindingExpression(TextBox.TextProperty).UpdateSource();

            Question question = ContextFilterToQuestion[sender];
            string filterText = ((TextBox)sender).Text;

            IEnumerable<CodingAnswerPair> enmAnswerPairs =
                (from pair in m_AllAnswerPairs
                 where filterText.Length == 0 ||
                 (pair.OpenAnswer.Interview.Answers.FirstOrDefault
                    ((contextAnswer) =>
                        {
                            if (contextAnswer.QuestionID == question.QuestionID)
                            {
                                if (question.IsInLoopHierarchy() ? StaticUtilities.CompareKeys(contextAnswer.Keys, pair.OpenAnswer.Keys) : true)
                                {
                                    return contextAnswer.First.ToUpper().Contains(filterText.ToUpper());
                                }
                            }
                            return false;
                        }) != null)
                 select pair);

            QuestionToFilteredAnswers[question] = enmAnswerPairs.ToList();
            ApplyFilters();
        }

        /// <summary>
        /// Filters by a case-insensitive substring of the context answer's first value; both sides
        /// are upper-cased before Contains. Empty text lets every pair through.
        /// </summary>
        private void OpenContextQuestion_TextChanged(object sender, TextChangedEventArgs e)
        {
            Question question = ContextFilterToQuestion[sender];
            string filterText = ((TextBox)sender).Text;

            IEnumerable<CodingAnswerPair> enmAnswerPairs =
                (from pair in m_AllAnswerPairs
                 where filterText.Length == 0 ||
                 (pair.OpenAnswer.Interview.Answers.FirstOrDefault
                    ((contextAnswer) =>
                        {
                            if (contextAnswer.QuestionID == question.QuestionID)
                            {
                                if (question.IsInLoopHierarchy() ? StaticUtilities.CompareKeys(contextAnswer.Keys, pair.OpenAnswer.Keys) : true)
                                {
                                    return contextAnswer.First.ToUpper().Contains(filterText.ToUpper());
                                }
                            }
                            return false;
                        }) != null)
                 select pair);

            QuestionToFilteredAnswers[question] = enmAnswerPairs.ToList();
            ApplyFilters();
        }

        /// <summary>
        /// Reacts to changed questions only when the target question is among them: the pairs are
        /// rebuilt and shown, the stored filter lists are carried over, the code filter is
        /// recomputed and all filters are applied again. With showAlert set, a message is then
        /// shown in the middle of the layout root.
        /// </summary>
        public void UpdateOnProjectChange(List<Question> changedQuestions, bool showAlert)
        {
            Project project = ((App)(App.Current)).GetProject(CodingSettings.Current.CurrentProjectID);
            
            if (changedQuestions.Contains(project.TargetQuestion))
            {
                SetClosedResponsesList();
                GetAnswerPairsEx();
                SetAnswerPairs();

                // The filters' stored lists are carried over to the new pairs by their open
                // answers; the code filter starts again from the new code list.
                foreach (Question question in QuestionToFilteredAnswers.Keys.ToList())
                {
                    // A set of the open answers in the old list allows a quick test for each new
                    // pair; a new pair whose open answer was not let through before stays filtered
                    // out.
                    HashSet<Answer> openAnswers = new HashSet<Answer>(QuestionToFilteredAnswers[question].Select(pair => pair.OpenAnswer));
                    QuestionToFilteredAnswers[question] = m_AllAnswerPairs.Where(pair => openAnswers.Contains(pair.OpenAnswer)).ToList();
                }
                // This replaces the carried-over list stored under the target question with one
                // built from the new pairs and the current code-list selection.
                FilterByClosedResponses();
                ApplyFilters();

                this.UpdateLayout();

                if (showAlert)
                {
                    TxtMessage.Text = Res.TargetQuestionUpdatedMsg;
                    ShowMessageArea(new Point(LayoutRoot.ActualWidth / 2, LayoutRoot.ActualHeight / 2));
                }
            }
        }

        /// <summary>
        /// Fills the code filter list with the project's target modalities, ordered by
        /// PresentableEntryCode.
        /// </summary>
        protected void SetClosedResponsesList()
        {
            Project project = ((App)App.Current).GetProject(CodingSettings.Current.CurrentProjectID);
            ProjectStateInfo projectInfo = ((App)App.Current).GetProjectStateInfo(project.ProjectID);
            ClosedResponseFilterList.ItemsSource = projectInfo.TargetModalities.OrderBy((mod) => mod.PresentableEntryCode);
        }

        /// <summary>
        /// Worker-thread body. For each interview in its slice, pairs every answer to the source
        /// question with the target answer whose keys match; if none exists, an empty target answer
        /// with the same keys is created and added to the interview, so every pair has a closed
        /// answer to code. It then fills up to MaxContextAnswers context slots and finally sets the
        /// finished event.
        /// </summary>
        public static void GetPairs(object info)
        {
            GetPairsInfo localInfo = info as GetPairsInfo;
            if (null == localInfo)
            {
                throw new ArgumentNullException();
            }

            // Context questions are ordered by question ID, the same order
            // CreateCodeFrameDataGridColumns uses, so slot n lines up with context column n.
            List<ActiveContext> activeContexts = localInfo.ProjectInfo.ActiveContext.OrderBy((a) => a.Question.QuestionID).ToList();

            foreach (Interview i in localInfo.Interviews)
            {
                IEnumerable<Answer> enOpenAnswers =
                    from answer in i.Answers
                    where answer.QuestionID == localInfo.Project.SourceQuestionID
                    select answer;
                IEnumerable<Answer> enClosedAnswers =
                    from answer in i.Answers
                    where answer.QuestionID == localInfo.Project.TargetQuestionID
                    select answer;

                // The open answers are copied to a list before the loop, which calls AddAnswer on
                // the same interview.
                foreach (Answer openAnswer in enOpenAnswers.ToList())
                {
                    CodingAnswerPair pair = new CodingAnswerPair();
                    pair.OpenAnswer = openAnswer;
                    // Only the first target answer with matching keys is used.
                    pair.ClosedAnswer = (from a in enClosedAnswers
                                         where StaticUtilities.CompareLists(a.Keys, openAnswer.Keys)
                                         select a).FirstOrDefault();
                    if (null == pair.ClosedAnswer)
                    {
                        Answer clone = new Answer();
                        clone.Interview = i;
                        clone.Keys.AddRange(pair.OpenAnswer.Keys);
                        clone.QuestionID = localInfo.Project.TargetQuestionID;
                        clone.Question = localInfo.Project.TargetQuestion;
                        pair.ClosedAnswer = clone;
                        i.AddAnswer(pair.ClosedAnswer);
                    }

                    // The loop stops at MaxContextAnswers or when the active contexts run out, and
                    // the index doubles as the slot number. A context question the interview has
                    // no answer for leaves its slot unset, and indexes above 9 fill no slot.
                    if (0 < activeContexts.Count())
                    {
                        int contextQuestionCount = 0;
                        while (contextQuestionCount != CodingAnswerPair.MaxContextAnswers && contextQuestionCount < activeContexts.Count())
                        {
                            ActiveContext context = activeContexts[contextQuestionCount];

                            // For a context question inside a loop, the context answer must match
                            // the open answer's keys through CompareSubLists; otherwise the first
                            // answer to that question is taken.
                            Answer contextAnswer = i.Answers.FirstOrDefault
                                ((a) =>
                                    (a.QuestionID == context.Question.QuestionID)
                                        && (context.Question.IsInLoopHierarchy() ? StaticUtilities.CompareSubLists(a.Keys, openAnswer.Keys) : true));
                            if (null != contextAnswer)
                            {
                                switch (contextQuestionCount)
                                {
                                    case 0: pair.ContextAnswer00 = new ContextAnswer() { Answer = contextAnswer }; break;
                                    case 1: pair.ContextAnswer01 = new ContextAnswer() { Answer = contextAnswer }; break;
                                    case 2: pair.ContextAnswer02 = new ContextAnswer() { Answer = contextAnswer }; break;
                                    case 3: pair.ContextAnswer03 = new ContextAnswer() { Answer = contextAnswer }; break;
                                    case 4: pair.ContextAnswer04 = new ContextAnswer() { Answer = contextAnswer }; break;
                                    case 5: pair.ContextAnswer05 = new ContextAnswer() { Answer = contextAnswer }; break;
                                    case 6: pair.ContextAnswer06 = new ContextAnswer() { Answer = contextAnswer }; break;
                                    case 7: pair.ContextAnswer07 = new ContextAnswer() { Answer = contextAnswer }; break;
                                    case 8: pair.ContextAnswer08 = new ContextAnswer() { Answer = contextAnswer }; break;
                                    case 9: pair.ContextAnswer09 = new ContextAnswer() { Answer = contextAnswer }; break;
                                    default: break;
                                }
                            }
                            contextQuestionCount++;
                        }
                    }

                    // Each thread adds only to its own packet's collection.
                    localInfo.CodingAnswerPairs.Add(pair);
                }
            }
            // Set after the last interview, which releases WaitHandle.WaitAll in GetAnswerPairsEx
            // once every thread has done so.
            localInfo.FinishedEvent.Set();
        }
        
        /// <summary>
        /// Builds all pairs in parallel, one thread per core, and blocks the caller until all of
        /// them finish. The first threads each take total / cores interviews (integer division) and
        /// the last takes the rest: with 10 interviews and 4 cores, threads 0 to 2 take 2 each and
        /// thread 3 takes 4. With fewer interviews than cores, every slice but the last is empty.
        /// Slices are disjoint, so each interview is handled by exactly one thread.
        /// </summary>
        private void GetAnswerPairsEx()
        {
            m_AllAnswerPairs.Clear();

            Project project = ((App)App.Current).GetProject(CodingSettings.Current.CurrentProjectID);
            ProjectStateInfo projectInfo = ((App)App.Current).GetProjectStateInfo(CodingSettings.Current.CurrentProjectID);

            IEnumerable<Interview> workingSet = project.Interviews.Values;
            int countWorkingSet = workingSet.Count() / StaticUtilities.GetCoreCount();

            ManualResetEvent[] events = new ManualResetEvent[StaticUtilities.GetCoreCount()];
            GetPairsInfo[] infos = new GetPairsInfo[StaticUtilities.GetCoreCount()];
            for (int i = 0; i < StaticUtilities.GetCoreCount(); i++)
            {
                ManualResetEvent thisEvent = new ManualResetEvent(false);
                thisEvent.Reset();
                events[i] = thisEvent;
                GetPairsInfo info = new GetPairsInfo()
                {
                    Project = project,
                    Interviews = (i < StaticUtilities.GetCoreCount() - 1) ? workingSet.Take(countWorkingSet) : workingSet,
                    FinishedEvent = events[i],
                    ProjectInfo = projectInfo
                };
                infos[i] = info;
                // Each thread gets the slice taken from the sequence as it stood before the Skip
                // below, so moving workingSet on does not change slices already handed out.
                new Thread(GetPairs).Start(info);
                workingSet = workingSet.Skip<Interview>(countWorkingSet);
            }

            // Blocks until every thread has set its event.
            WaitHandle.WaitAll(events);

            // Results are joined in slice order, so pairs keep the order of the interviews.
            foreach (GetPairsInfo info in infos)
            {
                m_AllAnswerPairs = m_AllAnswerPairs.Concat(info.CodingAnswerPairs).ToObservableCollection();
            }

            // A new view is made over the rebuilt list; SetAnswerPairs puts it on the grid.
            m_AllAnswerPairsView = new PagedCollectionView(m_AllAnswerPairs);
        }

        /// <summary>
        /// Builds the same pairs on the calling thread, without context answers. Unlike GetPairs,
        /// it passes every closed answer to AddAnswer, whether it was found or newly created.
        /// </summary>
        private void GetAnswerPairs()
        {
            m_AllAnswerPairs.Clear();

            Project currentProject = ((App)App.Current).GetProject(CodingSettings.Current.CurrentProjectID);

            for (int idxInterview = 0; idxInterview < currentProject.Interviews.Count; idxInterview++)
            {
                var cacheInterview = currentProject.Interviews.ElementAt(idxInterview);
                Interview interview = cacheInterview.Value;

                IEnumerable<Answer> enOpenAnswers =
                    from answer in interview.Answers
                    where answer.QuestionID == currentProject.SourceQuestionID
                    select answer;
                IEnumerable<Answer> enClosedAnswers =
                    from answer in interview.Answers
                    where answer.QuestionID == currentProject.TargetQuestionID
                    select answer;

                foreach (Answer openAnswer in enOpenAnswers.ToList())
                {
                    CodingAnswerPair pair = new CodingAnswerPair();
                    pair.OpenAnswer = openAnswer;
                    pair.ClosedAnswer = (from a in enClosedAnswers
                                         where StaticUtilities.CompareLists(a.Keys, openAnswer.Keys)
                                         select a).FirstOrDefault();
                    if (null == pair.ClosedAnswer)
                    {
                        Answer clone = new Answer();
                        clone.Interview = interview;
                        clone.Keys.AddRange(pair.OpenAnswer.Keys);
                        clone.QuestionID = currentProject.TargetQuestionID;
                        clone.Question = currentProject.TargetQuestion;
                        pair.ClosedAnswer = clone;
                    }

                    interview.AddAnswer(pair.ClosedAnswer);

                    m_AllAnswerPairs.Add(pair);
                }
            }

            m_AllAnswerPairsView = new PagedCollectionView(m_AllAnswerPairs);
        }

        /// <summary>
        /// Shows the full pair list, unfiltered, and updates the shown/total count text.
        /// </summary>
        protected void SetAnswerPairs()
        {
            OpenDataGrid.ItemsSource = m_AllAnswerPairsView;
            OpenDataGrid.UpdateLayout();
            SetFilterAnswerCountText();
        }

        /// <summary>
        /// Builds the answers grid's columns in this order: interview ID, loop item (only inside a
        /// loop hierarchy), editable open text, coded answers, then one column per active context
        /// question up to MaxContextAnswers. It is called again on each return from the code frame
        /// view.
        /// </summary>
        protected void CreateCodeFrameDataGridColumns()
        {
            Project project = ((App)App.Current).GetProject(CodingSettings.Current.CurrentProjectID);
            ProjectStateInfo projectInfo = ((App)App.Current).GetProjectStateInfo(CodingSettings.Current.CurrentProjectID);

            // The handler is removed first and added again at the end, so repeated calls leave
            // exactly one subscription and clearing the source below does not run the selection
            // handler.
            OpenDataGrid.SelectionChanged -= new SelectionChangedEventHandler(SelectionChanged_OpenDataGrid);

            OpenDataGrid.ItemsSource = null;
            OpenDataGrid.Columns.Clear();
            DataGridTemplateColumn colID = new DataGridTemplateColumn();
            colID.ClipboardContentBinding = new Binding("OpenAnswer.Interview.InterviewID");
            colID.Width = new DataGridLength(0, DataGridLengthUnitType.Auto);
            colID.IsReadOnly = true;
            colID.CanUserSort = true;
            colID.SortMemberPath = "OpenAnswer.Interview.InterviewID";
            colID.CellTemplate = (DataTemplate)Resources["IDColumnDataTemplate"];
            colID.HeaderStyle = (Style)Resources["DataGridHeaderStyle"];
            colID.Header = Res.ui_IDColumnHeader;
            OpenDataGrid.Columns.Add(colID);

            if (IsInLoopHierarchy)
            {
                DataGridTextColumn colLoopItem = new DataGridTextColumn();
                colLoopItem.ClipboardContentBinding = new Binding("OpenAnswerLoopItem");
                colLoopItem.Width = new DataGridLength(1, DataGridLengthUnitType.Star);
                colLoopItem.IsReadOnly = true;
                colLoopItem.CanUserSort = true;
                colLoopItem.SortMemberPath = "OpenAnswerLoopItem";
                colLoopItem.Binding = new Binding("OpenAnswerLoopItem");
                colLoopItem.ElementStyle = (Style)Resources["LoopItemElementStyle"];
                colLoopItem.CellStyle = (Style)Resources["TopLeftDataGridCellStyle"];
                colLoopItem.HeaderStyle = (Style)Resources["DataGridHeaderStyle"];
                colLoopItem.Header = Res.ui_LoopItemColumnHeader;
                OpenDataGrid.Columns.Add(colLoopItem);
            }

            DataGridTemplateColumn colOpen = new DataGridTemplateColumn();
            colOpen.ClipboardContentBinding = new Binding("OpenAnswer.First");
            colOpen.Width = new DataGridLength(1, DataGridLengthUnitType.Star);
            colOpen.IsReadOnly = false;
            colOpen.CanUserSort = true;
            colOpen.SortMemberPath = "OpenAnswer.First";
            colOpen.CellTemplate = (DataTemplate)Resources["OpenAnswerCellTemplate"];
            colOpen.CellEditingTemplate = (DataTemplate)Resources["OpenAnswerCellEditingTemplate"];
            colOpen.HeaderStyle = (Style)Resources["DataGridHeaderStyle"];
            colOpen.Header = Res.ui_OpenTextColumnHeader;
            OpenDataGrid.Columns.Add(colOpen);
            // The open-text column's position is saved here for search and cell editing.
            OpenAnswerColIndex = OpenDataGrid.Columns.Count() - 1;

            DataGridTemplateColumn colClosed = new DataGridTemplateColumn();
            colClosed.ClipboardContentBinding = new Binding("ClosedAnswer.Values")
            {
                Converter = new ValuesToEntryCodesConverter()
            };
            // The coded-answers column sorts by ClosedResponseList and copies to the clipboard as
            // entry codes through ValuesToEntryCodesConverter.
            colClosed.Width = new DataGridLength(1, DataGridLengthUnitType.SizeToHeader);
            colClosed.IsReadOnly = true;
            colClosed.CanUserSort = true;
            colClosed.SortMemberPath = "ClosedResponseList";
            colClosed.CellTemplate = (DataTemplate)Resources["CodedAnswersCellTemplate"];
            colClosed.HeaderStyle = (Style)Resources["DataGridHeaderStyle"];
            colClosed.Header = Res.ui_CodedAnswersColumnHeader;
            OpenDataGrid.Columns.Add(colClosed);

            // Same ordering by question ID as GetPairs, so the column for index n binds the pair's
            // slot n.
            IOrderedEnumerable<ActiveContext> sortedContextQuestions =
                projectInfo.ActiveContext.OrderBy((a) => a.Question.QuestionID);
            for (int questionIdx = 0; questionIdx != CodingAnswerPair.MaxContextAnswers && questionIdx < sortedContextQuestions.Count(); questionIdx++)
            {
                ActiveContext activeContext = sortedContextQuestions.ElementAt(questionIdx);

                switch (activeContext.Question.QuestionType)
                {
                    case QuestionType.Closed:
                        {
                            DataGridTextColumn colContext = new DataGridTextColumn();
                            colContext.Width = new DataGridLength(1, DataGridLengthUnitType.Star);
                            colContext.IsReadOnly = true;
                            colContext.CanUserSort = true;
                            colContext.SortMemberPath = string.Format("ContextAnswer{0:00}.SortMember", questionIdx);
                            // The two-digit format gives member names such as ContextAnswer03 for
                            // index 3. Closed answers are shown as short captions, DateTime
                            // answers through a date converter, and all other types as the
                            // answer's first value.
                            colContext.Binding = new Binding(string.Format("ContextAnswer{0:00}.Answer", questionIdx))
                            {
                                Converter = new AnswerToShortCaptionsConverter()
                            };
                            colContext.ElementStyle = (Style)Resources["ContextAnswerElementStyle"];
                            colContext.CellStyle = (Style)Resources["TopLeftDataGridCellStyle"];
                            colContext.HeaderStyle = (Style)Resources["DataGridHeaderStyle"];
                            colContext.Header = activeContext.Question.Shortcut;
                            OpenDataGrid.Columns.Add(colContext);
                        }
                        break;
                    case QuestionType.DateTime:
                        {
                            DataGridTextColumn colContext = new DataGridTextColumn();
                            colContext.Width = new DataGridLength(1, DataGridLengthUnitType.Star);
                            colContext.IsReadOnly = true;
                            colContext.CanUserSort = true;
                            colContext.SortMemberPath = string.Format("ContextAnswer{0:00}.SortMember", questionIdx);
                            colContext.Binding = new Binding(string.Format("ContextAnswer{0:00}.Answer", questionIdx))
                            {
                                Converter = new AnswerToDateTimeConverter()
                            };
                            colContext.ElementStyle = (Style)Resources["ContextAnswerElementStyle"];
                            colContext.CellStyle = (Style)Resources["TopLeftDataGridCellStyle"];
                            colContext.HeaderStyle = (Style)Resources["DataGridHeaderStyle"];
                            colContext.Header = activeContext.Question.Shortcut;
                            OpenDataGrid.Columns.Add(colContext);
                        }
                        break;
                    default:
                        {
                            DataGridTextColumn colContext = new DataGridTextColumn();
                            colContext.Width = new DataGridLength(1, DataGridLengthUnitType.Star);
                            colContext.IsReadOnly = true;
                            colContext.CanUserSort = true;
                            colContext.SortMemberPath = string.Format("ContextAnswer{0:00}.SortMember", questionIdx);
                            colContext.Binding = new Binding(string.Format("ContextAnswer{0:00}.Answer.First", questionIdx));
                            colContext.ElementStyle = (Style)Resources["ContextAnswerElementStyle"];
                            colContext.CellStyle = (Style)Resources["TopLeftDataGridCellStyle"];
                            colContext.HeaderStyle = (Style)Resources["DataGridHeaderStyle"];
                            colContext.Header = activeContext.Question.Shortcut;
                            OpenDataGrid.Columns.Add(colContext);
                        }
                        break;
                }
            }

            OpenDataGrid.SelectionChanged += new SelectionChangedEventHandler(SelectionChanged_OpenDataGrid);
        }

        /// <summary>
        /// Recomputes which codes appear selected and which can be selected, from the closed
        /// answers of all selected pairs; with nothing selected the code list keeps its previous
        /// state.
        /// </summary>
        protected void UpdateCodedModalities()
        {
            if (OpenDataGrid.SelectedItems.Count == 0)
            {
                return;
            }

            Project project = ((App)App.Current).GetProject(CodingSettings.Current.CurrentProjectID);
            ProjectStateInfo projectInfo = ((App)App.Current).GetProjectStateInfo(project.ProjectID);

            List<Answer> answers = new List<Answer>();

            foreach (CodingAnswerPair pair in OpenDataGrid.SelectedItems)
            {
                answers.Add(pair.ClosedAnswer);
            }

            projectInfo.RemapTargetModalitiesSelectedProperty(answers);
            projectInfo.RemapTargetModalitiesIsResponseSelectableProperty(answers);
        }

        /// <summary>
        /// Binds the code list one way to the project's target modalities; the empty path binds to
        /// that collection itself.
        /// </summary>
        private void BindCodeFrame()
        {
            Project project = ((App)App.Current).GetProject(CodingSettings.Current.CurrentProjectID);
            ProjectStateInfo projectInfo = ((App)App.Current).GetProjectStateInfo(project.ProjectID);

            Binding b = new Binding("");
            b.Mode = BindingMode.OneWay;
            b.Source = projectInfo.TargetModalities;
            CodeFrameDataGrid.SetBinding(DataGrid.ItemsSourceProperty, b);
        }

        /// <summary>
        /// Returns the first answer to the target question that contains the modality ID as a
        /// string and whose keys match the open answer's keys, or null if there is none.
        /// </summary>
        protected Answer GetCodedAnswer(Project project, long modalityID, Interview interview, Answer answerOpen)
        {
            foreach (Answer answer in interview.Answers)
            {
                if (answer.QuestionID == project.TargetQuestion.QuestionID &&
                    answer.Values.Contains(modalityID.ToString()) &&
                    StaticUtilities.CompareLists(answer.Keys, answerOpen.Keys))
                {
                    return answer;
                }
            }
            return null;
        }

        /// <summary>
        /// Starts from all pairs and keeps only those present in every stored, non-null filter
        /// list. For example, if three filters let through 100, 40 and 10 pairs, at most 10 are
        /// shown. The new view copies the sort of the grid's current view, so it expects the grid
        /// to already hold a PagedCollectionView.
        /// </summary>
        private void ApplyFilters()
        {
            IEnumerable<CodingAnswerPair> workingSet = m_AllAnswerPairs.ToList();
            foreach (IEnumerable<CodingAnswerPair> filter in QuestionToFilteredAnswers.Values)
            {
                if (null != filter)
                {
                    // Intersect also drops duplicates and keeps the order of the working set.
                    workingSet = workingSet.Intersect(filter).ToList();
                }
            }

            PagedCollectionView newView = new PagedCollectionView(workingSet);
            PagedCollectionView oldView = OpenDataGrid.ItemsSource as PagedCollectionView;
            CopySorting(oldView, ref newView);

            OpenDataGrid.ItemsSource = newView;
            SetFilterAnswerCountText();
        }

        /// <summary>
        /// Shows the visible count as the first value and the total as the second; the singular or
        /// plural text is picked by the total count, so with one pair in all the singular form is
        /// used.
        /// </summary>
        private void SetFilterAnswerCountText()
        {
            TxtFilterAnswerCount.Text = string.Format(
                ((1 == m_AllAnswerPairs.Count()) ? Res.FilterAnswerCount : Res.FilterAnswerCountPlural),
                ((PagedCollectionView)OpenDataGrid.ItemsSource).Count,
                m_AllAnswerPairs.Count());
        }

        /// <summary>
        /// Copies the sort descriptions in their order, so primary and secondary sorts survive the
        /// change of view.
        /// </summary>
        private void CopySorting(PagedCollectionView oldPagedCollectionView, ref PagedCollectionView newPagedCollectionView)
        {
            foreach (SortDescription sortDescrip in oldPagedCollectionView.SortDescriptions.ToList())
            {
                newPagedCollectionView.SortDescriptions.Add(sortDescrip);
            }
        }

        /// <summary>
        /// Case-insensitive substring filter on the open text; empty text lets every pair through.
        /// It shows its own result at once and stores it under the source question, and callers
        /// then run ApplyFilters to combine it with the other filters.
        /// </summary>
        private void FilterByOpenAnswer()
        {
            IEnumerable<CodingAnswerPair> workingSet =
                from item in m_AllAnswerPairs
                where OpenAnswerFilterText.Text.Length == 0 ||
                        (item.OpenAnswer.First.ToUpper().Contains(OpenAnswerFilterText.Text.ToUpper()))
                select item;

            PagedCollectionView newView = new PagedCollectionView(workingSet);
            CopySorting((PagedCollectionView)OpenDataGrid.ItemsSource, ref newView);

            OpenDataGrid.ItemsSource = newView;

            Project project = ((App)App.Current).GetProject(CodingSettings.Current.CurrentProjectID);
            QuestionToFilteredAnswers[project.SourceQuestion] = workingSet.ToList();
        }

        /// <summary>
        /// Lets through pairs whose closed answer shares at least one modality ID with the codes
        /// selected in the filter list; with no selection every pair passes. The result is stored
        /// under the target question.
        /// </summary>
        private void FilterByClosedResponses()
        {
            IEnumerable<string> selectedModalityIDs = from modality in ClosedResponseFilterList.SelectedItems.Cast<TargetModality>()
                                                      select Convert.ToString(modality.ModalityID);

            IEnumerable<CodingAnswerPair> workingSet =
                    from item in m_AllAnswerPairs
                    where selectedModalityIDs.Count() == 0
                            || (item.ClosedAnswer.Values.Intersect(selectedModalityIDs).Count() != 0)
                    select item;

            Project project = ((App)App.Current).GetProject(CodingSettings.Current.CurrentProjectID);
            
            QuestionToFilteredAnswers[project.TargetQuestion] = workingSet.ToList();
        }

        /// <summary>
        /// Filters again on every key release in the open-text filter box.
        /// </summary>
        private void KeyUp_OpenAnswerFilterText(object sender, KeyEventArgs e)
        {
            FilterByOpenAnswer();
            ApplyFilters();
        }

        private void SelectionChanged_ClosedResponseFilterList(object sender, SelectionChangedEventArgs e)
        {
            FilterByClosedResponses();
            ApplyFilters();
        }

        /// <summary>
        /// Rebuilds the TextBlock as three runs, the middle one bold and red. For "hello world"
        /// with index 6 and length 5 the runs are "hello ", "world" and "". Index plus length must
        /// not exceed the text's length.
        /// </summary>
        private void AddSelection(TextBlock t, int subStringIndex, int subStringLength)
        {
            string text = t.Text;
            Run runStart = new Run() { Text = text.Substring(0, subStringIndex) };
            Run runSel = new Run() { Text = text.Substring(subStringIndex, subStringLength) };
            runSel.FontWeight = FontWeights.Bold;
            runSel.Foreground = new SolidColorBrush(Colors.Red);
            Run runEnd = new Run() { Text = text.Substring(subStringIndex + subStringLength) };

            t.Inlines.Clear();
            t.Inlines.Add(runStart);
            t.Inlines.Add(runSel);
            t.Inlines.Add(runEnd);
        }

        /// <summary>
        /// Clears the match highlight on every pair in the current view; -1 marks no highlight.
        /// </summary>
        private void RemoveAllSelection()
        {
            foreach (CodingAnswerPair item in OpenDataGrid.ItemsSource)
            {
                RemoveAnySelection(item);
            }
        }
        private void RemoveAnySelection(CodingAnswerPair item)
        {
            item.OpenSelectionStart = -1;
            item.OpenSelectionEnd = -1;
        }

        /// <summary>
        /// Keeps the code list, highlights and search state in step with the answers selection.
        /// Deselected pairs lose their highlight, and the last match is forgotten, so a later
        /// replace searches again instead of acting on a row that is no longer selected.
        /// </summary>
        private void SelectionChanged_OpenDataGrid(object sender, SelectionChangedEventArgs e)
        {
            UpdateCodedModalities();

            foreach (CodingAnswerPair pair in e.RemovedItems)
            {
                RemoveAnySelection(pair);
            }
            lastFoundRow = -1;
            lastFoundPos = -1;

            // The shared selection list is what a code toggle acts on, so it must match the grid
            // after every change.
            SynchroniseSelectedAnswersList();
        }

        /// <summary>
        /// Copies the grid's selected pairs into the SelectedList resource, which
        /// SimulateResponseClick passes to the code's toggle command.
        /// </summary>
        private void SynchroniseSelectedAnswersList()
        {
            SelectedList globalSelectList = this.Resources["SelectedList"] as SelectedList;
            globalSelectList.TheList.Clear();

            foreach (CodingAnswerPair pair in OpenDataGrid.SelectedItems)
            {
                globalSelectList.TheList.Add(pair);
            }
        }

        private void PreparingCellForEdit_OpenDataGrid(object sender, DataGridPreparingCellForEditEventArgs e)
        {
            // Preselects the last match in the editing text box of the open-text column.
            if (OpenAnswerColIndex == e.Column.DisplayIndex && -1 != lastFoundPos)
            {
                // Only an editing template whose cell content is a TextBox gets the match
                // selected.
                TextBox tbxCell = OpenDataGrid.Columns[OpenAnswerColIndex].
                                        GetCellContent((CodingAnswerPair)OpenDataGrid.SelectedItem) as TextBox;
                if (null != tbxCell)
                {
                    tbxCell.Select(lastFoundPos, lastSearchString.Length);
                }
            }
        }

        /// <summary>
        /// Text of the last match, used by ReplaceText to cut the matched text out.
        /// </summary>
        private string lastFindText = string.Empty;
        /// <summary>
        /// Last search text, whether or not it was found; SearchForText resumes after a match of
        /// this length.
        /// </summary>
        private string lastSearchString = string.Empty;
        /// <summary>
        /// Row and position where the next search in the same row resumes; unlike the lastFound
        /// fields, a selection change does not reset them.
        /// </summary>
        private int lastSearchRow = -1;
        private int lastSearchPos = -1;
        /// <summary>
        /// Row and position of the last match, -1 when there is none; they are reset whenever the
        /// answers selection changes.
        /// </summary>
        private int lastFoundRow = -1;
        private int lastFoundPos = -1;

        private bool IsShowingSearch()
        {
            return SearchGridBorder.Visibility == Visibility.Visible;
        }

        #region Search dragging
        /// <summary>
        /// Capturing the mouse keeps the drag going while the pointer is outside the box; positions
        /// are taken in root coordinates.
        /// </summary>
        private void MouseLeftButtonDown_SearchGrid(object sender, MouseButtonEventArgs e)
        {
            ((FrameworkElement)sender).CaptureMouse();
            isDraggingSearch = true;
            dragLastPos = e.GetPosition(null);
        }

        private void MouseLeftButtonUp_SearchGrid(object sender, MouseButtonEventArgs e)
        {
            ((FrameworkElement)sender).ReleaseMouseCapture();
            isDraggingSearch = false;
        }

        /// <summary>
        /// Moves the box by the mouse movement since the last event, clamped to the canvas, and
        /// saves the new place after each move.
        /// </summary>
        private void MouseMove_SearchGrid(object sender, MouseEventArgs e)
        {
            if (isDraggingSearch)
            {
                Point pos = e.GetPosition(null);
                double offsetX = pos.X - dragLastPos.X;
                double offsetY = pos.Y - dragLastPos.Y;

                double newLeft;
                // Clamping: with left 10 and a move of -25 the box stops at 0; on a canvas 800
                // wide with a box 300 wide at left 480, a move of +40 would end at 820, so left
                // becomes 800 - 300 = 500.
                if (0 > Canvas.GetLeft(SearchGridBorder) + offsetX)
                {
                    newLeft = 0;
                }
                else if (AnswersCanvas.ActualWidth < (Canvas.GetLeft(SearchGridBorder) + SearchGridBorder.ActualWidth + offsetX))
                {
                    newLeft = (AnswersCanvas.ActualWidth - SearchGridBorder.ActualWidth);
                }
                else
                {
                    newLeft = Canvas.GetLeft(SearchGridBorder) + offsetX;
                }
                double newTop;
                if (0 > Canvas.GetTop(SearchGridBorder) + offsetY)
                {
                    newTop = 0;
                }
                else if (AnswersCanvas.ActualHeight < (Canvas.GetTop(SearchGridBorder) + SearchGridBorder.ActualHeight + offsetY))
                {
                    newTop = (AnswersCanvas.ActualHeight - SearchGridBorder.ActualHeight);
                }
                else
                {
                    newTop = Canvas.GetTop(SearchGridBorder) + offsetY;
                }

                Canvas.SetLeft(SearchGridBorder, newLeft);
                Canvas.SetTop(SearchGridBorder, newTop);

                dragLastPos = pos;

                SaveSearchPosition();
            }
        }

        /// <summary>
        /// Saved so ArrangeChildren can put the box back in the same place.
        /// </summary>
        private void SaveSearchPosition()
        {
            CodingSettings.Current.SearchBoxLeft = Canvas.GetLeft(SearchGridBorder);
            CodingSettings.Current.SearchBoxTop = Canvas.GetTop(SearchGridBorder);
        }
        #endregion

        /// <summary>
        /// Shows the box only when hidden, so repeated clicks do not restart the fade-in.
        /// </summary>
        private void Click_BtnShowSearch(object sender, RoutedEventArgs e)
        {
            if (false == IsShowingSearch())
            {
                ShowSearch();
            }
        }

        private void Click_BtnCloseSearch(object sender, RoutedEventArgs e)
        {
            CloseSearch();
        }

        /// <summary>
        /// If the find text differs from the last search and the last match row is still in the
        /// view, its highlight is cleared before searching. If nothing is found, every highlight is
        /// cleared.
        /// </summary>
        private void Click_BtnFindNext(object sender, RoutedEventArgs e)
        {
            if (0 != lastSearchString.CompareTo(FindWhatText.Text)
                && -1 != lastFoundRow && lastFoundRow < ((PagedCollectionView)OpenDataGrid.ItemsSource).Count)
            {
                RemoveAnySelection((CodingAnswerPair)((PagedCollectionView)OpenDataGrid.ItemsSource)[lastFoundRow]);
            }

            string finder = FindWhatText.Text;
            if (!SearchForText(finder, ChkMatchCase.IsChecked == true))
            {
                RemoveAllSelection();
            }
        }

        private void Click_BtnReplace(object sender, RoutedEventArgs e)
        {
            string find = FindWhatText.Text;
            string replance = ReplaceWithText.Text;

            ReplaceText(find, replance, ChkMatchCase.IsChecked == true);
        }

        private void Click_BtnReplaceAll(object sender, RoutedEventArgs e)
        {
            string find = FindWhatText.Text;
            string replance = ReplaceWithText.Text;

            ReplaceAllText(find, replance, ChkMatchCase.IsChecked == true);
        }

        /// <summary>
        /// Escape anywhere in the search box closes it.
        /// </summary>
        private void KeyUp_SearchGridBorder(object sender, KeyEventArgs e)
        {
            if (Key.Escape == e.Key)
            {
                e.Handled = true;
                CloseSearch();
            }
        }

        /// <summary>
        /// Enter searches from the current position; the find buttons are refreshed after every key
        /// because this runs on key release, when the text already holds the change.
        /// </summary>
        private void KeyUp_FindWhatText(object sender, KeyEventArgs e)
        {
            if (Key.Enter == e.Key)
            {
                e.Handled = true;
                string finder = FindWhatText.Text;
                SearchForText(finder, ChkMatchCase.IsChecked == true);
            }
            else if (Key.Escape == e.Key)
            {
                e.Handled = true;
                CloseSearch();
            }
            CheckEnableFindButtons();
        }

        private void KeyUp_ReplaceWithText(object sender, KeyEventArgs e)
        {
            CheckEnableFindButtons();
        }

        /// <summary>
        /// Find, replace and replace all need non-empty find text.
        /// </summary>
        private void CheckEnableFindButtons()
        {
            BtnFindNext.IsEnabled = FindWhatText.Text.Length > 0;
            BtnReplace.IsEnabled = FindWhatText.Text.Length > 0;
            BtnReplaceAll.IsEnabled = FindWhatText.Text.Length > 0;
        }

        /// <summary>
        /// Shows the box, raises AnswersCanvas above CodesGrid so the box can be used, selects the
        /// find text so typing replaces it, and starts the fade-in. ShowSearchFadeOut_Completed
        /// undoes the stacking.
        /// </summary>
        private void ShowSearch()
        {
            SearchGridBorder.Visibility = System.Windows.Visibility.Visible;

            int zIndex = Canvas.GetZIndex(CodesGrid);

            Canvas.SetZIndex(AnswersCanvas, zIndex + 1);

            FindWhatText.SelectAll();
            FindWhatText.Focus();

            ShowSearchFadeIn.Begin();
        }

        /// <summary>
        /// Only starts the fade-out; ShowSearchFadeOut_Completed hides the box and moves focus when
        /// the animation ends.
        /// </summary>
        private void CloseSearch()
        {
            ShowSearchFadeOut.Begin();
        }

        /// <summary>
        /// Walks up the visual parents recursively until it reaches a DataGridRow; returns null if
        /// VisualTreeHelper throws InvalidOperationException.
        /// </summary>
        private DataGridRow GetDataGridRow(UIElement child)
        {
            try
            {
                UIElement parent = VisualTreeHelper.GetParent(child) as UIElement;
                if (typeof(DataGridRow) == parent.GetType())
                {
                    return (DataGridRow)parent;
                }
                // recursively search up the tree
                return GetDataGridRow(parent);
            }
            catch (InvalidOperationException)
            {
                return null;
            }
        }

        /// <summary>
        /// Queued through the dispatcher, so the selected item is read after the current handler
        /// ends; called at the start of SearchForText, it scrolls to the row the search selects.
        /// </summary>
        private void ScrollCurrentSelectionIntoView()
        {
            Dispatcher.BeginInvoke(() =>
            {
                OpenDataGrid.ScrollIntoView(OpenDataGrid.SelectedItem, OpenDataGrid.CurrentColumn);
            });
        }

        private bool bLastSearchSuccess;
        /// <summary>
        /// Finds the next match of searchString in the open text of the rows in the current view,
        /// starting at the selected row and wrapping to the top. It selects the row, puts the
        /// open-text column current, highlights the match and records it. It returns false for an
        /// empty view or empty search text, leaving all state unchanged.
        /// </summary>
        private bool SearchForText(string searchString, bool matchCase)
        {
            if (0 == ((PagedCollectionView)OpenDataGrid.ItemsSource).Count || 0 == searchString.Length)
            {
                return false;
            }

            bool bBeginAfterCurrentText = false;
            int indexOfCurrentElement = 0;
            int scanStartIndex;
            if (-1 != OpenDataGrid.SelectedIndex)
            {
                scanStartIndex = OpenDataGrid.SelectedIndex;
            }
            else
            {
                scanStartIndex = 0;
            }

            ScrollCurrentSelectionIntoView();

            // When the search starts on the row of the last search, it resumes after the previous
            // match if the row still has room. For example, with text 20 long, a last match at 5
            // and a last and new search text of length 3, 5 + 3 + 3 = 11 <= 20, so the search
            // resumes at position 8. Otherwise it moves to the next row, wrapping past the last
            // row to 0.
            if (scanStartIndex == lastSearchRow)
            {
                CodingAnswerPair pair
                    = ((PagedCollectionView)OpenDataGrid.ItemsSource)[scanStartIndex] as CodingAnswerPair;
                if (null != pair &&
                    -1 != lastSearchPos &&
                    0 != lastSearchString.Length &&
                    (lastSearchPos + lastSearchString.Length + (searchString.Length)) <= pair.OpenAnswer.First.Length)
                {
                    indexOfCurrentElement = lastSearchPos;
                    bBeginAfterCurrentText = true;
                }
                else
                {
                    if (scanStartIndex + 1 >= ((PagedCollectionView)OpenDataGrid.ItemsSource).Count) scanStartIndex = 0;
                    else scanStartIndex++;

                    indexOfCurrentElement = 0;
                }
            }

            // Counts rows examined; it ends a search that found nothing.
            int iSanity = 0;
            bool bFoundSearchString = false;
            while (true)
            {
                // Wraps past the last row to the first.
                if (scanStartIndex >= ((PagedCollectionView)OpenDataGrid.ItemsSource).Count)
                {
                    scanStartIndex = 0;
                    indexOfCurrentElement = 0;
                }

                CodingAnswerPair curPair
                    = ((PagedCollectionView)OpenDataGrid.ItemsSource)[scanStartIndex] as CodingAnswerPair;

                if (null != curPair)
                {
                    // Rows too short to hold the search text from the starting offset are skipped
                    // without searching.
                    if ((indexOfCurrentElement + searchString.Length) <= curPair.OpenAnswer.First.Length)
                    {
                        // On a resumed row, the search starts at the end of the previous match, so
                        // the same hit is not found again and a match right after it is.
                        int indexOf = curPair.OpenAnswer.First.IndexOf(
                            searchString,
                            indexOfCurrentElement + (bBeginAfterCurrentText ? lastSearchString.Length : 0),
                            matchCase ? StringComparison.InvariantCulture : StringComparison.InvariantCultureIgnoreCase);

                        if (-1 != indexOf)
                        {
                            // Changing SelectedIndex raises SelectionChanged_OpenDataGrid, which
                            // clears lastFoundRow and lastFoundPos, so they are assigned after it.
                            OpenDataGrid.SelectedIndex = scanStartIndex;
                            OpenDataGrid.CurrentColumn = OpenDataGrid.Columns[OpenAnswerColIndex];
                            bFoundSearchString = true;
                            lastFoundRow = scanStartIndex;
                            lastFoundPos = indexOf;
                            lastSearchRow = scanStartIndex;
                            lastSearchPos = indexOf;
                            lastFindText = searchString;
                            // The highlight end is inclusive: a match at 8 of length 3 marks
                            // characters 8 to 10.
                            curPair.OpenSelectionStart = indexOf;
                            curPair.OpenSelectionEnd = indexOf + searchString.Length - 1;
                            bFoundSearchString = true;
                            break;
                        }
                    }

                    // Only the first row examined resumes after the previous match; every later
                    // row is searched from its start.
                    bBeginAfterCurrentText = false;
                }
                else
                {
                    // An item that is not a CodingAnswerPair ends the search with no state change.
                    return false;
                }

                // With 4 rows the loop stops after 5 examinations: the starting row, the other
                // three, and the starting row again from position 0, so matches before the resume
                // point in that row are found after wrapping.
                if ((++iSanity) == ((PagedCollectionView)OpenDataGrid.ItemsSource).Count + 1)
                {
                    bFoundSearchString = false;
                    lastFoundRow = -1;
                    lastFoundPos = -1;

                    //restore state
                    lastSearchRow = scanStartIndex;
                    lastSearchPos = indexOfCurrentElement;
                    break;
                }

                scanStartIndex++;
                indexOfCurrentElement = 0;
            }

            // Kept for CheckSelectedText, which acts only after a successful search.
            bLastSearchSuccess = bFoundSearchString;
            lastSearchString = searchString;
            return bFoundSearchString;
        }

        /// <summary>
        /// True when the last search succeeded, its row is still selected, and the text at the
        /// match position, for the length of the last search text, equals rhs under the chosen case
        /// rule. Any selection change resets lastFoundRow to -1, so after one this is false.
        /// </summary>
        private bool CheckSelectedText(string rhs, bool matchCase)
        {
            if (null == OpenDataGrid.SelectedItem)
            {
                return false;
            }

            if (bLastSearchSuccess && lastFoundRow == OpenDataGrid.SelectedIndex)
            {
                CodingAnswerPair pair = OpenDataGrid.SelectedItem as CodingAnswerPair;
                if (null != pair)
                {
                    if (0 == string.Compare(
                        pair.OpenAnswer.First.Substring(lastFoundPos, lastSearchString.Length),
                        rhs,
                        matchCase ? StringComparison.InvariantCulture : StringComparison.InvariantCultureIgnoreCase))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Replaces the current match if it still holds the find text; otherwise it searches first
        /// and replaces only if the search lands on a match. The change runs as an undoable
        /// command, then the next match is searched for.
        /// </summary>
        private void ReplaceText(string from, string to, bool matchCase)
        {
            if (CheckSelectedText(from, matchCase) || (SearchForText(from, matchCase) && CheckSelectedText(from, matchCase)))
            {
                if (null != OpenDataGrid.SelectedItem)
                {
                    CodingAnswerPair pair = OpenDataGrid.SelectedItem as CodingAnswerPair;
                    if (null != pair)
                    {
                        Answer openAnswer = pair.OpenAnswer;
                        // The new text is the part before the match, the replacement, and the rest
                        // after the matched length; for "red car" with "car" at 4 and "bus" as
                        // replacement, this gives "red " + "bus" + "" = "red bus".
                        string newText = openAnswer.First.Substring(0, lastFoundPos) +
                                            to +
                                            openAnswer.First.Substring(lastFoundPos + lastFindText.Length);
                        ((App)App.Current).CommandMgr.Execute(
                            new ChangeOpenAnswerCommand(
                                CodingSettings.Current.CurrentProjectID,
                                CodingSettings.Current.CurrentSurveyID,
                                openAnswer.Interview,
                                openAnswer,
                                newText),
                            new ChangeOpenAnswerMemento(),
                            true);
                    }
                }

                // The next search resumes in the same row after the stored position, which was
                // measured before the replacement.
                SearchForText(from, matchCase);
            }
        }

        /// <summary>
        /// Replaces every occurrence of the find text in every answer of the current, filtered
        /// view. Each changed answer gets its own command, grouped in one
        /// MetaChangeOpenAnswerCommand so one undo reverts them all. Nothing runs when no answer
        /// contains the text.
        /// </summary>
        private void ReplaceAllText(string from, string to, bool matchCase)
        {
            MetaChangeOpenAnswerCommand command =
                new MetaChangeOpenAnswerCommand(
                    CodingSettings.Current.CurrentProjectID,
                    CodingSettings.Current.CurrentSurveyID);

            foreach (CodingAnswerPair item in OpenDataGrid.ItemsSource)
            {
                if (-1 != (item.OpenAnswer.First.IndexOf(
                            from,
                            matchCase ? StringComparison.InvariantCulture : StringComparison.InvariantCultureIgnoreCase)))
                {
                    string newText = StaticUtilities.Replace(
                            item.OpenAnswer.First,
                            from,
                            to,
                            matchCase ? StringComparison.InvariantCulture : StringComparison.InvariantCultureIgnoreCase);
                    command.AddCommand(
                            new ChangeOpenAnswerCommand(
                                CodingSettings.Current.CurrentProjectID,
                                CodingSettings.Current.CurrentSurveyID,
                                item.OpenAnswer.Interview,
                                item.OpenAnswer,
                                newText));
                }
            }

            // The memento receives the list of answers the grouped commands change.
            if (0 < command.Commands.Count)
            {
                ((App)App.Current).CommandMgr.Execute(
                    command,
                    new MetaChangeOpenAnswerMemento(
                        command.Commands.Cast<ChangeOpenAnswerCommand>().Select(
                            (changeCommand) => changeCommand._answer).ToList()),
                    true);
            }
        }

        /// <summary>
        /// Returns the first target modality whose entry code equals the text, ignoring case under
        /// the current culture, or null when none does.
        /// </summary>
        private TargetModality GetSelectedModality(string entryCode)
        {
            Project project = ((App)App.Current).GetProject(CodingSettings.Current.CurrentProjectID);
            ProjectStateInfo projectInfo = ((App)App.Current).GetProjectStateInfo(project.ProjectID);
            return projectInfo.TargetModalities.FirstOrDefault((coded) =>
                0 == String.Compare(coded.PresentableEntryCode, entryCode, StringComparison.CurrentCultureIgnoreCase));
        }

        /// <summary>
        /// Keyboard shortcuts for the whole screen. Escape closes the search box when it is shown.
        /// Keys coming from a TextBox or a subclass are left to it; for the rest, Control or Apple
        /// with Z undoes, with Y redoes, and with F opens search. Undo and redo beep when there is
        /// nothing to undo or redo.
        /// </summary>
        private void KeyUp_LayoutRoot(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                if (IsShowingSearch())
                {
                    CloseSearch();
                    e.Handled = true;
                    return;
                }
            }
            else if (typeof(TextBox) != (((e.OriginalSource as FrameworkElement)).GetType()) &&
                false == ((e.OriginalSource as FrameworkElement)).GetType().IsSubclassOf(typeof(TextBox)))
            {
                if (Key.Z == e.Key &&
                    ((ModifierKeys.Control == (Keyboard.Modifiers & ModifierKeys.Control))
                        || (ModifierKeys.Apple == (Keyboard.Modifiers & ModifierKeys.Apple))))
                {
                    Project project = ((App)App.Current).GetProject(CodingSettings.Current.CurrentProjectID);
                    if (0 < ((App)App.Current).CommandMgr.UndoCount(project.ProjectID))
                    {
                        Undo();
                    }
                    else
                    {
                        ((App)App.Current).GlobalBeepTS();
                    }
                    e.Handled = true;
                    return;
                }
                if (Key.Y == e.Key &&
                    ((ModifierKeys.Control == (Keyboard.Modifiers & ModifierKeys.Control))
                        || (ModifierKeys.Apple == (Keyboard.Modifiers & ModifierKeys.Apple))))
                {
                    Project project = ((App)App.Current).GetProject(CodingSettings.Current.CurrentProjectID);
                    if (0 < ((App)App.Current).CommandMgr.RedoCount(project.ProjectID))
                    {
                        Redo();
                    }
                    else
                    {
                        ((App)App.Current).GlobalBeepTS();
                    }
                    e.Handled = true;
                    return;
                }

                // When search is already open, Control+F is not marked handled.
                if (Key.F == e.Key &&
                    ((ModifierKeys.Control == (Keyboard.Modifiers & ModifierKeys.Control))
                        || (ModifierKeys.Apple == (Keyboard.Modifiers & ModifierKeys.Apple))))
                {
                    if (false == IsShowingSearch())
                    {
                        ShowSearch();
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Types codes from the keyboard: a character typed outside text boxes with no Control,
        /// Alt, Windows or Apple modifier is added to m_EntryCodeKeys, and when the collected text
        /// matches a code's entry code, the buffer is reset and that code is toggled for the
        /// selected answers.
        /// </summary>
        private void TextInput_LayoutRoot(object sender, TextCompositionEventArgs e)
        {
            if (typeof(TextBox) != (((e.OriginalSource as FrameworkElement)).GetType()) &&
                false == ((e.OriginalSource as FrameworkElement)).GetType().IsSubclassOf(typeof(TextBox)) &&
                0 == (ModifierKeys.Control & Keyboard.Modifiers) &&
                0 == (ModifierKeys.Alt & Keyboard.Modifiers) &&
                0 == (ModifierKeys.Windows & Keyboard.Modifiers) &&
                0 == (ModifierKeys.Apple & Keyboard.Modifiers))
            {
                if (0 < e.Text.Length)
                {
                    char newChar = e.Text[0];

                    string entryCodeText =
                        m_EntryCodeKeys.AppendChar(newChar);
                    TargetModality selectedModality = GetSelectedModality(entryCodeText);

                    if (null != selectedModality)
                    {
                        m_EntryCodeKeys.ResetCurrent();
                        SimulateResponseClick(selectedModality);
                    }
                }
            }
        }

        private void Click_ChkMatchCase(object sender, RoutedEventArgs e)
        {
            CodingSettings.Current.SearchMatchCase = ChkMatchCase.IsChecked == true;
        }

        /// <summary>
        /// Picks the message for the reason a code click was refused; ALREADY_SELECTED empties it,
        /// and unlisted reasons leave the text as it was. A non-empty message is shown at the
        /// focused element's top-left corner in root coordinates, or at the mouse position when
        /// nothing has focus.
        /// </summary>
        private void HandleIgnoredAction(IgnoredClickReason reason)
        {
            switch (reason)
            {
                case IgnoredClickReason.BAD_SELECTION:
                    TxtMessage.Text = Res.BadSelectionIgnoredMsg;
                    break;
                case IgnoredClickReason.MAX_RESPONSES:
                    TxtMessage.Text = Res.MaxResponsesIgnoredClickMsg;
                    break;
                case IgnoredClickReason.UNSAVED_DDL:
                    TxtMessage.Text = Res.UnsavedDDLIgnoredClickMsg;
                    break;
                case IgnoredClickReason.ALREADY_SELECTED:
                    TxtMessage.Text = string.Empty;
                    break;
            }

            if (0 < TxtMessage.Text.Length)
            {
                FrameworkElement lastFocused = FocusManager.GetFocusedElement() as FrameworkElement;
                if (null != lastFocused)
                {
                    Point requestedPos = lastFocused.TransformToVisual(App.Current.RootVisual).Transform(new Point(0, 0));
                    ShowMessageArea(requestedPos);
                }
                else
                {
                    ShowMessageArea(mouseAssist.Current);
                }
            }
        }

        /// <summary>
        /// Opens the message at pos. Visibility is done through opacity and hit-testing, and the
        /// message text becomes a focusable tab stop and takes focus, so Escape pressed there
        /// reaches the message's KeyUp handlers.
        /// </summary>
        private void ShowMessageArea(Point pos)
        {
            lastFocusedElement = FocusManager.GetFocusedElement() as FrameworkElement;
            // Measured from the box's own corner, the move places it at pos.
            dragLastPos = new Point(Canvas.GetLeft(MessageGridBorder), Canvas.GetTop(MessageGridBorder));
            PositionMessageArea(pos);
            MessageGridBorder.Opacity = 1.0;
            MessageGrid.Opacity = 1.0;
            MessageCanvas.IsHitTestVisible = true;            
            TxtMessage.IsTabStop = true;
            TxtMessage.Focus();
        }

        /// <summary>
        /// Hides the message, stops the canvas catching clicks, and returns focus to the element
        /// that had it before, or to the answers grid when that element was not a Control.
        /// </summary>
        private void CloseMessageArea()
        {
            MessageGridBorder.Opacity = 0.0;
            MessageGrid.Opacity = 0.0;
            MessageCanvas.IsHitTestVisible = false;
            isClickOnMessageAreaCanvas = false;

            Control c = lastFocusedElement as Control;
            if (null != c)
            {
                c.Focus();
            }
            else
            {
                OpenDataGrid.Focus();
            }

            TxtMessage.IsTabStop = false;
        }

        /// <summary>
        /// Moves the message box by pos minus dragLastPos, clamped to MessageCanvas in the same way
        /// the search box is clamped, then stores pos as the start of the next move.
        /// </summary>
        private void PositionMessageArea(Point pos)
        {
            double offsetX = pos.X - dragLastPos.X;
            double offsetY = pos.Y - dragLastPos.Y;

            double newLeft;
            if (0 > Canvas.GetLeft(MessageGridBorder) + offsetX)
            {
                newLeft = 0;
            }
            else if (MessageCanvas.ActualWidth < (Canvas.GetLeft(MessageGridBorder) + MessageGridBorder.ActualWidth + offsetX))
            {
                newLeft = (MessageCanvas.ActualWidth - MessageGridBorder.ActualWidth);
            }
            else
            {
                newLeft = Canvas.GetLeft(MessageGridBorder) + offsetX;
            }
            double newTop;
            if (0 > Canvas.GetTop(MessageGridBorder) + offsetY)
            {
                newTop = 0;
            }
            else if (MessageCanvas.ActualHeight < (Canvas.GetTop(MessageGridBorder) + MessageGridBorder.ActualHeight + offsetY))
            {
                newTop = (MessageCanvas.ActualHeight - MessageGridBorder.ActualHeight);
            }
            else
            {
                newTop = Canvas.GetTop(MessageGridBorder) + offsetY;
            }

            Canvas.SetLeft(MessageGridBorder, newLeft);
            Canvas.SetTop(MessageGridBorder, newTop);

            dragLastPos = pos;
        }

        /// <summary>
        /// A committed edit in the open-text column is written as a ChangeOpenAnswerCommand, so it
        /// can be undone; the pair comes from the row's DataContext.
        /// </summary>
        private void CellEditEnding_OpenDataGrid(object sender, DataGridCellEditEndingEventArgs e)
        {
            // A cancelled edit (Escape) writes nothing back.
            if (OpenAnswerColIndex == e.Column.DisplayIndex && DataGridEditAction.Commit == e.EditAction)
            {
                TextBox tb = e.EditingElement as TextBox;
                if (null != tb)
                {
                    Answer oldAnswer = ((CodingAnswerPair)((FrameworkElement)e.Row).DataContext).OpenAnswer;
                    ((App)App.Current).CommandMgr.Execute(
                        new ChangeOpenAnswerCommand(
                            CodingSettings.Current.CurrentProjectID,
                            CodingSettings.Current.CurrentSurveyID,
                            oldAnswer.Interview, oldAnswer, tb.Text),
                        new ChangeOpenAnswerMemento(),
                        true);
                }
            }
        }

        private void CellEditEnded_OpenDataGrid(object sender, DataGridCellEditEndedEventArgs e)
        {

        }

        /// <summary>
        /// Refreshes the code list after undoing or redoing a coding change: answers before the
        /// change are used after an undo, and answers after it after a redo.
        /// </summary>
        private void RestoreState(
            MetaCodeInterviewsMemento memento, bool fromUndo)
        {
            MetaCodeInterviewsMemento myMem
                = memento;

            ProjectStateInfo projectInfo =
                ((App)App.Current).GetProjectStateInfo(CodingSettings.Current.CurrentProjectID);

            projectInfo.RemapTargetModalitiesSelectedProperty(fromUndo ? myMem.OldAnswers : myMem.NewAnswers);
            projectInfo.RemapTargetModalitiesIsResponseSelectableProperty(fromUndo ? myMem.OldAnswers : myMem.NewAnswers);
        }

        /// <summary>
        /// Only an exact MetaCodeInterviewsMemento leads to a refresh; other memento types, such as
        /// open-text changes, are ignored here.
        /// </summary>
        protected void RestoreState(
            MementoBase memento, bool fromUndo)
        {
            if (typeof(MetaCodeInterviewsMemento) == memento.GetType())
            {
                RestoreState((MetaCodeInterviewsMemento)memento, fromUndo);
            }
        }

        /// <summary>
        /// Undoes the last command of the current project, when there is one, and refreshes the
        /// code list from the memento the command manager returns.
        /// </summary>
        protected void Undo()
        {
            if (0 < ((App)App.Current).CommandMgr.UndoCount(CodingSettings.Current.CurrentProjectID))
            {
                MementoBase memento = null;
                if (((App)App.Current).CommandMgr.Undo(CodingSettings.Current.CurrentProjectID, ref memento))
                {
                    RestoreState(memento, true);
                }
            }
        }

        /// <summary>
        /// Redoes the last undone command of the current project, when there is one, and refreshes
        /// the code list from the returned memento.
        /// </summary>
        protected void Redo()
        {
            if (0 < ((App)App.Current).CommandMgr.RedoCount(CodingSettings.Current.CurrentProjectID))
            {
                MementoBase memento = null;
                if (((App)App.Current).CommandMgr.Redo(CodingSettings.Current.CurrentProjectID, ref memento))
                {
                    RestoreState(memento, false);
                }
            }
        }

        private void Click_Undo(object sender, RoutedEventArgs e)
        {
            Undo();
        }

        private void Click_Redo(object sender, RoutedEventArgs e)
        {
            Redo();
        }

        private void MouseLeftButtonDown_MessageCanvas(object sender, MouseButtonEventArgs e)
        {
            isClickOnMessageAreaCanvas = true;
        }

        /// <summary>
        /// Closes the message only when the press also landed on the canvas.
        /// </summary>
        private void MouseLeftButtonUp_MessageCanvas(object sender, MouseButtonEventArgs e)
        {
            if (isClickOnMessageAreaCanvas)
            {
                CloseMessageArea();
            }
        }

        /// <summary>
        /// Escape closes the message, whether it reaches the canvas or the box border.
        /// </summary>
        private void KeyUp_MessageCanvas(object sender, KeyEventArgs e)
        {
            if (Key.Escape == e.Key)
            {
                e.Handled = true;
                CloseMessageArea();
            }
        }

        private void KeyUp_MessageGridBorder(object sender, KeyEventArgs e)
        {
            if (Key.Escape == e.Key)
            {
                e.Handled = true;
                CloseMessageArea();
            }
        }

        /// <summary>
        /// Captures the mouse so dragging continues outside the header, and records the start point
        /// for PositionMessageArea.
        /// </summary>
        private void MouseLeftButtonDown_MessageAreaHeader(object sender, MouseButtonEventArgs e)
        {
            MessageAreaHeader.CaptureMouse();
            isDraggingMessage = true;
            dragLastPos = e.GetPosition(null);
        }

        private void MouseMove_MessageAreaHeader(object sender, MouseEventArgs e)
        {
            if (isDraggingMessage)
            {
                Point pos = e.GetPosition(null);
                PositionMessageArea(pos);
            }
        }

        private void MouseLeftButtonUp_MessageAreaHeader(object sender, MouseButtonEventArgs e)
        {
            isDraggingMessage = false;
            MessageAreaHeader.ReleaseMouseCapture();
            // Marked handled so the release is not routed on to enclosing elements.
            e.Handled = true;
        }

        private void Click_BtnDeselectAll(object sender, RoutedEventArgs e)
        {
            DeselectAllResponses();
        }

        /// <summary>
        /// Removes every code from the selected answers as one undoable command. For each pair, a
        /// clone of the closed answer (state before) and the live answer (state after) go into the
        /// memento, and one SingleCodeCommand with false as last argument is made per modality ID
        /// held. The commands run only after the loop, so the values are not changed while
        /// enumerated. Every value must be the ID of a target modality, or First throws. When at
        /// least one command exists and execution succeeds, the code list is refreshed.
        /// </summary>
        protected void DeselectAllResponses()
        {
            Project project = ((App)App.Current).GetProject(CodingSettings.Current.CurrentProjectID);
            ProjectStateInfo projectInfo = ((App)App.Current).GetProjectStateInfo(project.ProjectID);

            List<Answer> origAnswers = new List<Answer>();
            List<Answer> liveAnswers = new List<Answer>();
            MetaCodeInterviewsCmd deselectManyCmd = new MetaCodeInterviewsCmd(CodingSettings.Current.CurrentProjectID, CodingSettings.Current.CurrentSurveyID);
            foreach (CodingAnswerPair pair in OpenDataGrid.SelectedItems)
            {
                origAnswers.Add(pair.ClosedAnswer.Clone());
                liveAnswers.Add(pair.ClosedAnswer);
                foreach (string modalityID in pair.ClosedAnswer.Values)
                {
                    SingleCodeCommand singleCodeCmd =
                        new SingleCodeCommand(project.ProjectID,
                                                project.SurveyID,
                                                pair.OpenAnswer.Interview,
                                                project.TargetQuestionID,
                                                new OpenAnswer(pair.OpenAnswer),
                                                projectInfo.TargetModalities.First((c) => c.ModalityID == Convert.ToInt64(modalityID)),
                                                false);
                    deselectManyCmd.AddCommand(singleCodeCmd);
                }
            }

            if (0 < deselectManyCmd.Commands.Count && ((App)App.Current).CommandMgr.Execute(deselectManyCmd, new MetaCodeInterviewsMemento(origAnswers, liveAnswers), true))
            {
                projectInfo.RemapTargetModalitiesSelectedProperty(liveAnswers);
                projectInfo.RemapTargetModalitiesIsResponseSelectableProperty(liveAnswers);
            }
        }

        /// <summary>
        /// A click that changes the code selection restarts double-click detection, so a double
        /// click counts only when both clicks hit the same row.
        /// </summary>
        private void SelectionChanged_CodeFrameDataGrid(object sender, SelectionChangedEventArgs e)
        {
            singleClick = false;
        }

        /// <summary>
        /// The first release starts the double-click window; a second release inside it, with
        /// exactly one code selected and selectable, toggles that code. With several codes
        /// selected, detection starts over instead.
        /// </summary>
        private void MouseLeftButtonUp_CodeFrameDataGrid(object sender, MouseButtonEventArgs e)
        {
            if (false == singleClick)
            {
                clickTimer.Start();
                singleClick = true;
            }
            else
            {
                if (1 == CodeFrameDataGrid.SelectedItems.Count)
                {
                    TargetModality selectedModality = CodeFrameDataGrid.SelectedItem as TargetModality;
                    if (null != selectedModality && selectedModality.CanSelect)
                    {
                        SimulateResponseClick(selectedModality);
                    }
                }
                else
                {
                    singleClick = false;
                }
            }
        }

        /// <summary>
        /// Asks the application whether toggling this code for the selected answers' closed answers
        /// must be refused; if so, the reason is shown. Otherwise the code is scrolled into view,
        /// selected, and its toggle command runs on the shared selected-answers list.
        /// </summary>
        private void SimulateResponseClick(TargetModality modalitySelected)
        {
            if (null != modalitySelected)
            {
                IgnoredClickReason reason = IgnoredClickReason.UNSPECIFIED;

                IEnumerable<Answer> workingSetClosedAnswers =
                        from pair in OpenDataGrid.SelectedItems.Cast<CodingAnswerPair>()
                        select pair.ClosedAnswer;
                if (((App)App.Current).AreWeIgnoring(workingSetClosedAnswers.ToList(), modalitySelected, out reason))
                {
                    HandleIgnoredAction(reason);
                }
                else
                {
                    // Selecting the code here raises SelectionChanged_CodeFrameDataGrid when the
                    // selection changes, which resets double-click detection.
                    CodeFrameDataGrid.ScrollIntoView(modalitySelected, CodeFrameDataGrid.Columns[0]);
                    CodeFrameDataGrid.SelectedItem = modalitySelected;
                    modalitySelected.ToggleSelectedCommand.Execute((Resources["SelectedList"] as SelectedList).TheList);
                }
            }
        }

        /// <summary>
        /// Resets every context filter through its delegate, each of which reapplies filters
        /// through its change handler, then clears the open-text filter and the code filter
        /// selection. Setting the filter text does not raise KeyUp, so both filters are recomputed
        /// here and applied once more.
        /// </summary>
        private void Click_BtnClearFilters(object sender, RoutedEventArgs e)
        {
            foreach (Action action in ContextFilterClearDelegates)
            {
                action.Invoke();
            }

            OpenAnswerFilterText.Text = string.Empty;
            ClosedResponseFilterList.SelectedItems.Clear();
            FilterByOpenAnswer();
            FilterByClosedResponses();
            ApplyFilters();
        }

        /// <summary>
        /// Saves the third column's actual width on every resize, for LayoutElements to restore.
        /// </summary>
        private void SizeChanged_InterviewsGrid(object sender, SizeChangedEventArgs e)
        {
            CodingSettings.Current.GridViewRightColWidth = CodesGrid.ColumnDefinitions[2].ActualWidth;        
        }

        /// <summary>
        /// Removes every code from the selected answers, building and running the same grouped,
        /// undoable command as DeselectAllResponses.
        /// </summary>
        private void Click_BtnClearSelectedCodes(object sender, RoutedEventArgs e)
        {
            Project project = ((App)App.Current).GetProject(CodingSettings.Current.CurrentProjectID);
            ProjectStateInfo projectInfo = ((App)App.Current).GetProjectStateInfo(project.ProjectID);

            List<Answer> origAnswers = new List<Answer>();
            List<Answer> liveAnswers = new List<Answer>();
            MetaCodeInterviewsCmd deselectManyCmd = new MetaCodeInterviewsCmd(CodingSettings.Current.CurrentProjectID, CodingSettings.Current.CurrentSurveyID);
            foreach (CodingAnswerPair pair in OpenDataGrid.SelectedItems)
            {
                origAnswers.Add(pair.ClosedAnswer.Clone());
                liveAnswers.Add(pair.ClosedAnswer);
                foreach (string modalityID in pair.ClosedAnswer.Values)
                {
                    SingleCodeCommand singleCodeCmd =
                        new SingleCodeCommand(project.ProjectID,
                                                project.SurveyID,
                                                pair.OpenAnswer.Interview,
                                                project.TargetQuestionID,
                                                new OpenAnswer(pair.OpenAnswer),
                                                projectInfo.TargetModalities.First((c) => c.ModalityID == Convert.ToInt64(modalityID)),
                                                false);
                    deselectManyCmd.AddCommand(singleCodeCmd);
                }
            }

            if (0 < deselectManyCmd.Commands.Count && ((App)App.Current).CommandMgr.Execute(deselectManyCmd, new MetaCodeInterviewsMemento(origAnswers, liveAnswers), true))
            {
                projectInfo.RemapTargetModalitiesSelectedProperty(liveAnswers);
                projectInfo.RemapTargetModalitiesIsResponseSelectableProperty(liveAnswers);
            }

        }

        /// <summary>
        /// Logs out, passing this view as the one being left.
        /// </summary>
        private void Click_BtnLogout(object sender, RoutedEventArgs e)
        {
            ((App)App.Current).DoLogout(App.eViews.eGridCodingView);
        }

        private void BtnEditCodeFrame_Click(object sender, RoutedEventArgs e)
        {
            ProcessCodeFrameView();
        }

        /// <summary>
        /// Stops saving for the project while the code frame is edited, prepares CodeFrameView with
        /// the completion event and this view as the one to return to, then navigates there.
        /// PreSwitchFromCodeFrameView resumes saving.
        /// </summary>
        protected void ProcessCodeFrameView()
        {
            ((App)App.Current).SuspendSavingForProject(CodingSettings.Current.CurrentProjectID);
            ((CodeFrameView)((App)App.Current).GetPage(App.eViews.eCodeFrameView)).ProcessProjectWork(m_FinishedCodeFrameViewDisplay, App.eViews.eGridCodingView);

            SwitchToCodeFrameView();
        }

        private void SwitchToCodeFrameView()
        {
            NavigationHelper.Navigate(new FadeTransition(GlobalConstants.FADE_TRANSITION_TIME),
                    (int)App.eViews.eCodeFrameView,
                    (int)App.eViews.eGridCodingView);
        }

        /// <summary>
        /// Runs when coming back from the code frame view. It refreshes the code list, columns,
        /// bindings and filters around the existing pairs, without rebuilding them.
        /// SetContextFilters drops all stored filter lists, so the full list is shown again. Code
        /// editing is switched off, and the saving stopped in ProcessCodeFrameView is resumed.
        /// </summary>
        public void PreSwitchFromCodeFrameView()
        {
            CodeFrameDataGrid.SelectedItem = null;
            OpenDataGrid.SelectedItem = null;
            OpenDataGrid.ItemsSource = null;

            SetClosedResponsesList();
            CreateCodeFrameDataGridColumns();
            SetAnswerPairs();
            BindCodeFrame();
            SetContextFilters();
            ArrangeChildren();
            CheckEnableUndoRedo();

            ((App)App.Current).GetProjectStateInfo(CodingSettings.Current.CurrentProjectID).RemapTargetModalitiesIsEditableProperty(false);

            ((App)App.Current).ResumeSavingForProject(CodingSettings.Current.CurrentProjectID);

            this.UpdateLayout();
        }
    }
}
