/*
 * Memento type for open-answer changes; it holds no data.
 */
namespace CodingClient
{
    public class ChangeOpenAnswerMemento : MementoBase
    {
    }
}
