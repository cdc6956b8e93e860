namespace CodingClient
{
    using System.Collections.Generic;
    using System.Xml.Linq;

    /// <summary>
    /// The local journal of the commands run, undone and redone and not yet saved (LocalCodingStore).
    /// </summary>
    public interface ILocalCodingStore
    {
        void Initialise(string serverID, long agentID);

        void Append(ICommandBase command, int operationIndex, CommandActionTypeValue actionTypeValue);

        void Delete();
        void Clear();
        void Delete(int operationIndex, long projectID);
        void Delete(IList<int> operationIndices, long projectID);

        XElement Read();
    }
}
