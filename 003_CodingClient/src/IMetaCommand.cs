namespace CodingClient
{
    /// <summary>
    /// A command made of other commands, run, undone and redone as one.
    /// </summary>
    public interface IMetaCommand
    {
        void AddCommand(CommandBase command);
    }
}
