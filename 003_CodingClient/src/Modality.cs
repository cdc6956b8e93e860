/*
 * Represents one answer option of a question, with an ID, an order, an explicit or implicit entry
 * code, flags, and a short caption per language ID. Property setters raise PropertyChanged, and
 * caption edits are relayed as "LocalisedShortCaption" so bound text refreshes. The displayed
 * caption falls back from the project's current language to its default language. ToXElement
 * serializes the option, writing the default-language caption as plain text and other languages
 * only where they differ from it.
 */
namespace CodingClient
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Input;
    using System.Windows.Media.Animation;
    using System.Xml.Linq;

    public class Modality : INotifyPropertyChanged, IModality
    {
        /// <summary>
        /// Shared by all instances; Interlocked.Decrement hands out -2, -3, and so on, one per new
        /// modality even across threads. It never yields -1, the value ToXElement reads as "no ID".
        /// </summary>
        static long _modalityIDSeed = -1;

        protected Question _Question = null;        
        protected long _ModalityID = -1;
        protected long _QuestionID = -1;
        protected int _Order = -1;
        protected string _EntryCode = String.Empty;
        private string _implicitEntryCode = String.Empty;
        protected bool _IsExclusive = false;
        protected bool _IsDeleted = false;
        protected Dictionary<long, ModalityCaption> Captions;

        public Modality(Question question)
        {
            Question = question;
            Captions = new Dictionary<long, ModalityCaption>();
            // Written to the field directly, so no ModalityID notification is raised here.
            _ModalityID = System.Threading.Interlocked.Decrement(ref _modalityIDSeed); // do not invoke notification handlers (PropertyChanged?) here yet!
        }

        /// <summary>
        /// The copy keeps the same ModalityID instead of drawing a new one and shares the Question
        /// object. Captions are copied one by one into new objects, and IsDeleted is not copied, so
        /// it stays false.
        /// </summary>
        public Modality(Modality _left)
        {
            QuestionID = _left.QuestionID;
            Question = _left.Question;
            ModalityID = _left.ModalityID;
            Order = _left.Order;
            EntryCode = _left.EntryCode;
            ImplicitEntryCode = _left.ImplicitEntryCode;
            IsExclusive = _left.IsExclusive;

            Captions = new Dictionary<long, ModalityCaption>();
            foreach (ModalityCaption md in _left.Captions.Values)
            {
                ModalityCaption mdCopy = new ModalityCaption(md);
                AddCaption(mdCopy);
            }
        }

        public long ModalityID
        {
            get { return _ModalityID; }
            set
            {
                _ModalityID = value;
                NotifyPropertyChanged("ModalityID");
            }
        }

        public long QuestionID
        {
            get
            {
                return _QuestionID;
            }
            set
            {
                _QuestionID = value;
                NotifyPropertyChanged("QuestionID");
            }
        }

        public Question Question
        {
            get { return _Question; }
            set
            {
                _Question = value;
                NotifyPropertyChanged("Question");
            }
        }

        public int Order
        {
            get { return _Order; }
            set
            {
                _Order = value;
                NotifyPropertyChanged("Order");
            }
        }

        /// <summary>
        /// Notifies only on a real change and also notifies PresentableEntryCode, which is derived
        /// from this value.
        /// </summary>
        public string EntryCode
        {
            get { return _EntryCode; }
            set
            {
                string newValue = value;
                if (newValue != _EntryCode)
                {
                    _EntryCode = newValue;
                    NotifyPropertyChanged("EntryCode");
                    NotifyPropertyChanged("PresentableEntryCode");                    
                }
            }
        }

        /// <summary>
        /// Compared through the property, which returns the same field, so it behaves like
        /// EntryCode.
        /// </summary>
        public string ImplicitEntryCode
        {
            get { return _implicitEntryCode; }
            set
            {
                string newValue = value;
                if (newValue != ImplicitEntryCode)
                {
                    _implicitEntryCode = newValue;
                    NotifyPropertyChanged("ImplicitEntryCode");
                    NotifyPropertyChanged("PresentableEntryCode");
                }
            }
        }

        /// <summary>
        /// An explicit code wins; for example EntryCode "" with ImplicitEntryCode "5" gives "5",
        /// and EntryCode "A" gives "A".
        /// </summary>
        public string PresentableEntryCode
        {
            get
            {
                if (String.IsNullOrEmpty(EntryCode))
                    return ImplicitEntryCode;
                else
                    return EntryCode;
            }
        }


        public bool IsExclusive
        {
            get { return _IsExclusive; }
            set
            {
                _IsExclusive = value;
                NotifyPropertyChanged("IsExclusive");
            }
        }

        public bool IsDeleted
        {
            get { return _IsDeleted; }
            set
            {
                _IsDeleted = value;
                NotifyPropertyChanged("IsDeleted");
            }
        }

        /// <summary>
        /// The first caption for a language wins; a later caption for the same language is silently
        /// ignored and gets no handler. Each stored caption is subscribed so that its edits raise
        /// LocalisedShortCaption here.
        /// </summary>
        public void AddCaption(ModalityCaption caption)
        {
            if (!Captions.ContainsKey(caption.LanguageID))
            {
                Captions.Add(caption.LanguageID, caption);
                caption.PropertyChanged += new PropertyChangedEventHandler(caption_PropertyChanged);
            }
        }

        void caption_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged("LocalisedShortCaption");
        }

        public bool ContainsLocalisedCaption(long languageID)
        {
            return Captions.ContainsKey(languageID);
        }

        public bool TryGetLocalisedCaption(long languageID, out ModalityCaption caption)
        {
            if (Captions.TryGetValue(languageID, out caption))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Gives null when the language has no caption.
        /// </summary>
        public ModalityCaption GetLocalisedCaption(long languageID)
        {
            ModalityCaption caption = null;

            if (Captions.TryGetValue(languageID, out caption))
                return caption;
            else
                return null;
        }

        /// <summary>
        /// Gives an empty string when the language has no caption, so callers can test the length
        /// instead of checking for null.
        /// </summary>
        public string GetLocalisedShortCaption(long languageID)
        {
            ModalityCaption caption = null;

            if (Captions.TryGetValue(languageID, out caption))
                return caption.ShortCaption;
            else
                return String.Empty;
        }

        /// <summary>
        /// Requires Question and Question.Project to be set. An empty current-language caption
        /// falls back to the default language, and the result is empty if neither language has one.
        /// </summary>
        public string LocalisedShortCaption
        {
            get
            {
                if (0 < GetLocalisedShortCaption(Question.Project.CurrentLanguageID).Length)
                    return GetLocalisedShortCaption(Question.Project.CurrentLanguageID);
                else
                    return GetLocalisedShortCaption(Question.Project.DefaultLanguageID);
            }
        }

        /// <summary>
        /// Flags are written as 1 or 0. The ID attribute is left out only for -1, so negative seed
        /// IDs such as -2 are written.
        /// </summary>
        public XElement ToXElement()
        {
            XElement qModalityElement = new XElement("Modality"
                                                        , new XAttribute("Exclusive", (this.IsExclusive ? 1 : 0))
                                                        , new XAttribute("Deleted", (this.IsDeleted ? 1 : 0))
                                                        , new XAttribute("EC", this.EntryCode)
                                                        );

            if (this.ModalityID != -1)
                qModalityElement.Add(new XAttribute("ID", ModalityID));

            // For example, with a default "en" caption "Yes", "de" "Ja" and "fr" "Yes", the
            // element holds the text "Yes" plus one text child for "de", and "fr" is left out.
            // Non-default entries need a default-language caption and a matching entry in
            // Project.Languages, or they throw.
            if ((null != Captions) && (0 < Captions.Count))
            {
                long defaultLanguageID = Question.Project.DefaultLanguageID;
                XElement shortCaptionElem = new XElement("ShortCaption");
                foreach (var enu in Captions)
                {
                    if (defaultLanguageID == enu.Key)
                    {
                        shortCaptionElem.AddFirst(new XText(enu.Value.ShortCaption));
                    }
                    else if (0 != string.Compare(enu.Value.ShortCaption, GetLocalisedCaption(defaultLanguageID).ShortCaption, StringComparison.Ordinal))
                    {
                        string abbreviation = Question.Project.Languages.First((lang) => lang.LanguageID == enu.Key).Abbreviation;
                        shortCaptionElem.Add(new XElement("text"
                                                            , new XAttribute(XNamespace.Xml + "lang", abbreviation)
                                                            , new XAttribute("Lid", enu.Key)
                                                            , enu.Value.ShortCaption));
                    }
                }

                qModalityElement.Add(shortCaptionElem);
            }

            return qModalityElement;
        }

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Virtual, so derived types can replace how notifications are raised.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;
        public virtual void NotifyPropertyChanged(String propertyName)
        {
            if (null != PropertyChanged)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }    
}
