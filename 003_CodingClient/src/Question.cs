/*
 * Describes one questionnaire element: its type, its parent in the hierarchy, its response limit,
 * its numeric bounds, its modalities and its captions per language. QuestionType, ElementType,
 * MaxResponseCount, MinValue and MaxValue raise PropertyChanged only when their value changes; the
 * other setters raise it on every assignment. Lookups by modality ID or language ID return null or
 * an empty string when nothing matches. The Parent chain is walked to tell whether the element
 * sits under a loop. QuestionCaption carries the short and long text for one language.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace CodingClient
{
    public class Question: INotifyPropertyChanged
    {
        /// <summary>
        /// A sentinel meaning no numeric bound is set; MinValue and MaxValue start at this value.
        /// </summary>
        public const double NUMERIC_NO_RESPONSE = -999999.99;

        #region Constructors
        
        public Question()
        {
            this.Parent = null;

            this.Project         = null;
            // Both constructors set ElementType to Unspecified, which overrides the field's
            // initial Question value, and both allow one response by default.
            this.QuestionType    = QuestionType.Unspecified;
            this.ElementType     = ElementType.Unspecified;
            this.MaxResponseCount = 1;

            this.Modalities = new List<Modality>();
            this.Captions   = new Dictionary<long, QuestionCaption>();
        }

        public Question(Project project)
        {
            this.Parent = null;

            this.Project          = project;
            this.QuestionType     = QuestionType.Unspecified;
            this.ElementType      = ElementType.Unspecified;
            this.MaxResponseCount = 1;

            // Each instance gets its own empty list and dictionary, so lookups work before any
            // modality or caption is loaded.
            this.Modalities = new List<Modality>();
            this.Captions   = new Dictionary<long, QuestionCaption>();
        }

        #endregion

        #region Fields

        protected Project       _Project       = null;
        protected long          _QuestionID    = 0;
        protected ElementType   _ElementType   = ElementType.Question;
        protected QuestionType  _QuestionType  = QuestionType.Unspecified;
        protected string        _Shortcut;
        protected int           _Order         = 0;
        protected Question      _Parent        = null;
        protected bool          _IsMultiple    = false;
        private int _MaxResponseCount;
        protected double _MinValue = NUMERIC_NO_RESPONSE;
        protected double _MaxValue = NUMERIC_NO_RESPONSE;

        /// <summary>
        /// These are public fields, so replacing them raises no PropertyChanged.
        /// </summary>
        public List<Modality> Modalities = null;
        public Dictionary<long, QuestionCaption> Captions = null;


        #endregion Fields

        #region Properties

        public Project Project
        {
            get { return _Project; }
            set 
            {
                _Project = value;
                this.NotifyPropertyChanged("Project");
            }
        }

        public long QuestionID
        {
            get { return _QuestionID; }
            set
            {
                _QuestionID = value;
                this.NotifyPropertyChanged("QuestionID");
            }
        }

        public QuestionType QuestionType
        {
            get { return _QuestionType; }
            set
            {
                if (value != _QuestionType)
                {
                    _QuestionType = value;
                    this.NotifyPropertyChanged("QuestionType");
                }
            }
        }

        public ElementType ElementType
        {
            get { return _ElementType; }
            set
            {
                if (value != _ElementType)
                {
                    _ElementType = value;
                    this.NotifyPropertyChanged("ElementType");
                }
            }
        }

        public string Shortcut
        {
            get { return _Shortcut; }
            set 
            {
                _Shortcut = value;
                this.NotifyPropertyChanged("Shortcut");
            }
        }

        public int Order
        {
            get { return _Order; }
            set 
            {
                _Order = value;
                this.NotifyPropertyChanged("Order");
            }
        }

        public Question Parent
        {
            get { return _Parent; }
            set 
            {
                _Parent = value;
                this.NotifyPropertyChanged("Parent");
            }
        }

        public bool IsMultiple
        {
            get { return _IsMultiple; }
            set 
            {
                _IsMultiple = value;
                this.NotifyPropertyChanged("IsMultiple");
            }
        }

        public int MaxResponseCount
        {
            get { return _MaxResponseCount; }
            set
            {
                if (value != _MaxResponseCount)
                {
                    _MaxResponseCount = value;
                    this.NotifyPropertyChanged("MaxResponseCount");
                }
            }
        }

        public double MinValue
        {
            get { return _MinValue; }
            set
            {
                if (value != _MinValue)
                {
                    _MinValue = value;
                    NotifyPropertyChanged("MinValue");
                }
            }
        }

        public double MaxValue
        {
            get { return _MaxValue; }
            set
            {
                if (value != _MaxValue)
                {
                    _MaxValue = value;
                    NotifyPropertyChanged("MaxValue");
                }
            }
        }

        #endregion Properties


        #region Methods

        public Modality GetModality(long modalityID)
        {
            // Returns the first modality with the ID, or null; any later modality with the same ID
            // is never returned.
            return Modalities.FirstOrDefault(mod => mod.ModalityID == modalityID);
        }

        public string GetLocalisedLongCaption(long languageID)
        {
            QuestionCaption caption = null;
            // Captions are keyed by language ID, and a missing language gives an empty string
            // rather than null.
            if (Captions.TryGetValue(languageID, out caption))
            {
                return caption.LongCaption;
            }
            return string.Empty;
        }

        public string GetLocalisedShortCaption(long languageID)
        {
            QuestionCaption caption = null;
            if (this.Captions.TryGetValue(languageID, out caption))
            {
                return caption.ShortCaption;
            }
            return string.Empty;
        }

        public QuestionCaption GetLocalisedCaption(long languageID)
        {
            QuestionCaption caption = null;
            // Unlike the two text lookups, a missing language gives null here.
            if (this.Captions.TryGetValue(languageID, out caption))
            {
                return caption;
            }

            return null;
        }

        public bool IsInLoopHierarchy()
        {
            // The walk starts at the parent, so a Loop element does not count itself. For
            // question, then group, then loop, it returns true at the second step. The walk ends
            // only at a null Parent.
            Question current = this.Parent;

            while (current != null)
            {
                if (current.ElementType == ElementType.Loop)
                {
                    return true;
                }
                current = current.Parent;
            }

            return false;
        }

        public bool IsLoopQuestion()
        {
            // This depends only on this question's QuestionType, unlike IsInLoopHierarchy, which
            // checks the ElementType of ancestors.
            switch (this.QuestionType)
            {
                case QuestionType.Table:
                case QuestionType.Iteration:
                case QuestionType.Preliminary:
                case QuestionType.NumericLoop:
                    return true;

                default:
                    return false;
            }
        }

        #endregion Methods

        #region INotifyPropertyChanged Members
        
        public event PropertyChangedEventHandler PropertyChanged;

        public void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        #endregion
    }

    public class QuestionCaption
    {
        public long LanguageID { get; set; }
        public String ShortCaption { get; set; }
        public String LongCaption { get; set; }

        public QuestionCaption()
        {
            // A default caption has language ID -1 and empty texts.
            this.LanguageID = -1;
            this.ShortCaption = string.Empty;
            this.LongCaption = string.Empty;
        }

        public QuestionCaption(long languageID, string shortCaption, string longCaption)
        {
            this.LanguageID = languageID;
            this.ShortCaption = shortCaption;
            this.LongCaption = longCaption;
        }

    }
}
