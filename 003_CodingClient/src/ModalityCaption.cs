/*
 * Holds one language's short caption for a modality and raises PropertyChanged on every set, which
 * Modality relays to its own listeners.
 */
namespace CodingClient
{
    using System;
    using System.ComponentModel;
    
    public class ModalityCaption : INotifyPropertyChanged
    {
        protected long _LanguageID;        
        protected String _ShortCaption;

        /// <summary>
        /// The defaults are LanguageID -1 and an empty caption.
        /// </summary>
        public ModalityCaption()
        {
            LanguageID = -1;
            ShortCaption = String.Empty;
        }

        /// <summary>
        /// Copies the values only; the copy starts with no subscribers of its own.
        /// </summary>
        public ModalityCaption(ModalityCaption _left)
        {
            LanguageID = _left.LanguageID;
            ShortCaption = _left.ShortCaption;
        }

        public ModalityCaption(long languageID, String shortCaption)
        {
            LanguageID = languageID;
            ShortCaption = shortCaption;
        }

        public long LanguageID 
        { 
            get { return _LanguageID; }
            set
            {
                _LanguageID = value;
                NotifyPropertyChanged("LanguageID");
            }
        }

        /// <summary>
        /// Notifies on every assignment, even when the value is the same.
        /// </summary>
        public String ShortCaption
        { 
            get { return _ShortCaption; }
            set
            {
                _ShortCaption = value;
                NotifyPropertyChanged("ShortCaption");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        public void NotifyPropertyChanged(String propertyName)
        {
            if (null != PropertyChanged)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
