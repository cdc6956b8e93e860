/*
 * Mementos that keep an interview ID and an index into its current answers; the extended form also
 * keeps the answer before and after a change.
 */
namespace CodingClient
{
    public class CodeMemento : MementoBase
    {
        public long InterviewID;
        public int CurrentAnswersIndex;

        public CodeMemento(long interviewID, int currentAnswersIndex)
        {
            InterviewID = interviewID;
            CurrentAnswersIndex = currentAnswersIndex;
        }
    }

    public class CodeMementoEx : CodeMemento
    {
        public Answer OldAnswer { set; get; }
        public Answer NewAnswer { set; get; }

        public CodeMementoEx(long interviewID, int currentAnswersIndex, Answer oldAnswer, Answer newAnswer)
            : base(interviewID, currentAnswersIndex)
        {
            OldAnswer = oldAnswer;
            NewAnswer = newAnswer;
        }
    }
}
