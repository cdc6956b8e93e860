/*
 * Holds one coding project: its descriptive fields, its language settings, the source and target
 * questions, maps of context, non-context questions and interviews, and an observable list of all
 * questions. Only CurrentLanguageID raises PropertyChanged; the other members are plain properties
 * or public fields.
 */
namespace CodingClient
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;

    public class Project : INotifyPropertyChanged
    {
        public long ProjectID { get; set; }        

        public string Status { get; set; }

        public long SurveyID { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public string Context { get; set; }

        public DateTime CodingStartDate { get; set; }

        public DateTime CodingDueDate { get; set; }

        /// <summary>
        /// -1 stands for no default language; Modality reads this value for caption fallback and
        /// XML output.
        /// </summary>
        public long DefaultLanguageID = -1;

        private long _CurrentLanguageID = -1;

        /// <summary>
        /// Notifies only when the value actually changes.
        /// </summary>
        public long CurrentLanguageID
        {
            get
            {
                return _CurrentLanguageID;
            }
            set
            {
                if (value != _CurrentLanguageID)
                {
                    _CurrentLanguageID = value;
                    this.NotifyPropertyChanged("CurrentLanguageID");
                }
            }
        }

        /// <summary>
        /// Each ID and its Question object are separate fields that this class does not keep in
        /// step.
        /// </summary>
        public long SourceQuestionID = -1;
        public Question SourceQuestion;

        public long TargetQuestionID = -1;
        public Question TargetQuestion;
        
        public Dictionary<long, Question> ContextQuestions = new Dictionary<long, Question>();
        public Dictionary<long, Question> NonContextQuestions = new Dictionary<long, Question>();
        public Dictionary<long, Interview> Interviews = new Dictionary<long, Interview>();
        public ObservableCollection<Question> AllQuestions = new ObservableCollection<Question>();
        public List<Language> Languages = new List<Language>();

        /// <summary>
        /// Checks only the SourceQuestion object, not SourceQuestionID, so an ID that is set while
        /// the object is null still reads as not defined.
        /// </summary>
        public bool IsStructureDefined
        {
            get { return (null != SourceQuestion); }
        }

        public ObservableCollection<Modality> newTargetModalities = new ObservableCollection<Modality>();

        /// <summary>
        /// Name, Description and Context start empty rather than null; Status is left null.
        /// </summary>
        public Project()
        {
            Name = String.Empty;
            Description = String.Empty;
            Context = String.Empty;
        }

        // INotifyPropertyChanged implementation
        public event PropertyChangedEventHandler PropertyChanged;
        public void NotifyPropertyChanged(String propertyName)
        {
            if (null != PropertyChanged)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
