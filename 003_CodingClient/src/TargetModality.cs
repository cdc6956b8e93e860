/*
 * Wraps a Modality row as a view-model. Each IModality member reads or writes the wrapped row, and
 * every change the row reports is raised again as this object's own PropertyChanged. On top of the
 * row it keeps UI state: current item, a three-state selection, whether a response can be
 * selected, and whether it is editable. User actions come in through relay commands, which check
 * that state and then pass the change to handlers on the running App rather than writing the row.
 * A change to EntryCode or ImplicitEntryCode also raises "Self", so bindings that go through Self
 * are evaluated again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Input;
using SyvonixSLControls;
using CodingClient;
using GalaSoft.MvvmLight.Command;

namespace CodingClient
{
    /// <summary>
    /// Implements IModality by delegating to the wrapped row, and INotifyPropertyChanged for the
    /// bound view.
    /// </summary>
    public class TargetModality : IModality, INotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// The wrapped row, set once in the constructor; every IModality member reads and writes
        /// through it.
        /// </summary>
        protected Modality _modality;
        /// <summary>
        /// Public field; writing it directly skips the notification that the IsCurrentItem setter
        /// raises.
        /// </summary>
        public bool _IsCurrentItem = false;
        protected bool _IsResponseSelectable = false;
        protected bool _IsEditable = false;
        protected ICommand _CaptionChangeCommand;
        protected ICommand _IsExclusiveCommand;
        protected ICommand _EntryCodeChangeCommand;
        protected ICommand _ChangeIsSelectedWithCheckCommand;
        protected ICommand _ChangeIsSelectedCommand;
        protected RelayCommand<IList> _ToggleSelectedCommand;
        /// <summary>
        /// Matches digits with at most one decimal point, for example "12" or "12.5" but not
        /// "1.2.3"; the empty string and "." alone also match.
        /// </summary>
        protected readonly String NumericPattern = @"^[0-9]*\.?[0-9]*$";

        #endregion

        #region Constructors

        public TargetModality(Modality modality)
        {
            this._modality = modality;
            // Any change the row raises is re-raised here under the same name, so it also reaches
            // TargetModality_PropertyChanged below.
            _modality.PropertyChanged += new PropertyChangedEventHandler(modality_PropertyChanged);
            // Subscribes to its own event so that EntryCode changes, whether from a setter here or
            // forwarded from the row, can be turned into a "Self" notification.
            this.PropertyChanged += new PropertyChangedEventHandler(TargetModality_PropertyChanged);
            // All five object-typed commands are built as RelayCommand<Object>;
            // RaiseCanExecuteChangedForAllCommands depends on that when it casts them back.
            this._ChangeIsSelectedWithCheckCommand = new RelayCommand<Object>(this.ExecuteChangeIsSelectedWithCheckCommand, this.CanExecuteChangeIsSelectedWithCheckCommand);
            this._ChangeIsSelectedCommand = new RelayCommand<Object>(this.ExecuteChangeIsSelectedCommand, this.CanExecuteChangeIsSelectedCommand);
            this._IsExclusiveCommand = new RelayCommand<Object>(this.ExecuteIsExclusiveCommand, this.CanExecuteIsExclusiveCommand);
            this._CaptionChangeCommand = new RelayCommand<Object>(this.ExecuteCaptionChangeCommand, this.CanExecuteCaptionChangeCommand);
            this._EntryCodeChangeCommand = new RelayCommand<Object>(this.ExecuteEntryCodeChangeCommand, this.CanExecuteEntryCodeChangeCommand);
            this._ToggleSelectedCommand = new RelayCommand<IList>(this.ExecuteToggleSelectedCommand, this.CanExecuteToggleSelectedCommand);
        }

        private void TargetModality_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != "Self")
            {
                if (e.PropertyName == "EntryCode" || e.PropertyName == "ImplicitEntryCode")
                {
                    this.NotifyPropertyChanged("Self");
                }
            }
        }

        private void modality_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The event comes from this object, not the row, so views bound here see changes made
            // to the row by other code.
            this.NotifyPropertyChanged(e.PropertyName);
        }

        #endregion Constructors

        #region Properties

        #region IModality: Forward row members to Modality row

        public long QuestionID
        {
            get { return _modality.QuestionID; }
            set
            {
                // Each forwarding setter writes and notifies only when the value really changes,
                // so assigning the same value raises nothing.
                if (value != _modality.QuestionID)
                {
                    _modality.QuestionID = value;
                    this.NotifyPropertyChanged("QuestionID");
                }
            }
        }

        public Question Question
        {
            get { return _modality.Question; }
            set
            {
                if (value != _modality.Question)
                {
                    _modality.Question = value;
                    this.NotifyPropertyChanged("Question");
                }
            }
        }
        public long ModalityID
        {
            get { return _modality.ModalityID; }
            set
            {
                if (value != _modality.ModalityID)
                {
                    _modality.ModalityID = value;
                    this.NotifyPropertyChanged("ModalityID");
                }
            }
        }

        public int Order
        {
            get { return _modality.Order; }
            set
            {
                if (value != _modality.Order)
                {
                    _modality.Order = value;
                    this.NotifyPropertyChanged("Order");
                }
            }
        }

        public String EntryCode
        {
            get { return _modality.EntryCode; }
            set
            {
                if (value != _modality.EntryCode)
                {
                    _modality.EntryCode = value;
                    this.NotifyPropertyChanged("EntryCode");
                    // PresentableEntryCode is derived from EntryCode, so it is announced as well.
                    this.NotifyPropertyChanged("PresentableEntryCode");
                }
            }
        }

        public String ImplicitEntryCode
        {
            get { return _modality.ImplicitEntryCode; }
            set
            {
                if (value != _modality.ImplicitEntryCode)
                {
                    _modality.ImplicitEntryCode = value;
                    this.NotifyPropertyChanged("ImplicitEntryCode");
                    // PresentableEntryCode also depends on ImplicitEntryCode, so it is raised here
                    // too.
                    this.NotifyPropertyChanged("PresentableEntryCode");
                }
            }
        }

        /// <summary>
        /// Falls back to the implicit code when no explicit code is set: EntryCode null or "" with
        /// ImplicitEntryCode "A" gives "A", and EntryCode "B" gives "B" whatever the implicit code
        /// is.
        /// </summary>
        public string PresentableEntryCode
        {
            get
            {
                if (string.IsNullOrEmpty(EntryCode))
                {
                    return ImplicitEntryCode;
                }
                else
                {
                    return EntryCode;
                }
            }
        }

        public bool IsExclusive
        {
            get { return _modality.IsExclusive; }
            set
            {
                if (value != _modality.IsExclusive)
                {
                    _modality.IsExclusive = value;
                    this.NotifyPropertyChanged("IsExclusive");
                }
            }
        }

        public bool IsDeleted
        {
            get { return _modality.IsDeleted; }
            set
            {
                if (value != _modality.IsDeleted)
                {
                    _modality.IsDeleted = value;
                    this.NotifyPropertyChanged("IsDeleted");
                }
            }
        }

        public String LocalisedShortCaption
        {
            get { return _modality.LocalisedShortCaption; }
        }

        public void AddCaption(ModalityCaption caption)
        {
            _modality.AddCaption(caption);
        }

        public bool ContainsLocalisedCaption(long languageID)
        {
            return _modality.ContainsLocalisedCaption(languageID);
        }

        public bool TryGetLocalisedCaption(long languageID, out ModalityCaption caption)
        {
            return _modality.TryGetLocalisedCaption(languageID, out caption);
        }

        public ModalityCaption GetLocalisedCaption(long languageID)
        {
            return _modality.GetLocalisedCaption(languageID);
        }

        public String GetLocalisedShortCaption(long languageID)
        {
            return _modality.GetLocalisedShortCaption(languageID);
        }

        #endregion

        /// <summary>
        /// Raised as a property change from TargetModality_PropertyChanged whenever either entry
        /// code changes.
        /// </summary>
        public TargetModality Self
        {// To facilate self-referential calls into the ViewModel (for updating views etc from the model) from the model
            get { return this; }
        }

        public Modality Modality
        {
            get { return _modality; }
        }

        public bool IsCurrentItem
        {
            get { return _IsCurrentItem; }
            set
            {
                if (value != _IsCurrentItem)
                {
                    _IsCurrentItem = value;
                    this.NotifyPropertyChanged("IsCurrentItem");
                }
            }
        }

        protected bool? _Selected = false;
        /// <summary>
        /// Three-state selection: true, false, or null for an undetermined state. Starts at false.
        /// </summary>
        public bool? Selected
        {
            get { return _Selected; }
            set
            {
                if (value != _Selected)
                {
                    _Selected = value;
                    this.NotifyPropertyChanged("Selected");
                }
            }
        }

        public bool IsSelected
        {
            // Only true counts as selected; both false and null give false.
            get { return true.Equals(Selected); }
        }

        public bool IsResponseSelectable
        {
            get { return _IsResponseSelectable; }
            set
            {
                if (value != _IsResponseSelectable)
                {
                    _IsResponseSelectable = value;
                    this.NotifyPropertyChanged("IsResponseSelectable");
                    this.NotifyPropertyChanged("CanSelect");
                    // Command availability is refreshed whenever this flag changes.
                    this.RaiseCanExecuteChangedForAllCommands();
                }
            }
        }

        /// <summary>
        /// Can select, but becomes disabled while the caption is being edited
        /// </summary>
        public bool CanSelect
        {
            get
            {
                // While editing, selection is off whatever IsResponseSelectable says; when not
                // editing, the result equals IsResponseSelectable.
                if (IsEditable)
                {
                    return false;
                }
                return IsResponseSelectable;
            }
        }

        public bool IsEditable
        {
            get { return _IsEditable; }
            set
            {
                if (value != _IsEditable)
                {
                    _IsEditable = value;
                    this.NotifyPropertyChanged("IsEditable");
                    this.NotifyPropertyChanged("CanSelect");
                    // The caption, exclusivity and entry-code commands can run only while
                    // IsEditable is true, so their CanExecute state must be raised again.
                    this.RaiseCanExecuteChangedForAllCommands();
                }
            }
        }

        #endregion Properties

        #region Other public methods
        public void SetSelectedAndBroadcast(bool? value, bool alert)
        {
            this.Selected = value;//parent will be notified automatically and correctly as a result of the change
            // With alert false, only the property notification is raised and FireSelected is not.
            if (alert)
            {
                this.OnFireSelected(new EventArgs());// To fire the event up the chain through the ResponseCollection and to the Question
            }
        }
        #endregion Other public methods
        #region Commands

        #region Protected methods
        /// <summary>
        /// Casts the ICommand-typed commands back to RelayCommand&lt;Object&gt;; if one of them
        /// were assigned another ICommand type, the cast would throw InvalidCastException.
        /// </summary>
        protected void RaiseCanExecuteChangedForAllCommands()
        {
            ((RelayCommand<Object>)IsExclusiveCommand).RaiseCanExecuteChanged();
            ((RelayCommand<Object>)CaptionChangeCommand).RaiseCanExecuteChanged();
            ((RelayCommand<Object>)EntryCodeChangeCommand).RaiseCanExecuteChanged();
            ((RelayCommand<Object>)ChangeIsSelectedWithCheckCommand).RaiseCanExecuteChanged();
            ((RelayCommand<Object>)ChangeIsSelectedCommand).RaiseCanExecuteChanged();
            this.ToggleSelectedCommand.RaiseCanExecuteChanged();
        }
        #endregion Protected methods

        public ICommand CaptionChangeCommand
        {
            get { return this._CaptionChangeCommand; }
        }

        public bool CanExecuteCaptionChangeCommand(Object obj)
        {
            return IsEditable;
        }

        public void ExecuteCaptionChangeCommand(Object obj)
        {
            // Only text that differs from the current short caption is passed on; the parameter
            // must be a string or null, or the cast throws.
            if ((String)obj != this.LocalisedShortCaption)
            {
                ((App)Application.Current).HandleResponseShortCaptionChange(this, (string)obj);
            }
        }

        public ICommand IsExclusiveCommand
        {
            get { return this._IsExclusiveCommand; }
        }

        public bool CanExecuteIsExclusiveCommand(Object obj)
        {
            return IsEditable;
        }

        /// <summary>
        /// The parameter must be a boxed Boolean; the unboxing cast throws on null or on any other
        /// type.
        /// </summary>
        public void ExecuteIsExclusiveCommand(Object obj)
        {
            // The property might not have this value anymore,
            // but we must respect the intentions of the actor who toggled the checkbox
            ((App)Application.Current).HandleIsExclusiveChange(this, (Boolean)obj);
        }

        public ICommand EntryCodeChangeCommand
        {
            get { return this._EntryCodeChangeCommand; }
        }

        public bool CanExecuteEntryCodeChangeCommand(Object obj)
        {
            return IsEditable;
        }

        public void ExecuteEntryCodeChangeCommand(Object obj)
        {
            // Upper-cases only the ASCII letters a to z, so "ab1-c" becomes "AB1-C"; other
            // characters are unchanged.
            String NormalisedEntryCode = new Regex("[a-z]").Replace((String)obj, match => match.Value.ToUpper());
            // The comparison ignores case under the current culture, so typing "ab" when EntryCode
            // is "AB" counts as no change and the handler is not called.
            if (String.Compare(this.EntryCode, NormalisedEntryCode, StringComparison.CurrentCultureIgnoreCase) != 0)
            {
                ((App)Application.Current).HandleEntryCodeChange(this, NormalisedEntryCode);
            }
        }

        public ICommand ChangeIsSelectedWithCheckCommand
        {
            get { return this._ChangeIsSelectedWithCheckCommand; }
        }

        public bool CanExecuteChangeIsSelectedWithCheckCommand(Object obj)
        {
            return true;
        }

        public void ExecuteChangeIsSelectedWithCheckCommand(Object obj)
        {
            // Compares a bool with a bool?: when Selected is null, both true and false count as a
            // change and go to the handler; when Selected is true, a true click is ignored.
            if ((Boolean)obj != Selected)
            {
                ((App)Application.Current).HandleResponseClick(this, (Boolean)obj);
            }
        }

        public ICommand ChangeIsSelectedCommand
        {
            get { return this._ChangeIsSelectedCommand; }
        }

        public bool CanExecuteChangeIsSelectedCommand(Object obj)
        {
            return true;
        }

        /// <summary>
        /// Unlike the checked variant above, the click is forwarded even when it matches the
        /// current selection.
        /// </summary>
        public void ExecuteChangeIsSelectedCommand(Object obj)
        {
            ((App)Application.Current).HandleResponseClick(this, (Boolean)obj);
        }

        public RelayCommand<IList> ToggleSelectedCommand
        {
            get { return this._ToggleSelectedCommand; }
        }

        public bool CanExecuteToggleSelectedCommand(IList answers)
        {
            return true;
        }

        public void ExecuteToggleSelectedCommand(IList answers)
        {
            // An exclusive response that is currently true is not toggled off here; exclusive
            // responses that are false or null go on to the toggle.
            if (this.IsExclusive && Selected.HasValue && !(false.Equals(Selected)))
            {
                return;
            }

            // Each of the three branches below replaces this null, because a bool? can only be
            // false, true or null: false becomes true, true becomes false, and null becomes false.
            Boolean? NewValue = null;

            if (Selected == false)
            {
                NewValue = true;
            }
            else if (Selected == true)
            {
                NewValue = false;
            }
            else if (Selected == null)
            {
                NewValue = false;
            }

            ((App)Application.Current).HandleMultipleResponseClick(this, answers, NewValue);
        }

        #endregion Commands

        #region EventHandling
        /// <summary>
        /// Raised only by SetSelectedAndBroadcast when alert is true.
        /// </summary>
        public event EventHandler FireSelected;

        protected virtual void OnFireSelected(EventArgs e)
        {
            // Copies the delegate so that a subscriber removed between the null check and the call
            // cannot cause a null invocation.
            EventHandler handler = FireSelected;
            if (handler != null) handler(this, e);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event synchronously; this object's own TargetModality_PropertyChanged is
        /// among the subscribers, so EntryCode changes raise "Self" before this call returns.
        /// </summary>
        public void NotifyPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion EventHandling
    }
}
