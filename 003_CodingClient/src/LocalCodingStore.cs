/*
 * Keeps a per-server, per-agent journal of executed commands as XML, held in memory and mirrored
 * to one isolated-storage file. Append, the Delete overloads and Clear change the in-memory list
 * under _SyncRoot and increment _SaveIndex. A BackgroundWorker started by the constructor checks
 * every 500 ms and writes a full copy of the list whenever _SaveIndex has moved past
 * _LastSaveIndex. Initialise must run before anything is saved, because the file path is built
 * from the server and agent IDs. Dispose stops the worker and performs one last save.
 */
namespace CodingClient
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.IO;
    using System.IO.IsolatedStorage;
    using System.Threading;
    using System.Xml.Linq;

    public class LocalCodingStore : ILocalCodingStore, IDisposable
    {
        /// <summary>
        /// Written to the root's Version attribute on save; Read checks only that the attribute
        /// exists, not its value.
        /// </summary>
        private const double _CurrentVersion = 1.0;
        private const string _FileName = "KodimCommands.xml";
        private const string _TAG_ATTRIBUTE_VERSION = "Version";
        private const string _TAG_ELEMENT_COMMANDS = "Commands";
        private const string _TAG_ATTRIBUTE_OPERATION_INDEX = "OperationIndex";
        private const string _TAG_ATTRIBUTE_ACTION_TYPE_VALUE = "ActionTypeValue";
        private const string _TAG_ATTRIBUTE_PROJECT_ID = "ProjectID";
        /// <summary>
        /// Milliseconds the worker waits between save checks.
        /// </summary>
        private const int _AutoSaveInterval = 500;
        private readonly object _SyncRoot = new object();
        private readonly List<XElement> _Commands = new List<XElement>();
        /// <summary>
        /// Counts mutations: each Append, Delete or Clear adds one, even if its work then fails.
        /// _LastSaveIndex holds the count covered by the last successful save. Three appends give 3
        /// against 0, which triggers a write that sets _LastSaveIndex to 3.
        /// </summary>
        private int _SaveIndex;
        private int _LastSaveIndex;
        private readonly BackgroundWorker _SaveThread;
        /// <summary>
        /// An empty server ID and an agent ID of -1 mean the store is not initialised, and CanSave
        /// refuses to save in that state.
        /// </summary>
        private string _ServerID = string.Empty;
        private long _AgentID = -1;

        public LocalCodingStore()
        {
            // The worker starts at construction, but its passes do nothing until Initialise sets
            // the IDs.
            this._SaveThread = new BackgroundWorker() { WorkerSupportsCancellation = true };
            this._SaveThread.DoWork += this._SaveThread_DoWork;
            this._SaveThread.RunWorkerAsync();
        }

        private readonly ManualResetEvent _CancelSaving = new ManualResetEvent(false);
        private void _SaveThread_DoWork(object sender, DoWorkEventArgs e)
        {
            while (!e.Cancel)
            {
                int saveIndex = 0;
                List<XElement> commandElements = null;

                // A pass takes its snapshot and writes it under _SyncFileWrite, so Dispose's last
                // write cannot be overtaken by an older snapshot.
                lock (this._SyncFileWrite)
                {
                    if (this.CanSave(ref commandElements, ref saveIndex))
                    {
                        if (this.Save(commandElements))
                        {
                            // Only a successful write advances _LastSaveIndex; after a failed
                            // write the same changes are retried on the next pass.
                            this._LastSaveIndex = saveIndex;
                        }
                    }
                }

                // WaitOne returns true only when Dispose sets _CancelSaving, which ends the loop
                // at once; after the 500 ms timeout it returns false and the next pass starts.
                if (this._CancelSaving.WaitOne(_AutoSaveInterval))
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Returns true, with a copy of the list and the matching counter, when the store is
        /// initialised and has unsaved changes. Copying under _SyncRoot lets the write run without
        /// that lock, so Append and Delete are not blocked by file I/O. Changes made in the
        /// meantime raise _SaveIndex and are picked up by the next pass.
        /// </summary>
        private bool CanSave(ref List<XElement> commandElements, ref int saveIndex)
        {
            lock (this._SyncRoot)
            {
                if (!string.IsNullOrEmpty(this._ServerID) && -1 != this._AgentID && this._LastSaveIndex < this._SaveIndex)
                {
                    commandElements = new List<XElement>(this._Commands);
                    saveIndex = this._SaveIndex;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The IDs are set before Read because the file path comes from them. Loaded elements are
        /// added to what the list already holds rather than replacing it. Loading does not
        /// increment _SaveIndex, so it triggers no rewrite on its own.
        /// </summary>
        public void Initialise(string serverID, long agentID)
        {
            lock (this._SyncRoot)
            {
                this._ServerID = serverID;
                this._AgentID = agentID;

                XElement xmlFileContents = this.Read();
                if (xmlFileContents != null)
                {
                    foreach (XElement command in xmlFileContents.Elements())
                    {
                        this._Commands.Add(command);
                    }
                }
            }
        }

        public void Append(ICommandBase command, int operationIndex, CommandActionTypeValue actionTypeValue)
        {
            lock (this._SyncRoot)
            {
                Interlocked.Increment(ref this._SaveIndex);

                try
                {
                    // A failure while checking or raising the quota is ignored, so the command is
                    // still recorded.
                    this.CheckIncreaseIsoStorage();
                }
                catch (Exception)
                {
                }

                try
                {
                    XElement element = command.ToPersistentCommandXML();
                    // The Delete overloads later match on OperationIndex together with the
                    // ProjectID from ToPersistentCommandXML. The action type is stored as its
                    // integer value.
                    element.Add(new XAttribute(_TAG_ATTRIBUTE_OPERATION_INDEX, operationIndex));
                    element.Add(new XAttribute(_TAG_ATTRIBUTE_ACTION_TYPE_VALUE, (int)actionTypeValue));

                    this._Commands.Add(element);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Empties the list and removes the file. The incremented counter means a later pass, once
        /// the store is initialised, writes an empty Commands file back.
        /// </summary>
        public void Delete()
        {
            lock (this._SyncRoot)
            {
                Interlocked.Increment(ref this._SaveIndex);

                try
                {
                    this._Commands.Clear();
                    using (IsolatedStorageFile iso = IsolatedStorageFile.GetUserStoreForApplication())
                    {
                        iso.DeleteFile(this.GetFilePath());
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Empties only the in-memory list; the next save brings the file into line by writing an
        /// empty Commands root.
        /// </summary>
        public void Clear()
        {
            lock (this._SyncRoot)
            {
                Interlocked.Increment(ref this._SaveIndex);

                try
                {
                    this._Commands.Clear();
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Removes every command of the given project whose OperationIndex is at or below
        /// operationIndex; with 5, entries 3 and 5 go and 6 stays. An element lacking either
        /// attribute makes the predicate throw, and that exception is swallowed.
        /// </summary>
        public void Delete(int operationIndex, long projectID)
        {
            lock (this._SyncRoot)
            {
                Interlocked.Increment(ref this._SaveIndex);

                try
                {
                    this._Commands.RemoveAll(
                        delegate(XElement commandElement)
                        {
                            return Convert.ToInt32(commandElement.Attribute(_TAG_ATTRIBUTE_OPERATION_INDEX).Value) <= operationIndex && Convert.ToInt64(commandElement.Attribute(_TAG_ATTRIBUTE_PROJECT_ID).Value) == projectID;
                        });
                }
                catch (Exception)
                {
                }
            }
        }

        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification = "I want to wrap the File Write in a lock, and dispose of Stream Writer and Isolated Storage before releasing the lock")]
        public void Delete(IList<int> operationIndices, long projectID)
        {
            lock (this._SyncRoot)
            {
                Interlocked.Increment(ref this._SaveIndex);

                try
                {
                    this._Commands.RemoveAll(
                        delegate(XElement commandElement)
                        {
                            return operationIndices.Contains(Convert.ToInt32(commandElement.Attribute(_TAG_ATTRIBUTE_OPERATION_INDEX).Value)) && Convert.ToInt64(commandElement.Attribute(_TAG_ATTRIBUTE_PROJECT_ID).Value) == projectID;
                        });
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Returns the file's root element, or null when the file is missing, lacks a Version
        /// attribute, or cannot be opened or parsed.
        /// </summary>
        public XElement Read()
        {
            lock (this._SyncRoot)
            {
                try
                {
                    XElement xmlFileContents = null;

                    using (IsolatedStorageFile iso = IsolatedStorageFile.GetUserStoreForApplication())
                    {
                        if (iso.FileExists(this.GetFilePath()))
                        {
                            using (IsolatedStorageFileStream fileStream = iso.OpenFile(this.GetFilePath(), FileMode.Open, FileAccess.Read))
                            {
                                xmlFileContents = XElement.Load(fileStream);

                                if (xmlFileContents.Attribute(_TAG_ATTRIBUTE_VERSION) == null)
                                {
                                    return null;
                                }
                            }
                        }
                    }
                    return xmlFileContents;
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        private bool _HaveAskedToIncreaseStorage = false;

        /// <summary>
        /// Asks at most once per instance for more storage. When the quota is under 50 MiB
        /// (52,428,800 bytes) it requests 50 MiB; otherwise, when free space is under 10 MiB, it
        /// requests the quota plus 10 MiB. The flag is set only after IncreaseQuotaTo returns
        /// without throwing.
        /// </summary>
        private void CheckIncreaseIsoStorage()
        {
            try
            {
                if (this._HaveAskedToIncreaseStorage)
                {
                    return;
                }

                using (IsolatedStorageFile iso = IsolatedStorageFile.GetUserStoreForApplication())
                {
                    long quota = iso.Quota;

                    if (50 * 1024 * 1024 > quota)
                    {
                        iso.IncreaseQuotaTo(50 * 1024 * 1024);
                        this._HaveAskedToIncreaseStorage = true;
                    }
                    else
                    {
                        long available = iso.AvailableFreeSpace;
                        if (10 * 1024 * 1024 > available)
                        {
                            iso.IncreaseQuotaTo(iso.Quota + (10 * 1024 * 1024));
                            this._HaveAskedToIncreaseStorage = true;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "The Directory Name will always be a System Generated string")]
        private string GetDirectoryName()
        {
            // Server ID, then agent ID formatted with the invariant culture, so agent 42 always
            // yields folder 42 inside the server folder.
            return Path.Combine(this._ServerID, this._AgentID.ToString(CultureInfo.InvariantCulture));
        }

        [SuppressMessage("Microsoft.Globalization", "CA1309:UseOrdinalStringComparison", Justification = "The File name is not case sensitive")]
        private string GetFilePath()
        {
            return Path.Combine(this.GetDirectoryName(), _FileName);
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "All Exceptions are to be caught")]
        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification = "This is Guaranteed to be disposed, because we wouldn't want to open the file twice, especially with a lock sorrounding the whole block.")]
        private bool Save(IEnumerable<XElement> unsavedElements)
        {
            try
            {
                using (IsolatedStorageFile iso = IsolatedStorageFile.GetUserStoreForApplication())
                {
                    if (!iso.DirectoryExists(this.GetDirectoryName()))
                    {
                        iso.CreateDirectory(this.GetDirectoryName());
                    }

                    lock (this._SyncFileWrite)
                    {
                        using (var isoStream = new IsolatedStorageFileStream(this.GetFilePath(), FileMode.Create, iso))
                        {
                            using (var xmlWriter = new StreamWriter(isoStream))
                            {
                                XElement xmlFileContents = new XElement(_TAG_ELEMENT_COMMANDS, unsavedElements);
                                xmlFileContents.Add(new XAttribute(_TAG_ATTRIBUTE_VERSION, _CurrentVersion));
                            
                                xmlWriter.Write(xmlFileContents);
                            }
                        }
                        return true;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Serialises whole save passes between the worker and Dispose.
        /// </summary>
        private readonly object _SyncFileWrite = new object();

        public void Dispose()
        {
            // Ends the worker's wait at once, so the loop returns without another pass. A write
            // already under way completes first; then what is still pending is written here.
            this._CancelSaving.Set();
            this._SaveThread.CancelAsync();

            lock (this._SyncFileWrite)
            {
                int saveIndex = 0;
                List<XElement> commandElements = null;

                if (this.CanSave(ref commandElements, ref saveIndex) && this.Save(commandElements))
                {
                    this._LastSaveIndex = saveIndex;
                }
            }
        }
    }
}
