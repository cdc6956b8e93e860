/*
 * Pairs an open answer with its closed (coded) answer, plus ten context answer slots and a
 * selection range inside the open text. ClosedResponseList and OpenAnswerLoopItem are computed
 * from the two answers on every read, so no change notification is raised for them. Only the two
 * selection bounds raise PropertyChanged.
 */
using System;
using System.ComponentModel;
using System.Linq;

namespace CodingClient
{
    public class CodingAnswerPair : INotifyPropertyChanged
    {
        #region Constructors

        public CodingAnswerPair()
        {
            // Both answers start null and must be assigned before ClosedResponseList or
            // OpenAnswerLoopItem is read.
            this.OpenAnswer = null;
            this.ClosedAnswer = null;
        }

        #endregion

        #region Fields

        /// <summary>
        /// Equals the number of ContextAnswerNN properties below, 00 through 09.
        /// </summary>
        public static readonly int MaxContextAnswers = 10;

        /// <summary>
        /// Both bounds start at -1, and their setters notify bindings only when the value actually
        /// changes.
        /// </summary>
        protected int _OpenSelectionStart = -1;
        protected int _OpenSelectionEnd = -1;

        #endregion Fields

        #region Properties

        public Answer OpenAnswer { get; set; }
        public Answer ClosedAnswer { get; set; }
        public string ClosedResponseList
        {
            get
            {
                string responseDots = string.Empty;
                // Values are sorted as numbers, not as text, and each one gets a leading dot:
                // {"12","3"} gives ".3.12", and no values give an empty string. A non-numeric
                // value makes Convert.ToInt64 throw.
                foreach (string id in ClosedAnswer.Values.OrderBy(val => Convert.ToInt64(val)))
                {
                    responseDots += string.Format(".{0}", id);
                }

                return responseDots;
            }
        }

        public ContextAnswer ContextAnswer00 {get; set;}
        public ContextAnswer ContextAnswer01 {get; set;}
        public ContextAnswer ContextAnswer02 {get; set;}
        public ContextAnswer ContextAnswer03 {get; set;}
        public ContextAnswer ContextAnswer04 {get; set;}
        public ContextAnswer ContextAnswer05 {get; set;}
        public ContextAnswer ContextAnswer06 {get; set;}
        public ContextAnswer ContextAnswer07 {get; set;}
        public ContextAnswer ContextAnswer08 {get; set;}
        public ContextAnswer ContextAnswer09 {get; set;}

        public int OpenSelectionStart
        {
            get { return _OpenSelectionStart; }
            set
            {
                if (value != _OpenSelectionStart)
                {
                    _OpenSelectionStart = value;
                    NotifyPropertyChanged("OpenSelectionStart");
                }
            }
        }

        public int OpenSelectionEnd
        {
            get { return _OpenSelectionEnd; }
            set
            {
                if (value != _OpenSelectionEnd)
                {
                    _OpenSelectionEnd = value;
                    NotifyPropertyChanged("OpenSelectionEnd");
                }
            }
        }

        public string OpenAnswerLoopItem
        {
            get
            {
                // With no question there is nothing to evaluate, so an empty string is returned.
                // Otherwise the global setting chooses between the evaluated long caption and the
                // plain item text for the open answer's keys.
                if (OpenAnswer.Question != null)
                {
                    if (CodingSettings.Current.IsShowFormatLoopLongCaption)
                    {
                        return StaticUtilities.EvaluateLongCaptionEx(OpenAnswer.Question, OpenAnswer.Keys);
                    }
                    else
                    {
                        return StaticUtilities.EvaluateItems(OpenAnswer.Question, OpenAnswer.Keys);
                    }
                }
                else
                {
                    return string.Empty;
                }
            }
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
