/*
 * Maps type names read as strings to ElementType and QuestionType values. Matching ignores case
 * under the current culture, and any unmatched input gives Unspecified.
 */
namespace CodingClient
{
    using System;
    using System.Windows.Controls;
    
    public class QuestionConverters
    {
        /// <summary>
        /// For example "chapter" and "LOOP" both match. Null or unknown text never throws and falls
        /// through to Unspecified.
        /// </summary>
        public static ElementType ConvertToElementType(string source)
        {
            if (String.Compare(source, "Chapter", StringComparison.CurrentCultureIgnoreCase) == 0)
                return ElementType.Chapter;
            else if (String.Compare(source, "Question", StringComparison.CurrentCultureIgnoreCase) == 0)
                return ElementType.Question;
            else if (String.Compare(source, "Loop", StringComparison.CurrentCultureIgnoreCase) == 0)
                return ElementType.Loop;

            return ElementType.Unspecified;
        }

        /// <summary>
        /// Two names differ from their enum members: "Date" maps to QuestionType.DateTime and
        /// "Counter" maps to NumericLoop. For example "counter" gives NumericLoop, while
        /// "NumericLoop" gives Unspecified.
        /// </summary>
        public static QuestionType ConvertToQuestionType(string source)
        {
            if (String.Compare(source, "Open", StringComparison.CurrentCultureIgnoreCase) == 0)
                return QuestionType.Open;
            else if (String.Compare(source, "Closed", StringComparison.CurrentCultureIgnoreCase) == 0)
                return QuestionType.Closed;
            else if (String.Compare(source, "Numeric", StringComparison.CurrentCultureIgnoreCase) == 0)
                return QuestionType.Numeric;
            else if (String.Compare(source, "Date", StringComparison.CurrentCultureIgnoreCase) == 0)
                return QuestionType.DateTime;
            else if (String.Compare(source, "Probability", StringComparison.CurrentCultureIgnoreCase) == 0)
                return QuestionType.Probability;
            else if (String.Compare(source, "Table", StringComparison.CurrentCultureIgnoreCase) == 0)
                return QuestionType.Table;
            else if (String.Compare(source, "Iteration", StringComparison.CurrentCultureIgnoreCase) == 0)
                return QuestionType.Iteration;
            else if (String.Compare(source, "Preliminary", StringComparison.CurrentCultureIgnoreCase) == 0)
                return QuestionType.Preliminary;
            else if (String.Compare(source, "Counter", StringComparison.CurrentCultureIgnoreCase) == 0)
                return QuestionType.NumericLoop;

            return QuestionType.Unspecified;
        }
    }    
}
