/*
 * Holds one coded answer: the question it belongs to, its loop keys and an observable list of
 * string values. Value changes raise PropertyChanged("Values") on top of the collection's own
 * change events, so bindings on either the property or the list update. Clone copies keys and
 * values into new lists but shares the Interview and Question objects.
 */
namespace CodingClient
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Text;
    using System.Windows;

    public class Answer : IAnswer, INotifyPropertyChanged
    {
		public Answer()
		{            
            Interview = null;
			Values = new ObservableCollection<string>();
			Keys = new List<long>();
            QuestionID = -1;
            Question = null;
		}
		
		public Interview Interview { get; set; }

        public long QuestionID { get; set;  }
		
        public Question Question { get; set; }

        public string LoopCaption
        {
            get
            {
                // Only answers that carry loop keys get a caption; it is built from the Question
                // and the keys by StaticUtilities.EvaluateLongCaption.
                if (Keys.Count > 0)
                {
                    App app = (App)Application.Current;
                    Project project = app.GetProject(CodingSettings.Current.CurrentProjectID);
                    return StaticUtilities.EvaluateLongCaption(Question, Keys);
                }
                else
                    return "";
            }
        }

        public ObservableCollection<string> Values { get; set; }        

        /// <summary>
        /// Duplicates are rejected: adding a value already present returns false and raises no
        /// notification.
        /// </summary>
        public bool AddValue(string value)
        {
            if (false == Values.Contains(value))
            {
                Values.Add(value);                
                NotifyPropertyChanged("Values");
                return true;
            }

            return false;
        }
        
        /// <summary>
        /// Returns false without notifying when the value was not in the list.
        /// </summary>
        public bool RemoveValue(string value)
        {
            if (Values.Remove(value))
            {
                NotifyPropertyChanged("Values");
                return true;
            }
            
            return false;
        }

        /// <summary>
        /// Refills the existing collection instead of replacing it, so anything bound to this same
        /// instance keeps its reference; one "Values" notification follows the whole copy.
        /// </summary>
        public void SetValues(ObservableCollection<string> newValues)
        {
            Values.Clear();
            foreach (string v in newValues)
            {
                Values.Add(v);
            }

            NotifyPropertyChanged("Values");
        }

        public List<long> Keys { get; set;  }

        /// <summary>
        /// Reads and writes index 0, so Values must hold at least one entry or the indexer throws.
        /// </summary>
        public string First
        {
            get { return Values[0]; }
            set 
            {
                Values[0] = value;
                NotifyPropertyChanged("First");
            }
        }        

        /// <summary>
        /// Keys and Values are copied into the clone's own new lists, so changing the clone's lists
        /// leaves this answer's lists untouched.
        /// </summary>
        public Answer Clone()
        {
            Answer c = new Answer();
            c.Interview = Interview;
            c.Keys.AddRange(Keys);
            c.QuestionID = QuestionID;
            c.Question = Question;
            foreach (string v in Values)
                c.Values.Add(v);            
            c.Interview = this.Interview;
            return c;
        }

        /// <summary>
        /// Produces a multi-line dump: the question ID, then each value and each key on its own
        /// tab-indented line.
        /// </summary>
        public override string ToString()
        {
            StringBuilder s = new StringBuilder();
                s.AppendFormat("Answer QuestionID: {0}", this.QuestionID);
                s.AppendFormat(Environment.NewLine);
                s.AppendFormat("\tValues:");
                s.AppendFormat(Environment.NewLine);
                foreach (string v in Values)
                {
                    s.AppendFormat("\t\t{0}", v);
                    s.AppendFormat(Environment.NewLine);
                }
                s.AppendFormat("\tKeys:");
                s.AppendFormat(Environment.NewLine);
                foreach (long key in Keys)
                {
                    s.AppendFormat("\t\t{0}", key);
                    s.AppendFormat(Environment.NewLine);
                }

                return s.ToString();
        }

		#region INotifyPropertyChanged
		public virtual event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Does nothing when no handler is subscribed.
        /// </summary>
        public virtual void NotifyPropertyChanged(String propertyName)
        {
            if (null != PropertyChanged)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

    }
}
