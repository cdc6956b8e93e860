/*
 * Empty subclass of ChangeQuestionMemento; it declares no members of its own.
 */
namespace CodingClient {
    public class ChangeQuestionMaxResponseCountMemento : ChangeQuestionMemento {
    }
}
