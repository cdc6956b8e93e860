/*
 * Holds one interview's ID, start and end times and its observable list of answers, with a lookup
 * by question ID and an add method that also notifies.
 */
namespace CodingClient
{
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Linq;

    public class Interview : PropertyChangedBase
    {
        protected ObservableCollection<Answer> _Answers = new ObservableCollection<Answer>();

        public Interview()
		{            
		}
        
        public long InterviewID { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        public ObservableCollection<Answer> Answers
        {
            get { return _Answers; }
        }

        /// <summary>
        /// Scans linearly and returns true as soon as one answer has that question ID.
        /// </summary>
        public bool ContainsAnswer(long QuestionID)
        {
            return (from answer in this.Answers
                    where QuestionID == answer.QuestionID
                    select true).Any();
        }

        /// <summary>
        /// No duplicate check is made, so one question can end up with several answers; "Answers"
        /// is notified in addition to the collection's own event.
        /// </summary>
        public void AddAnswer(Answer answer)
        {
            Answers.Add(answer);
            NotifyPropertyChanged("Answers");
        }
    }
}
