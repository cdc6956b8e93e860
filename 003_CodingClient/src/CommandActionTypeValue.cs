namespace CodingClient
{
    /// <summary>
    /// What happened to a command, as the local journal records it (its ActionTypeValue attribute).
    /// A run or a redo counts Execute, an undo counts Undo, and the journal sums them per command:
    /// a command that was run and undone sums to 0 and has nothing to save.
    /// </summary>
    public enum CommandActionTypeValue
    {
        Execute = 1,
        Undo = -1,
    }
}
