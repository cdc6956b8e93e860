/*
 * Wraps a shared Answer so it can be bound, and adds view flags for placeholder, coded and
 * current-item state. Reads and writes pass straight through to the wrapped Answer. Every change
 * the Answer raises itself is raised again from this wrapper under the same property name, so
 * bindings only need to watch the wrapper.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace CodingClient
{
    public class OpenAnswer : IAnswer, INotifyPropertyChanged
    {
        #region Constructors

        public OpenAnswer(Answer answer)
        {
            _Answer = answer;
            // From here on the Answer's event holds a reference to this wrapper, which ties the
            // wrapper's lifetime to the Answer's.
            _Answer.PropertyChanged += codingAnswer_PropertyChanged;
            _IsCoded = false;
            _IsCurrentItem = false;
        }

        #endregion

        #region Fields

        protected Answer _Answer = null;
        /// <summary>
        /// These flags exist only on the wrapper, not on the Answer. Their setters notify on every
        /// assignment, even when the value is unchanged.
        /// </summary>
        private bool _IsPlaceHolder = false;
        public bool _IsCoded = false;
        public bool _IsCurrentItem = false;
        #endregion Fields

        #region Properties

        public Answer Answer
        {
            get { return _Answer; }
        }

        /// <summary>
        /// This setter notifies even when the same value is assigned. QuestionID, Values, Keys and
        /// First behave the same way, while Question notifies only on an actual change.
        /// </summary>
        public Interview Interview
        {
            get { return _Answer.Interview; }
            set
            {
                _Answer.Interview = value;
                NotifyPropertyChanged("Interview");
            }
        }

        public long QuestionID
        {
            get
            {
                return _Answer.QuestionID;
            }
            set
            {
                _Answer.QuestionID = value;
                NotifyPropertyChanged("QuestionID");
            }
        }

        public Question Question
        {
            get
            {
                return _Answer.Question;
            }
            set
            {
                if (value != _Answer.Question)
                {
                    _Answer.Question = value;
                    NotifyPropertyChanged("Question");
                }
            }
        }

        public ObservableCollection<string> Values
        {
            get
            {
                return _Answer.Values;
            }
            set
            {
                _Answer.Values = value;
                NotifyPropertyChanged("Values");
            }
        }

        /// <summary>
        /// Add a response to a MultipleAnswer. Returns true signifies that the answer has been modified
        /// and should be saved.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool AddValue(string value)
        {
            // Answer.AddValue decides whether the value was added. The wrapper passes that result
            // through and adds the Values notification, so a false return raises nothing here.
            if (_Answer.AddValue(value))
            {
                NotifyPropertyChanged("Values");
                return true;
            }
            return false;
        }

        /// <summary>
        /// Remove a response from a MultipleAnswer. Returns true signifies that the answer has been modified
        /// and should be saved.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool RemoveValue(string value)
        {
            // This mirrors AddValue: only a removal confirmed by the Answer raises Values.
            if (_Answer.RemoveValue(value))
            {
                NotifyPropertyChanged("Values");
                return true;
            }
            return false;
        }


        public List<long> Keys
        {
            get
            {
                return _Answer.Keys;
            }
            set
            {
                _Answer.Keys = value;
                NotifyPropertyChanged("Keys");
            }
        }

        public string First
        {
            get
            {
                return _Answer.First;
            }
            set
            {
                _Answer.First = value;
                NotifyPropertyChanged("First");
            }
        }

        // relay the property change
        private void codingAnswer_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Raising the event again with this wrapper as sender lets bindings refresh when the
            // Answer is changed by some other route.
            NotifyPropertyChanged(e.PropertyName);  
        }

        public bool IsPlaceHolder
        {
            get { return _IsPlaceHolder; }
            set
            {
                _IsPlaceHolder = value;
                NotifyPropertyChanged("IsPlaceHolder");
            }
        }

        public bool IsCoded
        {
            get { return _IsCoded; }
            set
            {
                _IsCoded = value; NotifyPropertyChanged("IsCoded");
            }
        }

        public bool IsCurrentItem
        {
            get { return _IsCurrentItem; }
            set
            {
                _IsCurrentItem = value; NotifyPropertyChanged("IsCurrentItem");
            }
        }
        #endregion Properties

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// This is public, so other code can raise a change on the wrapper under any property name.
        /// </summary>
        public void NotifyPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
