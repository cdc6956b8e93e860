/*
 * Keeps the per-project view state of the coding client: target modalities offered for coding,
 * open answers, active contexts, sessions, commands, save progress and a dirty flag. IsDirty is
 * recomputed whenever the attached CommandManager reports a change in its undo, redo or unsaved
 * counts. The Remap methods copy the coded answer or answers for the target question onto each
 * TargetModality, setting Selected and IsResponseSelectable. The selectability remap for a single
 * open answer reads IsSelected, so it must run after the selection remap. A spin lock built on
 * Interlocked lets callers bracket work with GetLock or TryGetLock and YieldLock.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows;
using SortableCollections;

namespace CodingClient
{
    public class ProjectStateInfo : PropertyChangedBase
    {
        #region Constructors

        public ProjectStateInfo()
        {
        }

        #endregion

        #region Fields

        /// <summary>
        /// These three are public fields, not properties, so assigning a new instance raises no
        /// PropertyChanged.
        /// </summary>
        public List<ActiveContext> ActiveContext = new List<ActiveContext>();
        public SortableObservableCollection<TargetModality> TargetModalities = new SortableObservableCollection<TargetModality>();
        public ObservableCollection<OpenAnswer> OpenAnswers = new ObservableCollection<OpenAnswer>();
        
        protected Project _Project = null;
        protected CommandManager _CommandMgr = null;
        
        protected List<Session> _Sessions = new List<Session>();

        protected List<Command> _Commands = new List<Command>();

        private bool _HasBeenDisplayed = false;
        protected int _SavePercentage;
        protected bool _IsSaving = false;
        protected bool _IsDirty = false;
        /// <summary>
        /// 0 means free and 1 means held. It is changed only through Interlocked.Exchange, so the
        /// test-and-set is atomic across threads.
        /// </summary>
        private int interviewsLock = 0;

        #endregion Fields

        #region Properties

        public Project Project
        {
            get {return _Project;}
            set
            { 
                if (value != _Project)
                {
                    _Project = value;
                }
            }
        }

        public CommandManager CommandMgr
        {
            // The getter is private. The setter moves the PropertyChanged subscription from the
            // previous manager to the new one, so only the current manager drives IsDirty.
            private get { return _CommandMgr; }
            set
            {
                if (_CommandMgr != null)
                {
                    _CommandMgr.PropertyChanged -= _CommandMgr_PropertyChanged;
                }

                _CommandMgr = value;
                _CommandMgr.PropertyChanged += _CommandMgr_PropertyChanged;
            }
        }

        /// <summary>
        /// Watch for changes to the UndoCount, RedoCount, UnsavedCount propertie and then
        /// Ppdate the overall dirty flag for the Project
        /// </summary>
        void _CommandMgr_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only the three count properties affect dirtiness; every other property name is
            // ignored.
            switch (e.PropertyName)
            {
                case "UndoCount":
                case "RedoCount":
                case "UnsavedCount":
                    CheckMarkProjectDirty();
                    break;

                default:
                    break;
            }
        }

        public bool HasBeenDisplayed
        {
            get { return _HasBeenDisplayed; }
            set
            {
                if (value != _HasBeenDisplayed)
                {
                    _HasBeenDisplayed = value;
                    NotifyPropertyChanged("HasBeenDisplayed");
                }
            }
        }

        public void CheckMarkProjectDirty()
        {
            if (Project != null)
            {
                // The project is dirty when the command manager has net unsaved commands for it or
                // the application still has queued saves for it; for example, 0 unsaved and 2
                // pending gives true. This needs CommandMgr set and Application.Current to be App.
                // Nothing changes while Project is null.
                bool isDirty = (CommandMgr.NetUnsavedCount(Project.ProjectID) != 0
                    || ((App)Application.Current).PendingSaveCount(Project.ProjectID) != 0);

                this.IsDirty = isDirty;
            }
        }

        public int SavePercentage
        {
            get { return _SavePercentage; }
            set
            {
                if (value != _SavePercentage)
                {
                    _SavePercentage = value;
                    NotifyPropertyChanged("SavePercentage");
                }
            }
        }

        public bool IsSaving
        {
            get { return _IsSaving; }
            set
            {
                if (value != _IsSaving)
                {
                    _IsSaving = value;
                    NotifyPropertyChanged("IsSaving");
                }
            }
        }

        public bool IsDirty
        {
            get
            {
                return _IsDirty;
            }
            set
            {
                if (value != _IsDirty)
                {
                    _IsDirty = value;
                    NotifyPropertyChanged("IsDirty");
                }
            }
        }

        #region Interlocked functions

        public bool TryGetLock()
        {
            // Exchange writes 1 and returns the old value, so only a caller that saw 0 has taken
            // the lock. Any other caller sees 1 and gets false without blocking.
            return Interlocked.Exchange(ref interviewsLock, 1) == 0;
        }

        public void GetLock(int nSleepTime)
        {
            // The lock is not reentrant: if the thread holding it calls this again, it waits
            // forever, because only YieldLock resets the lock.
            while (!TryGetLock())
            {
                // Add a sleep in between, maybe it's too much spinning, so give time to other threads to run
                Thread.Sleep(nSleepTime);
            }
        }

        public void YieldLock()
        {
            // Releases without checking who holds the lock, so only the thread that acquired it
            // should call this.
            Interlocked.Exchange(ref interviewsLock, 0);
        }

        #endregion

        #region ICommandContainer Members
        
        public List<Session> Sessions
        {
            get { return _Sessions; }
            set { _Sessions = value; }
        }

        public List<Command> Commands
        {
            get
            {
                return _Commands;
            }
            set { _Commands = value; }
        }
        #endregion
        #endregion Properties

        public void RemapTargetModalitiesSelectedProperty(Answer oldCodedAnswer, Answer newCodedAnswer)
        {
            foreach (TargetModality modality in TargetModalities)
            {
                // With a new answer, a modality listed in it but not yet selected becomes
                // selected. One that is listed and already selected, or unlisted and unselected,
                // is left as it is. One that is selected but unlisted is cleared. With no new
                // answer, every modality is cleared.
                if ((newCodedAnswer != null && newCodedAnswer.Values.Contains(modality.ModalityID.ToString())) && 
                    !modality.IsSelected)
                {
                    modality.Selected = true;
                    continue;
                }

                if (newCodedAnswer != null &&
                    (newCodedAnswer.Values.Contains(modality.ModalityID.ToString()) || !modality.IsSelected))
                {
                    continue;
                }

                modality.Selected = false;
            }
        }

        public Answer RemapTargetModalitiesSelectedProperty(OpenAnswer openAnswer) 
        {
            Answer codedAnswer = null;
            if (openAnswer == null)
            {
                foreach (TargetModality modality in TargetModalities)
                {
                    modality.Selected = false;
                }
            }
            else
            {
                // The coded answer is the interview's answer to the project's target question
                // whose keys match the open answer's keys. When there is none, every modality is
                // cleared and null is returned.
                codedAnswer = openAnswer.Interview.Answers.FirstOrDefault(
                    ans => ans.QuestionID == Project.TargetQuestionID && StaticUtilities.CompareLists(openAnswer.Keys, ans.Keys));
                if (codedAnswer == null)
                {
                    foreach (TargetModality modality in TargetModalities)
                    {
                        modality.Selected = false;
                    }
                }
                else
                {
                    foreach (TargetModality modality in TargetModalities)
                    {
                        // Selection mirrors the coded values exactly, with IDs compared as
                        // strings: modality 7 is selected when Values holds "7".
                        modality.Selected = codedAnswer.Values.Contains(modality.ModalityID.ToString());
                    }
                }
            }

            return codedAnswer;
        }

        public void RemapTargetModalitiesSelectedProperty(List<Answer> codedAnswers)
        {
            foreach (TargetModality modality in TargetModalities)
            {
                // Gives a three-state result over several answers: false when no answer holds the
                // modality, true when all do, and null when only some do. For example, 3 answers
                // with 2 holding it gives null. An empty list gives a count of 0, so every
                // modality becomes false.
                int selectionCount = codedAnswers.Count(answer => answer.Values.Contains(modality.ModalityID.ToString()));
                if (selectionCount == 0)
                {
                    modality.Selected = false;
                }
                else if (selectionCount < codedAnswers.Count)
                {
                    modality.Selected = null;
                }
                else
                {
                    modality.Selected = true;
                }
            }
        }

        public static int GetTargetAnswerValidValueCount(Answer targetAnswer)
        {
            // Counts the values that name a non-deleted modality of the answer's own question:
            // {"1","2","9"}, with 1 active, 2 deleted and 9 unknown, gives 1. Convert.ToInt32
            // throws on a non-numeric value.
            return targetAnswer.Values.Where(value => targetAnswer.Question.Modalities.Any(modality => modality.ModalityID == Convert.ToInt32(value) && !modality.IsDeleted)).Count();
        }

        public void RemapTargetModalitiesIsResponseSelectableProperty(OpenAnswer openAnswer)
        {
            // With no open answer, no modality is selectable.
            if (openAnswer == null)
            {
                foreach (TargetModality modality in TargetModalities)
                {
                    modality.IsResponseSelectable = false;
                }
                return;
            }

            Answer codedAnswer = openAnswer.Interview.Answers.FirstOrDefault(
                ans => ans.QuestionID == Project.TargetQuestionID && StaticUtilities.CompareLists(openAnswer.Keys, ans.Keys));

            if (codedAnswer != null)
            {
                // Classifies the coded values against the target modalities. A value that matches
                // no modality counts toward neither flag.
                bool hasExclusive = codedAnswer.Values.Any(a => TargetModalities.Any(c => c.IsExclusive && c.ModalityID == Convert.ToInt64(a)));
                bool hasNonExclusive = codedAnswer.Values.Any(a => TargetModalities.Any(c => !c.IsExclusive && c.ModalityID == Convert.ToInt64(a)));

                // A mix of exclusive and non-exclusive codes makes every modality selectable.
                if (hasExclusive && hasNonExclusive)
                {
                    foreach (TargetModality modality in TargetModalities)
                    {
                        modality.IsResponseSelectable = true;
                    }
                }
                else
                {
                    int targetCodedAnswerValidValueCount = GetTargetAnswerValidValueCount(codedAnswer);

                    // Below the question's maximum, more codes may be added; for example, max 2
                    // with one valid value leaves everything selectable. At max 2 with two
                    // non-exclusive values and no exclusive one, only exclusive modalities and the
                    // currently selected ones stay selectable.
                    if (targetCodedAnswerValidValueCount < Project.TargetQuestion.MaxResponseCount)
                    {
                        foreach (TargetModality modality in TargetModalities)
                        {
                            modality.IsResponseSelectable = true;
                        }
                    }
                    else if (hasExclusive)
                    {
                        foreach (TargetModality modality in TargetModalities)
                        {
                            modality.IsResponseSelectable = true;
                        }
                    }
                    else
                    {
                        foreach (TargetModality modality in TargetModalities)
                        {
                            // Reads IsSelected, so the Selected remap must already reflect this
                            // answer.
                            modality.IsResponseSelectable = modality.IsExclusive || modality.IsSelected;
                        }
                    }
                }
            }
            else
            {
                foreach (TargetModality modality in TargetModalities)
                {
                    // With no coded answer yet, every modality is selectable unless the question
                    // allows zero responses.
                    modality.IsResponseSelectable = Project.TargetQuestion.MaxResponseCount > 0;
                }
            }
        }

        public void RemapTargetModalitiesIsResponseSelectableProperty(List<Answer> closedAnswers)
        {
            if (closedAnswers.Count == 0)
            {
                foreach (TargetModality modality in TargetModalities)
                {
                    modality.IsResponseSelectable = Project.TargetQuestion.MaxResponseCount > 0;
                }
            }
            else
            {
                // True when any single answer already reaches the maximum; that one answer then
                // limits the whole group.
                bool isAnswerOverTargetQuestionMax = closedAnswers.Any(answer => GetTargetAnswerValidValueCount(answer) >= Project.TargetQuestion.MaxResponseCount);

                // get the union of all of the responses
                // then remap the IsResponseSelectable proprty on the TargetModalities
                HashSet<string> union = new HashSet<string>();
                // Builds the union of all values across the answers, with each ID kept once.
                foreach (Answer ans in closedAnswers)
                {
                    foreach (string value in ans.Values)
                    {
                        union.Add(value);
                    }
                }

                bool hasExclusive = union.Any(id => TargetModalities.Any(response => Convert.ToInt64(id) == response.ModalityID && response.IsExclusive));
                bool hasNonexclusive = union.Any(id => TargetModalities.Any(response => Convert.ToInt64(id) == response.ModalityID && !response.IsExclusive));

                if (hasExclusive && hasNonexclusive)
                {
                    foreach (TargetModality modality in TargetModalities)
                    {
                        modality.IsResponseSelectable = true;
                    }
                }
                else if (!isAnswerOverTargetQuestionMax)
                {
                    foreach (TargetModality modality in TargetModalities)
                    {
                        modality.IsResponseSelectable = true;
                    }
                }
                else if (hasExclusive)
                {
                    foreach (TargetModality modality in TargetModalities)
                    {
                        modality.IsResponseSelectable = true;
                    }
                }
                else
                {
                    foreach (TargetModality modality in TargetModalities)
                    {
                        // Here the union takes the place of IsSelected: besides exclusive
                        // modalities, only codes already held by some answer stay selectable. For
                        // example, max 1 with answers {"4"} and {"6"} leaves 4, 6 and the
                        // exclusive modalities selectable.
                        modality.IsResponseSelectable = modality.IsExclusive || union.Contains(modality.ModalityID.ToString());
                    }
                }
            }
        }

        public void RemapTargetModalitiesIsEditableProperty(bool isEditable)
        {
            foreach (TargetModality modality in this.TargetModalities)
            {
                modality.IsEditable = isEditable;
            }
        }
    }

    public class TargetModalityComparer : IComparer<TargetModality>
    {
        public int Compare(TargetModality left, TargetModality right)
        {
            // Orders by Order, ascending. Equal orders compare as 0, which leaves the order of
            // ties to the sort that uses this comparer.
            if (left.Order == right.Order)
            {
                return 0;
            }
            else if (left.Order > right.Order)
            {
                return 1;
            }
            else
            {
                return -1;
            }
        }
    }
}
