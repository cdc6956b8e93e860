/*
 * Memento that holds a list of answers for a batch of open-answer changes.
 */
using System.Collections.Generic;

namespace CodingClient
{
    public class MetaChangeOpenAnswerMemento : MementoBase
    {
        public List<Answer> Answers = new List<Answer>();

        public MetaChangeOpenAnswerMemento(List<Answer> answers)
        {
            // Stores the caller's list object itself, so the initial list is discarded.
            Answers = answers;
        }
    }
}
