/*
 * Wraps an Answer for display, re-raises each property change of the wrapped answer as its own,
 * and builds a text sort key from the answer's values.
 */
using System.ComponentModel;
using System.Linq;
using System;
namespace CodingClient
{
    public class ContextAnswer : INotifyPropertyChanged
    {
        protected Answer _Answer;
        public Answer Answer
        {
            get { return _Answer; }
            set
            {
                // The previous answer is unhooked before the new one is hooked, so a replaced
                // answer stops forwarding changes. The new value must not be null, because it is
                // subscribed to without a check.
                if (value != _Answer)
                {
                    if (null != _Answer)
                        _Answer.PropertyChanged -= new PropertyChangedEventHandler(_Answer_PropertyChanged);
                    _Answer = value;
                    _Answer.PropertyChanged += new PropertyChangedEventHandler(_Answer_PropertyChanged);
                    
                    NotifyPropertyChanged("Answer");
                }
            }
        }

        public string SortMember
        {
            get
            {
                // Non-closed questions sort by the answer's first value.
                if (QuestionType.Closed != Answer.Question.QuestionType)
                {
                    return Answer.First;
                }

                // Closed answers are ordered numerically and joined with leading dots, so the
                // values "10" and "2" give ".2.10". Each value must parse as an integer, or
                // Convert.ToInt64 throws.
                string output = string.Empty;
                foreach (string s in Answer.Values.OrderBy(val => Convert.ToInt64(val)))
                {
                    output += string.Format(".{0}", s);
                }

                return output;
            }
        }

        private void _Answer_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(e.PropertyName);
        }

        public event PropertyChangedEventHandler PropertyChanged;
        public void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }

}
