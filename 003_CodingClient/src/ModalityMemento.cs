/*
 * Memento with four values set once by the constructor: an interview ID, an index into the current
 * answers, an index into the response items and a selected modality ID.
 */
namespace CodingClient
{
    public class ModalityMemento : MementoBase
    {
        public long InterviewID;
        public int CurrentAnswersIndex;
        public int ResponseItemsIndex;
        public long SelectedModalityID;

        public ModalityMemento(long interviewID, int currentAnswersIndex, int responseItemsIndex, long selectedModalityID)
        {
            InterviewID = interviewID;
            CurrentAnswersIndex = currentAnswersIndex;
            ResponseItemsIndex = responseItemsIndex;
            SelectedModalityID = selectedModalityID;
        }
    }
}
