/*
 * Common base type for the memento classes; it declares no members.
 */
namespace CodingClient
{
    public abstract class MementoBase
    {
    }
}
