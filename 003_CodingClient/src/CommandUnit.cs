using System.Linq;
using System;

namespace CodingClient
{
    /// <summary>
    /// A CommandUnit may contain a command and an answer.  The Answer allows both the QC and question the user just answered to be logged.
    /// </summary>
    public class CommandUnit
    {
        protected Command _Command;
        protected Answer _OpenAnswer;
        protected Answer _ClosedAnswer;

        public CommandUnit(Command command, Answer openAnswer, Answer closedAnswer )
        {
            Command = command;
            OpenAnswer = openAnswer;
            ClosedAnswer = closedAnswer;
        }

        public Command Command
        {
            get { return _Command; }
            set { _Command = value; }
        }

        public Answer OpenAnswer
        {
            get { return _OpenAnswer; }
            set { _OpenAnswer = value; }
        }

        public Answer ClosedAnswer
        {
            get { return _ClosedAnswer; }
            set { _ClosedAnswer = value; }
        }

        /// <summary>
        /// Joins the closed answer values in numeric order, each with a leading dot. For example,
        /// "10" and "2" give ".2.10". No values give an empty string. A value that is not numeric
        /// throws.
        /// </summary>
        public string ClosedResponseList
        {
            get
            {
                string output = string.Empty;
                foreach (var response in ClosedAnswer.Values.OrderBy(val => Convert.ToInt64(val)))
                {
                    output += string.Format(".{0}", response);
                }

                return output;
            }
        }
    }
}
