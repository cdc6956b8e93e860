/*
 * Abstract, empty layer over MementoBase; it adds no members of its own.
 */
namespace CodingClient {
    public abstract class ChangeQuestionMemento : MementoBase {
    }
}
