/*
 * Declares no members of its own; everything comes from MementoBase.
 */
namespace CodingClient {
    public class MetaRevertCommandsMemento : MementoBase {
    }
}
