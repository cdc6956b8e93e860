/*
 * Memento of answers before and after a coding step over several interviews; AddRange copies the
 * elements into the memento's own lists.
 */
using System.Collections.Generic;

namespace CodingClient
{
    public class MetaCodeInterviewsMemento : MementoBase
    {
        public List<Answer> OldAnswers = new List<Answer>();
        public List<Answer> NewAnswers = new List<Answer>();

        public MetaCodeInterviewsMemento(List<Answer> oldAnswers, List<Answer> newAnswers)
        {
            OldAnswers.AddRange(oldAnswers);
            NewAnswers.AddRange(newAnswers);
        }
    }
}
