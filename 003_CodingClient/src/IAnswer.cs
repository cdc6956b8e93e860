namespace CodingClient
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    /// <summary>
    /// An answer of an interview to a question, at its loop keys (Answer, and OpenAnswer which wraps one).
    /// </summary>
    public interface IAnswer
    {
        Interview Interview { get; set; }
        long QuestionID { get; set; }
        Question Question { get; set; }

        ObservableCollection<string> Values { get; set; }
        bool AddValue(string value);
        bool RemoveValue(string value);

        List<long> Keys { get; set; }
        string First { get; set; }
    }
}
