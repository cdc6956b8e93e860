/*
 * Holds the display state for one question being coded: the Question given at construction, a
 * formatted long caption, and an observable list of response strings. Only FormattedLongCaption
 * raises PropertyChanged. The question cannot be changed from outside after construction, and list
 * edits reach bindings through the Responses collection's own change events.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace CodingClient
{
    public class ActiveContext : INotifyPropertyChanged
    {
        public ActiveContext(Question question)
        {
            _Question = question;
        }

        #region Fields (3)

        protected Question _Question = null;
        protected string _FormattedLongCaption = "";
        /// <summary>
        /// Created once per instance, and only this class can replace it, so bindings can keep a
        /// reference to this same collection.
        /// </summary>
        protected ObservableCollection<string> _Responses = new ObservableCollection<string>();
        #endregion Fields

        #region Properties (3)

        public Question Question
        {
            get { return _Question; }
            private set
            {
                _Question = value;
            }
        }

        public string FormattedLongCaption
        {
            get { return _FormattedLongCaption; }
            set
            {
                // The equality check keeps bindings from being notified when the same caption is
                // assigned again.
                if (value != _FormattedLongCaption)
                {
                    _FormattedLongCaption = value;
                    NotifyPropertyChanged("FormattedLongCaption");
                }
            }
        }

        public ObservableCollection<string> Responses
        {
            get { return _Responses; }
            private set { _Responses = value; }
        }

        #endregion Properties

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

    }
}
