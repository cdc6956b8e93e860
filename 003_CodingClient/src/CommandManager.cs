/*
 * Keeps a per-project undo/redo history of commands, writes each recorded step to a local store,
 * and turns the unsaved part of that history into XML for saving. Execute, Undo and Redo move
 * StateTransition objects between a project's undoable and redoable lists, stamp them with one
 * OperationIndex shared by all projects, and append them to the local store. The save methods take
 * unsaved lists such as those copied by GetCommandLists and build DML XML (coding and open
 * answers) or DDL XML (questions and modalities) from them; ClearDMLAfterSave and
 * ClearDDLAfterSave then drop the saved entries. Initialise must run before anything is recorded,
 * and the last-session methods rebuild unsaved work from what the store reads back. Most public
 * members take one lock object, and the manager's own property-change notifications are raised
 * while that lock is held.
 */
namespace CodingClient
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Xml.Linq;

    /// <summary>
    /// Implements INotifyPropertyChanged so listeners can follow UndoCount and RedoCount, and also
    /// re-raises every property change reported by its CommandGroup objects under the same name.
    /// </summary>
    public class CommandManager : INotifyPropertyChanged
    {
        #region Properties

        /// <summary>
        /// One monitor guards the groups, OperationIndex and the store. C# lock is re-entrant for
        /// the same thread, which HasUnsavedCommands depends on when it calls NetUnsavedCount while
        /// already holding the lock.
        /// </summary>
        private object lockObject = new object();
        
        /// <summary>
        /// Shared by all projects rather than kept per group. It starts at 0, and each recorded
        /// Execute, Undo or Redo adds one before stamping the state, so the first recorded step
        /// gets 1.
        /// </summary>
        private int _OperationIndex = 0;
        /// <summary>
        /// Callers can read it, but only Execute, Undo and Redo change it, and only by adding one.
        /// </summary>
        public int OperationIndex
        {
            get { return this._OperationIndex; }
            private set { this._OperationIndex = value; }
        }

        /// <summary>
        /// Null until Initialise runs and null again after Clear. Execute, Undo, Redo, both
        /// clear-after-save methods and the last-session readers all call into it, so Initialise
        /// has to come first.
        /// </summary>
        private ILocalCodingStore LocalCodingStore;

        /// <summary>
        /// Keyed by project ID. Groups are created lazily by GetCommandGroup and are removed only
        /// all at once, by Clear.
        /// </summary>
        private Dictionary<long, CommandGroup> commandGroups = new Dictionary<long, CommandGroup>();

        #endregion
        #region Methods

        #region Public

        #region Group Management

        /// <summary>
        /// Looks up the project's group; when it is missing, creates an empty one, stores it and
        /// subscribes to its changes, so the result is never null. Read-only callers such as
        /// UndoCount or UnsavedCount therefore add an entry for any project ID they ask about.
        /// </summary>
        private CommandGroup GetCommandGroup(long projectID)
        {
            CommandGroup group = null;

            if (!commandGroups.TryGetValue(projectID, out group))
            {
                group = new CommandGroup();
                commandGroups.Add(projectID, group);
                group.PropertyChanged += new PropertyChangedEventHandler(group_PropertyChanged);
            }

            return group;
        }

        /// <summary>
        /// Passes each property name a group reports straight on to this manager's listeners, so
        /// group-level changes look like changes of the manager.
        /// </summary>
        private void group_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(e.PropertyName);
        }

        /// <summary>
        /// Read-only lookup that returns null for an unknown project and creates nothing. This lets
        /// Undo, Redo and the save-clearing methods return early without leaving an empty group
        /// behind.
        /// </summary>
        private CommandGroup TryGetCommandGroup(long projectID)
        {
            CommandGroup group = null;

            commandGroups.TryGetValue(projectID, out group);

            return group;
        }

        #endregion // Group Management

        #region Command Management

        /// <summary>
        /// Runs the command and records it only when it succeeds and isUndoRedo is true. Recording
        /// empties the redo list, adds a new StateTransition that pairs the command with the
        /// memento to the undo list and the unsaved undo list, and appends the step to the local
        /// store as Execute. With isUndoRedo false the command still runs but leaves no history, no
        /// store entry and no notification, although the project's group is still created.
        /// </summary>
        public bool Execute(CommandBase command, MementoBase memento, bool isUndoRedo)
        {
            lock (lockObject)
            {
                CommandGroup group = GetCommandGroup(command.ProjectID);
                // Counted before the command runs, so the RedoCount notification below fires only
                // when there was something in the redo list to clear.
                int prevRedoCount = group.RedoableCommands.Count();
                bool result = command.Execute();

                if (result && isUndoRedo)
                {
                    // Worked example: two recorded executes get indexes 1 and 2; undoing the
                    // second then restamps that same state with 3, and a redo would stamp it with
                    // 4.
                    this.OperationIndex++;
                    //clear redo list
                    group.RedoableCommands.Clear();
                    //intoduce new command
                    StateTransition newState = new StateTransition(command, memento);
                    newState.OperationIndex = OperationIndex;
                    group.UndoableCommands.Add(newState);
                    group.AddUnsavedUndoableState(newState);

                    // ClearDDLAfterSave later deletes store entries by the OperationIndex values
                    // of saved states, so the index written here has to be the one set on
                    // newState.
                    this.LocalCodingStore.Append(command, newState.OperationIndex, CommandActionTypeValue.Execute);

                    NotifyPropertyChanged("UndoCount");
                    // Skipped when the redo list was already empty, because clearing it changed
                    // nothing.
                    NotifyPropertyChanged(0 != prevRedoCount, "RedoCount");
                }

                return result;
            }
        }

        /// <summary>
        /// Undoes the newest undoable state of the project. Returns false and leaves memento
        /// unchanged when the project has no group, the undo list is empty or the command's Undo
        /// fails. On success the state moves from the undo list to the redo list and the unsaved
        /// redo list, memento receives the memento stored with the state, and the step is appended
        /// to the local store as Undo.
        /// </summary>
        public bool Undo(long projectID, ref MementoBase memento)
        {
            lock (lockObject)
            {
                CommandGroup group = TryGetCommandGroup(projectID);

                if (null == group)
                    return false;

                if (group.UndoableCommands.Count < 1)
                    return false;

                StateTransition state = group.UndoableCommands.Last();
                bool result = state.Command.Undo();

                if (result)
                {
                    this.OperationIndex++;
                    // A state keeps only its latest index. Undoing overwrites the index it got at
                    // Execute, so the store entry written below and any later lookup by index use
                    // the new value.
                    state.OperationIndex = OperationIndex;
                    // Removing by position drops exactly the last entry, the one that was just
                    // undone, even if an equal state sits earlier in the list.
                    group.UndoableCommands.RemoveAt(group.UndoableCommands.Count - 1);
                    memento = state.Memento;
                    group.RedoableCommands.Add(state);
                    group.AddUnsavedRedoableState(state);

                    this.LocalCodingStore.Append(state.Command, state.OperationIndex, CommandActionTypeValue.Undo);

                    NotifyPropertyChanged("UndoCount");
                    NotifyPropertyChanged("RedoCount");
                }

                return result;
            }
        }

        /// <summary>
        /// Mirror of Undo. The newest redoable state is redone, moved back to the undo list and the
        /// unsaved undo list with a fresh OperationIndex, and appended to the store with the
        /// Execute action type, the same type a first execution writes. Returns false and leaves
        /// memento as passed in when there is no group, nothing to redo, or the command's Redo
        /// fails.
        /// </summary>
        public bool Redo(long projectID, ref MementoBase memento)
        {
            lock (lockObject)
            {
                CommandGroup group = TryGetCommandGroup(projectID);

                if (null == group)
                    return false;

                if (group.RedoableCommands.Count < 1)
                    return false;

                StateTransition state = group.RedoableCommands.Last();
                bool result = state.Command.Redo();

                if (result)
                {
                    this.OperationIndex++;
                    state.OperationIndex = OperationIndex;
                    group.RedoableCommands.RemoveAt(group.RedoableCommands.Count - 1);
                    memento = state.Memento;
                    group.UndoableCommands.Add(state);
                    group.AddUnsavedUndoableState(state);

                    this.LocalCodingStore.Append(state.Command, state.OperationIndex, CommandActionTypeValue.Execute);

                    NotifyPropertyChanged("UndoCount");
                    NotifyPropertyChanged("RedoCount");
                }

                return result;
            }
        }

        /// <summary>
        /// Drops every project's history, announces both counts as changed and detaches the local
        /// store. Initialise has to run again before anything is recorded or saved through the
        /// store.
        /// </summary>
        public void Clear()
        {
            lock (lockObject)
            {
                commandGroups.Clear();

                NotifyPropertyChanged("UndoCount");
                NotifyPropertyChanged("RedoCount");

                LocalCodingStore = null;
            }
        }

        /// <summary>
        /// Runs after DML has been saved. For the project's group, ClearAfterSave is called once
        /// per DML command type with the saved lists and operationIndex; the local store then
        /// deletes the project's entries by that same single index. An unknown project returns at
        /// once and leaves the store unchanged.
        /// </summary>
        public void ClearDMLAfterSave(long projectID, List<StateTransition> savedUndoableCommands, List<StateTransition> savedRedoableCommands, int operationIndex)
        {
            lock (lockObject)
            {
                CommandGroup group = TryGetCommandGroup(projectID);

                if (null == group)
                    return;

                // The six types listed here are the ones the DML XML builders read: code commands,
                // multi-interview coding, open-answer changes, and the revert, reapply and multi
                // open-answer commands.
                group.ClearAfterSave(savedUndoableCommands, savedRedoableCommands, typeof(CodeCommand), operationIndex);
                group.ClearAfterSave(savedUndoableCommands, savedRedoableCommands, typeof(MetaCodeInterviewsCmd), operationIndex);
                group.ClearAfterSave(savedUndoableCommands, savedRedoableCommands, typeof(ChangeOpenAnswerCommand), operationIndex);
                group.ClearAfterSave(savedUndoableCommands, savedRedoableCommands, typeof(MetaRevertCommands), operationIndex);
                group.ClearAfterSave(savedUndoableCommands, savedRedoableCommands, typeof(MetaReapplyCommands), operationIndex);
                group.ClearAfterSave(savedUndoableCommands, savedRedoableCommands, typeof(MetaChangeOpenAnswerCommand), operationIndex);

                #region _LOCAL_CODING
                // Call LocalCodingStore for removing the cleared elements from the local file
                LocalCodingStore.Delete(operationIndex, projectID);
                #endregion _LOCAL_CODING
            }
        }

        /// <summary>
        /// DDL counterpart of ClearDMLAfterSave. The group clears question, modality and
        /// multi-modality commands, and the store is given the exact list of operation indexes of
        /// the saved DDL states instead of a single index. An unknown project returns without
        /// touching the store.
        /// </summary>
        public void ClearDDLAfterSave(long projectID, List<StateTransition> savedUndoableCommands, List<StateTransition> savedRedoableCommands, int operationIndex)
        {
            lock (lockObject)
            {
                CommandGroup group = TryGetCommandGroup(projectID);

                if (null == group)
                    return;

                group.ClearAfterSave(savedUndoableCommands, savedRedoableCommands, typeof(ChangeQuestionCommand), operationIndex);
                group.ClearAfterSave(savedUndoableCommands, savedRedoableCommands, typeof(ChangeModalityCommand), operationIndex);
                group.ClearAfterSave(savedUndoableCommands, savedRedoableCommands, typeof(MetaChangeModalityCommand), operationIndex);

                #region _LOCAL_CODING
                // IsSubclassOf is false for a type compared with itself, so a command whose type
                // is exactly ChangeModalityCommand or ChangeQuestionCommand is not picked, while
                // MetaChangeModalityCommand is matched only by exact type. Both queries are lazy
                // and run when the Union below is turned into a list.
                IEnumerable<int> commandIndexes = savedUndoableCommands.Where(state => (state.Command.GetType().IsSubclassOf(typeof(ChangeModalityCommand)) || typeof(MetaChangeModalityCommand) == state.Command.GetType() || state.Command.GetType().IsSubclassOf(typeof(ChangeQuestionCommand)))).Select(state => (state.OperationIndex));
                // Union also removes indexes that occur in both lists. Example: undo indexes 4 and
                // 6 with redo indexes 6 and 9 give 4, 6 and 9 for the store to delete.
                IEnumerable<int> commandIndexes2 = savedRedoableCommands.Where(state => (state.Command.GetType().IsSubclassOf(typeof(ChangeModalityCommand)) || typeof(MetaChangeModalityCommand) == state.Command.GetType() || state.Command.GetType().IsSubclassOf(typeof(ChangeQuestionCommand)))).Select(state => (state.OperationIndex));
                // Call LocalCodingStore for removing the cleared elements from the local file
                LocalCodingStore.Delete(commandIndexes.Union(commandIndexes2).ToList(), projectID);
                #endregion _LOCAL_CODING
            }
        }

        /// <summary>
        /// From time to time, the client might recieve notification from the server that it's DML operation that was sent up
        /// is having some problems, due to the possiblity of multiple database sessions. It is crucial to start tracking those commands 
        /// that are after the OperationIndex given, since those are the once that one can not trust (data might be read dirty!). Therefor it is 
        /// necessary to clear earlier commands so the client is able to check if states are dependent or not when overwriting or deleting.
        /// </summary>
        public void RemoveAfterSaveByOperationIndex(long projectID, int operationIndex)
        {
            // The group's RemoveEarlierStates does the pruning with the given index; a project
            // with no group is ignored.
            lock (lockObject)
            {
                CommandGroup group = TryGetCommandGroup(projectID);

                if (null == group)
                    return;

                group.RemoveEarlierStates(operationIndex);
            }
        }

        /// <summary>
        /// Sum of the project's unsaved undoable and unsaved redoable states. GetCommandGroup
        /// creates a group when none exists, so an unknown project yields 0 after an empty group
        /// has been added for it.
        /// </summary>
        public int UnsavedCount(long projectID)
        {
            lock (lockObject)
            {
                CommandGroup group = GetCommandGroup(projectID);
                if (null == group)
                    return 0;

                return group.UnsavedUndoableCommands.Count + group.UnsavedRedoableCommands.Count;
            }
        }

        /// <summary>
        /// Computes the same sum in the same way as UnsavedCount; HasUnsavedCommands is the caller
        /// that uses this one.
        /// </summary>
        public int NetUnsavedCount(long projectID)
        {
            lock (lockObject)
            {
                CommandGroup group = GetCommandGroup(projectID);
                if (null == group)
                    return 0;

                return group.UnsavedUndoableCommands.Count + group.UnsavedRedoableCommands.Count;
            }
        }

        /// <summary>
        /// Reads the group's UndoCount. Like UnsavedCount it creates an empty group for an unknown
        /// project, while RedoCount below only looks the group up.
        /// </summary>
        public int UndoCount(long projectID)
        {
            lock (lockObject)
            {
                CommandGroup group = GetCommandGroup(projectID);
                if (null == group)
                    return 0;

                return group.UndoCount;
            }
        }

        /// <summary>
        /// Returns 0 for an unknown project without creating a group for it.
        /// </summary>
        public int RedoCount(long projectID)
        {
            lock (lockObject)
            {
                CommandGroup group = TryGetCommandGroup(projectID);
                if (null == group)
                    return 0;

                return group.RedoCount;
            }
        }

        /// <summary>
        /// Used for serialization of commands to DML
        /// </summary>
        internal bool GetNetCodedCommands(List<StateTransition> unsavedUndoableCommands, List<StateTransition> unsavedRedoableCommands, List<CodeCommand> netCommands)
        {
            // Fills netCommands with one coding command per answer address. Candidates are
            // saveable CodeCommand subclasses from both lists, SingleCodeCommand children of
            // MetaCodeInterviewsCmd entries, and MultipleCodeCommand children of
            // MetaRevertCommands and MetaReapplyCommands entries. A command found in both lists is
            // kept here, not cancelled as in GetCodedCommandXML. Always returns true.
            lock (lockObject)
            {
                // The caller's list is emptied first, so afterwards it holds only this call's
                // result.
                netCommands.Clear();

                #region Optimized normal iteration

                // Extract code commands
                List<CodeCommand> unsavedUndoableCodingCommands = new List<CodeCommand>();
                foreach (StateTransition stateTransition in unsavedUndoableCommands)
                {
                    // IsSubclassOf excludes CodeCommand itself, so only commands of derived types
                    // are collected.
                    if (stateTransition.Command.IsSaveable() && stateTransition.Command.GetType().IsSubclassOf(typeof(CodeCommand)))
                    {
                        unsavedUndoableCodingCommands.Add((CodeCommand)stateTransition.Command);
                    }
                }

                List<CodeCommand> unsavedRedoableCodingCommands = new List<CodeCommand>();
                foreach (StateTransition stateTransition in unsavedRedoableCommands)
                {
                    if (stateTransition.Command.IsSaveable() && stateTransition.Command.GetType().IsSubclassOf(typeof(CodeCommand)))
                    {
                        unsavedRedoableCodingCommands.Add((CodeCommand)stateTransition.Command);
                    }
                }

                // Concat to one code command list
                List<CodeCommand> codeCommands = new List<CodeCommand>();
                // Union keeps the first occurrence of each command under its default equality, so
                // a command in both lists appears once, with undo-list commands first.
                codeCommands.AddRange(unsavedUndoableCodingCommands.Union(unsavedRedoableCodingCommands));

                // Extract code commands from multi command lists
                List<List<CommandBase>> unsavedUndoablemultiCodingCommands = new List<List<CommandBase>>();
                foreach (StateTransition stateTransition in unsavedUndoableCommands)
                {
                    if (stateTransition.Command.IsSaveable() && typeof(MetaCodeInterviewsCmd) == stateTransition.Command.GetType())
                    {
                        unsavedUndoablemultiCodingCommands.Add(((MetaCodeInterviewsCmd)stateTransition.Command).Commands);
                    }
                }
                List<List<CommandBase>> unsavedRedoablemultiCodingCommands = new List<List<CommandBase>>();
                foreach (StateTransition stateTransition in unsavedRedoableCommands)
                {
                    if (stateTransition.Command.IsSaveable() && typeof(MetaCodeInterviewsCmd) == stateTransition.Command.GetType())
                    {
                        unsavedRedoablemultiCodingCommands.Add(((MetaCodeInterviewsCmd)stateTransition.Command).Commands);
                    }
                }

                // Union here compares the child lists as objects, so a Commands list reached
                // through both lists is walked only once. Children are taken only when their type
                // is exactly SingleCodeCommand.
                foreach (List<CommandBase> commands in unsavedUndoablemultiCodingCommands.Union(unsavedRedoablemultiCodingCommands))
                {
                    foreach (CommandBase commandBase in commands)
                    {
                        if (typeof(SingleCodeCommand) == commandBase.GetType())
                        {
                            SingleCodeCommand codeCmd = (SingleCodeCommand)commandBase;
                            codeCommands.Add(codeCmd);
                        }
                    }
                }
                // Extract code commands from revert multi command lists
                List<List<CommandBase>> unsavedUndoableRevertmultiCodingCommands = new List<List<CommandBase>>();
                foreach (StateTransition stateTransition in unsavedUndoableCommands)
                {
                    if (stateTransition.Command.IsSaveable() && typeof(MetaRevertCommands) == stateTransition.Command.GetType())
                    {
                        unsavedUndoableRevertmultiCodingCommands.Add(((MetaRevertCommands)stateTransition.Command).Commands);
                    }
                }
                List<List<CommandBase>> unsavedRedoableRevertmultiCodingCommands = new List<List<CommandBase>>();
                foreach (StateTransition stateTransition in unsavedRedoableCommands)
                {
                    if (stateTransition.Command.IsSaveable() && typeof(MetaRevertCommands) == stateTransition.Command.GetType())
                    {
                        unsavedRedoableRevertmultiCodingCommands.Add(((MetaRevertCommands)stateTransition.Command).Commands);
                    }
                }

                foreach (List<CommandBase> commands in unsavedUndoableRevertmultiCodingCommands.Union(unsavedRedoableRevertmultiCodingCommands))
                {
                    foreach (CommandBase commandBase in commands)
                    {
                        // The is test also accepts types derived from MultipleCodeCommand, unlike
                        // the exact-type test used for multi-interview children above.
                        if (commandBase is MultipleCodeCommand)
                        {
                            MultipleCodeCommand multiCmd = (MultipleCodeCommand)commandBase;
                            codeCommands.Add(multiCmd);
                        }
                    }
                }

                // Extract code commands from re-apply multi command lists
                List<List<CommandBase>> unsavedUndoableReapplymultiCodingCommands = new List<List<CommandBase>>();
                foreach (StateTransition stateTransition in unsavedUndoableCommands)
                {
                    if (stateTransition.Command.IsSaveable() && typeof(MetaReapplyCommands) == stateTransition.Command.GetType())
                    {
                        unsavedUndoableReapplymultiCodingCommands.Add(((MetaReapplyCommands)stateTransition.Command).Commands);
                    }
                }
                List<List<CommandBase>> unsavedRedoableReapplymultiCodingCommands = new List<List<CommandBase>>();
                foreach (StateTransition stateTransition in unsavedRedoableCommands)
                {
                    if (stateTransition.Command.IsSaveable() && typeof(MetaReapplyCommands) == stateTransition.Command.GetType())
                    {
                        unsavedRedoableReapplymultiCodingCommands.Add(((MetaReapplyCommands)stateTransition.Command).Commands);
                    }
                }

                foreach (List<CommandBase> commands in unsavedUndoableReapplymultiCodingCommands.Union(unsavedRedoableReapplymultiCodingCommands))
                {
                    foreach (CommandBase commandBase in commands)
                    {
                        if (commandBase is MultipleCodeCommand)
                        {
                            MultipleCodeCommand multiCmd = (MultipleCodeCommand)commandBase;
                            codeCommands.Add(multiCmd);
                        }
                    }
                }

                // Find netchanges in coding
                List<int> handledCommandIDs = new List<int>();
                // Keeps the first command for each address, meaning project, interview, question
                // and keys compared with StaticUtilities.CompareKeys; every other command with
                // that address is marked as handled and skipped when reached. Example: A (ID 5)
                // and B (ID 7) share an address and C (ID 9) does not; in the order A, B, C the
                // result is A and C.
                foreach (CodeCommand cmd in codeCommands)
                {

                    if (!handledCommandIDs.Contains(cmd.CommandID))
                    {
                        netCommands.Add(cmd);
                        // Get all change commands for same adress
                        foreach (CodeCommand relatedCmd in codeCommands)
                        {
                            // Skipping the command's own ID stops it from being marked as handled;
                            // it is already in netCommands.
                            if (relatedCmd.CommandID == cmd.CommandID)
                                continue;

                            if (relatedCmd.ProjectID == cmd.ProjectID &&
                                relatedCmd._interview.InterviewID == cmd._interview.InterviewID &&
                                relatedCmd._questionID == cmd._questionID &&
                                StaticUtilities.CompareKeys(relatedCmd._keys, cmd._keys))
                            {
                                handledCommandIDs.Add(relatedCmd.CommandID);
                            }
                        }
                    }
                }

                return true;
                #endregion
            }
        }

        /// <summary>
        /// Fills netCommands with the open-answer changes to send. Direct saveable
        /// ChangeOpenAnswerCommand states and the children of MetaChangeOpenAnswerCommand entries
        /// are first cut down to those found in only one of the two lists, children of revert and
        /// reapply entries are added as they are, and then one command per answer address is kept.
        /// Always returns true.
        /// </summary>
        internal bool GetNetChangedOpenAnswerCommands(List<StateTransition> unsavedUndoableCommands, List<StateTransition> unsavedRedoableCommands, List<ChangeOpenAnswerCommand> netCommands)
        {
            lock (lockObject)
            {
                netCommands.Clear();

                #region Optimized normal iteration

                // Find net changes in open answers
                List<ChangeOpenAnswerCommand> unsavedUndoableOpenCommands = new List<ChangeOpenAnswerCommand>();
                foreach (StateTransition stateTransition in unsavedUndoableCommands)
                {
                    // The is test includes subclasses of ChangeOpenAnswerCommand here, whereas
                    // GetChangedOpenCommandXML checks for the exact type.
                    if (stateTransition.Command.IsSaveable() && stateTransition.Command is ChangeOpenAnswerCommand)
                    {
                        unsavedUndoableOpenCommands.Add((ChangeOpenAnswerCommand)stateTransition.Command);
                    }
                }
                List<ChangeOpenAnswerCommand> unsavedRedoableOpenCommands = new List<ChangeOpenAnswerCommand>();
                foreach (StateTransition stateTransition in unsavedRedoableCommands)
                {
                    if (stateTransition.Command.IsSaveable() && stateTransition.Command is ChangeOpenAnswerCommand)
                    {
                        unsavedRedoableOpenCommands.Add((ChangeOpenAnswerCommand)stateTransition.Command);
                    }
                }
                // Symmetric difference ordered by CommandID, so a command that is in both lists
                // drops out. Example: undo {A, B} and redo {B, C} give {A, C}. The query is lazy,
                // so each later enumeration of netOpenChanges runs it again over the two lists.
                IOrderedEnumerable<ChangeOpenAnswerCommand> netOpenChanges = unsavedUndoableOpenCommands.Union(unsavedRedoableOpenCommands).Except(unsavedUndoableOpenCommands.Intersect(unsavedRedoableOpenCommands)).OrderBy(command => command.CommandID);
                // Extract open answers from change open answer multi command lists
                List<List<CommandBase>> unsavedUndoablemultiOpenCommands = new List<List<CommandBase>>();
                foreach (StateTransition stateTransition in unsavedUndoableCommands)
                {
                    if (stateTransition.Command.IsSaveable() && typeof(MetaChangeOpenAnswerCommand) == stateTransition.Command.GetType())
                    {
                        unsavedUndoablemultiOpenCommands.Add(((MetaChangeOpenAnswerCommand)stateTransition.Command).Commands);
                    }
                }
                List<List<CommandBase>> unsavedRedoablemultiOpenCommands = new List<List<CommandBase>>();
                foreach (StateTransition stateTransition in unsavedRedoableCommands)
                {
                    if (stateTransition.Command.IsSaveable() && typeof(MetaChangeOpenAnswerCommand) == stateTransition.Command.GetType())
                    {
                        unsavedRedoablemultiOpenCommands.Add(((MetaChangeOpenAnswerCommand)stateTransition.Command).Commands);
                    }
                }
                // The same symmetric difference for multi-command lists, compared as list objects,
                // so a multi command found in both lists contributes none of its children.
                IEnumerable<List<CommandBase>> otherMultis = unsavedUndoablemultiOpenCommands.Union(unsavedRedoablemultiOpenCommands).Except(unsavedUndoablemultiOpenCommands.Intersect(unsavedRedoablemultiOpenCommands));
                // The merged list begins with the direct net changes in CommandID order; children
                // of multi, revert and reapply commands follow in the order they are found.
                List<ChangeOpenAnswerCommand> mergedModifiedOpenAnswerCommands = netOpenChanges.ToList();
                foreach (List<CommandBase> commands in otherMultis)
                {
                    foreach (CommandBase commandBase in commands)
                    {
                        if (commandBase is ChangeOpenAnswerCommand)
                        {
                            ChangeOpenAnswerCommand openCmd = (ChangeOpenAnswerCommand)commandBase;
                            mergedModifiedOpenAnswerCommands.Add(openCmd);
                        }
                    }
                }
                // Extract open answers from revert multi command lists
                List<List<CommandBase>> unsavedUndoableRevertmultiOpenCommands = new List<List<CommandBase>>();
                foreach (StateTransition stateTransition in unsavedUndoableCommands)
                {
                    if (stateTransition.Command.IsSaveable() && typeof(MetaRevertCommands) == stateTransition.Command.GetType())
                    {
                        unsavedUndoableRevertmultiOpenCommands.Add(((MetaRevertCommands)stateTransition.Command).Commands);
                    }
                }
                List<List<CommandBase>> unsavedRedoableRevertmultiOpenCommands = new List<List<CommandBase>>();
                foreach (StateTransition stateTransition in unsavedRedoableCommands)
                {
                    if (stateTransition.Command.IsSaveable() && typeof(MetaRevertCommands) == stateTransition.Command.GetType())
                    {
                        unsavedRedoableRevertmultiOpenCommands.Add(((MetaRevertCommands)stateTransition.Command).Commands);
                    }
                }
                // Revert lists from both sides are joined with a plain Union, so unlike the multi
                // change lists they are never cancelled out.
                foreach (List<CommandBase> commands in unsavedUndoableRevertmultiOpenCommands.Union(unsavedRedoableRevertmultiOpenCommands))
                {
                    foreach (CommandBase commandBase in commands)
                    {
                        if (commandBase is ChangeOpenAnswerCommand)
                        {
                            ChangeOpenAnswerCommand openCmd = (ChangeOpenAnswerCommand)commandBase;
                            mergedModifiedOpenAnswerCommands.Add(openCmd);
                        }
                    }
                }
                // Extract open answers from re-apply multi command lists
                List<List<CommandBase>> unsavedUndoableReapplymultiOpenCommands = new List<List<CommandBase>>();
                foreach (StateTransition stateTransition in unsavedUndoableCommands)
                {
                    if (stateTransition.Command.IsSaveable() && typeof(MetaReapplyCommands) == stateTransition.Command.GetType())
                    {
                        unsavedUndoableReapplymultiOpenCommands.Add(((MetaReapplyCommands)stateTransition.Command).Commands);
                    }
                }

                List<List<CommandBase>> unsavedRedoableReapplymultiOpenCommands = new List<List<CommandBase>>();
                foreach (StateTransition stateTransition in unsavedRedoableCommands)
                {
                    if (stateTransition.Command.IsSaveable() && typeof(MetaReapplyCommands) == stateTransition.Command.GetType())
                    {
                        unsavedRedoableReapplymultiOpenCommands.Add(((MetaReapplyCommands)stateTransition.Command).Commands);
                    }
                }
                foreach (List<CommandBase> commands in unsavedUndoableReapplymultiOpenCommands.Union(unsavedRedoableReapplymultiOpenCommands))
                {
                    foreach (CommandBase commandBase in commands)
                    {
                        if (commandBase is ChangeOpenAnswerCommand)
                        {
                            ChangeOpenAnswerCommand openCmd = (ChangeOpenAnswerCommand)commandBase;
                            mergedModifiedOpenAnswerCommands.Add(openCmd);
                        }
                    }
                }

                List<int> handledCommandIDs = new List<int>();
                // The search for commands with the same address runs over netOpenChanges only, so
                // only the IDs of direct open-answer commands are ever marked as handled. Here the
                // address is project, interview, the answer's question ID and its keys.
                foreach (ChangeOpenAnswerCommand cmd in mergedModifiedOpenAnswerCommands)
                {
                    if (!handledCommandIDs.Contains(cmd.CommandID))
                    {
                        netCommands.Add(cmd);
                        // Get all change commands for same adress
                        foreach (ChangeOpenAnswerCommand relatedCmd in netOpenChanges)
                        {
                            if (relatedCmd.CommandID == cmd.CommandID)
                                continue;

                            if (relatedCmd.ProjectID == cmd.ProjectID &&
                                relatedCmd._interview.InterviewID == cmd._interview.InterviewID &&
                                relatedCmd._answer.QuestionID == cmd._answer.QuestionID &&
                                StaticUtilities.CompareKeys(relatedCmd._answer.Keys, cmd._answer.Keys))
                            {
                                handledCommandIDs.Add(relatedCmd.CommandID);
                            }
                        }

                    }
                }
                return true;
                #endregion
            }

        }

        /// <summary>
        /// Appends one XML element per given coding command, in list order, with no net-change
        /// filtering. When exactly one answer of the command's interview has the command's question
        /// ID and matching keys, each value of that answer is added as a ModalityID under the
        /// element's Modalities child; with zero or several matches the element is added as
        /// ToCommandXML produced it. Always returns true.
        /// </summary>
        internal bool GetCodedCommandXML(List<CodeCommand> commands, XElement elementCommands)
        {
            lock (lockObject)
            {
                #region Optimized normal iteration

                foreach (CodeCommand cmd in commands)
                {
                    XElement commandElement = cmd.ToCommandXML();
                    CodeCommand command = cmd;
                    IEnumerable<Answer> identicalAnswers = cmd._interview.Answers.Where(answer => answer.QuestionID == command._questionID && StaticUtilities.CompareKeys(answer.Keys, command._keys));
                    // Count runs the Where query once, and ElementAt(0) below runs it again to
                    // fetch the single match.
                    if (1 == identicalAnswers.Count())
                    {
                        foreach (string value in identicalAnswers.ElementAt(0).Values)
                        {
                            // The XML from ToCommandXML must contain a Modalities child; if it
                            // does not, Element returns null and this Add throws.
                            commandElement.Element("Modalities").Add(new XElement("ModalityID", value));
                        }
                    }

                    elementCommands.Add(commandElement);
                }

                return true;
                #endregion
            }
        }

        /// <summary>
        /// Builds the coding part of the DML XML. Direct saveable CodeCommand subclasses and
        /// SingleCodeCommand children of MetaCodeInterviewsCmd entries are cut down to those in
        /// only one of the two lists; revert and reapply lists are not read here. For each address
        /// only the first command is written, with answer values added as in the other overload,
        /// and it is appended to commandOrder, so commandOrder lists commands in the same order as
        /// the XML elements.
        /// </summary>
        internal bool GetCodedCommandXML(List<StateTransition> unsavedUndoableCommands, List<StateTransition> unsavedRedoableCommands, XElement elementCommands, List<CommandBase> commandOrder)
        {
            lock (lockObject)
            {
                #region Optimized normal iteration

                // Extract code commands
                List<CodeCommand> unsavedUndoableCodingCommands = new List<CodeCommand>();
                foreach (StateTransition stateTransition in unsavedUndoableCommands)
                {
                    if (stateTransition.Command.IsSaveable() && stateTransition.Command.GetType().IsSubclassOf(typeof(CodeCommand)))
                    {
                        unsavedUndoableCodingCommands.Add((CodeCommand)stateTransition.Command);
                    }
                }
                List<CodeCommand> unsavedRedoableCodingCommands = new List<CodeCommand>();
                foreach (StateTransition stateTransition in unsavedRedoableCommands)
                {
                    if (stateTransition.Command.IsSaveable() && stateTransition.Command.GetType().IsSubclassOf(typeof(CodeCommand)))
                    {
                        unsavedRedoableCodingCommands.Add((CodeCommand)stateTransition.Command);
                    }
                }

                // Concat to one code command list
                IEnumerable<CodeCommand> netCommands = unsavedUndoableCodingCommands.Union(unsavedRedoableCodingCommands).Except(unsavedUndoableCodingCommands.Intersect(unsavedRedoableCodingCommands));



                // Extract code commands from multi command lists
                List<List<CommandBase>> unsavedUndoablemultiCodingCommands = new List<List<CommandBase>>();
                foreach (StateTransition stateTransition in unsavedUndoableCommands)
                {
                    if (stateTransition.Command.IsSaveable() && typeof(MetaCodeInterviewsCmd) == stateTransition.Command.GetType())
                    {
                        unsavedUndoablemultiCodingCommands.Add(((MetaCodeInterviewsCmd)stateTransition.Command).Commands);
                    }
                }
                List<List<CommandBase>> unsavedRedoablemultiCodingCommands = new List<List<CommandBase>>();
                foreach (StateTransition stateTransition in unsavedRedoableCommands)
                {
                    if (stateTransition.Command.IsSaveable() && typeof(MetaCodeInterviewsCmd) == stateTransition.Command.GetType())
                    {
                        unsavedRedoablemultiCodingCommands.Add(((MetaCodeInterviewsCmd)stateTransition.Command).Commands);
                    }
                }
                // As with the direct commands above, a multi command present in both lists cancels
                // out together with all its children.
                IEnumerable<List<CommandBase>> otherMultis = unsavedUndoablemultiCodingCommands.Union(unsavedRedoablemultiCodingCommands).Except(unsavedUndoablemultiCodingCommands.Intersect(unsavedRedoablemultiCodingCommands));
                // Direct net commands come first, followed by the children of the multi commands
                // that remain.
                List<CodeCommand> mergedNetCodingCommands = netCommands.ToList();
                foreach (List<CommandBase> commands in otherMultis)
                {
                    foreach (CommandBase commandBase in commands)
                    {
                        if (typeof(SingleCodeCommand) == commandBase.GetType())
                        {
                            SingleCodeCommand codeCmd = (SingleCodeCommand)commandBase;
                            mergedNetCodingCommands.Add(codeCmd);
                        }
                    }
                }

                List<int> handledCommandIDs = new List<int>();
                foreach (CodeCommand cmd in mergedNetCodingCommands)
                {
                    if (!handledCommandIDs.Contains(cmd.CommandID))
                    {
                        XElement commandElement = cmd.ToCommandXML();
                        CodeCommand command = cmd;
                        IEnumerable<Answer> identicalAnswers = cmd._interview.Answers.Where(answer => answer.QuestionID == command._questionID && StaticUtilities.CompareKeys(answer.Keys, command._keys));
                        if (1 == identicalAnswers.Count())
                        {
                            foreach (string value in identicalAnswers.ElementAt(0).Values)
                            {
                                commandElement.Element("Modalities").Add(new XElement("ModalityID", value));
                            }
                        }

                        elementCommands.Add(commandElement);
                        commandOrder.Add(cmd);

                        // Marks every other command with the same project, interview, question and
                        // keys, so only the first one for each address reaches the XML. Example:
                        // IDs 3 and 8 code the same answer slot; 3 is written and 8 is skipped.
                        IEnumerable<int> relatedCommandIDs = mergedNetCodingCommands.Where(related => related.CommandID != command.CommandID && related.ProjectID == command.ProjectID && related._interview.InterviewID == command._interview.InterviewID && related._questionID == command._questionID && StaticUtilities.CompareKeys(related._keys, command._keys)).Select(related => related.CommandID);
                        handledCommandIDs.AddRange(relatedCommandIDs);
                    }
                }

                return true;
                #endregion
            }
        }


        /// <summary>
        /// Writes the open-answer part of the DML XML and appends each written command to
        /// commandOrder. Candidates are states whose command is exactly ChangeOpenAnswerCommand and
        /// exact-type children of MetaChangeOpenAnswerCommand entries, each cut down to those in
        /// only one list; revert and reapply lists are not read. The XML comes straight from
        /// ToCommandXML with no answer values added. Always returns true.
        /// </summary>
        internal bool GetChangedOpenCommandXML(List<StateTransition> unsavedUndoableCommands, List<StateTransition> unsavedRedoableCommands, XElement elementCommands, List<CommandBase> commandOrder)
        {
            lock (lockObject)
            {
                #region Optimized normal iteration

                // Find net changes in open answers
                IEnumerable<ChangeOpenAnswerCommand> unsavedUndoableOpenCommands = unsavedUndoableCommands.Where(state => state.Command.IsSaveable() && typeof(ChangeOpenAnswerCommand) == state.Command.GetType()).Select(state => (ChangeOpenAnswerCommand)state.Command);
                IEnumerable<ChangeOpenAnswerCommand> unsavedRedoableOpenCommands = unsavedRedoableCommands.Where(state => state.Command.IsSaveable() && typeof(ChangeOpenAnswerCommand) == state.Command.GetType()).Select(state => (ChangeOpenAnswerCommand)state.Command);
                // A deferred query: Union, Except and Intersect run again on every enumeration,
                // including each Where call in the loop below.
                IOrderedEnumerable<ChangeOpenAnswerCommand> netOpenChanges = unsavedUndoableOpenCommands.Union(unsavedRedoableOpenCommands).Except(unsavedUndoableOpenCommands.Intersect(unsavedRedoableOpenCommands)).OrderBy(command => command.CommandID);
                // Extract open answers from change open answer multi command lists
                IEnumerable<List<CommandBase>> unsavedUndoablemultiOpenCommands = unsavedUndoableCommands.Where(state => state.Command.IsSaveable() && typeof(MetaChangeOpenAnswerCommand) == state.Command.GetType()).Select(state => ((MetaChangeOpenAnswerCommand)state.Command).Commands);
                IEnumerable<List<CommandBase>> unsavedRedoablemultiOpenCommands = unsavedRedoableCommands.Where(state => state.Command.IsSaveable() && typeof(MetaChangeOpenAnswerCommand) == state.Command.GetType()).Select(state => ((MetaChangeOpenAnswerCommand)state.Command).Commands);
                IEnumerable<List<CommandBase>> otherMultis = unsavedUndoablemultiOpenCommands.Union(unsavedRedoablemultiOpenCommands).Except(unsavedUndoablemultiOpenCommands.Intersect(unsavedRedoablemultiOpenCommands));
                List<ChangeOpenAnswerCommand> mergedNetOpenChanges = netOpenChanges.ToList();
                foreach (List<CommandBase> commands in otherMultis)
                {
                    foreach (CommandBase commandBase in commands)
                    {
                        if (typeof(ChangeOpenAnswerCommand) == commandBase.GetType())
                        {
                            ChangeOpenAnswerCommand openCmd = (ChangeOpenAnswerCommand)commandBase;
                            mergedNetOpenChanges.Add(openCmd);
                        }
                    }
                }

                List<int> handledCommandIDs = new List<int>();

                foreach (ChangeOpenAnswerCommand command in mergedNetOpenChanges)
                {
                    if (!handledCommandIDs.Contains(command.CommandID))
                    {
                        XElement commandElement = command.ToCommandXML();
                        elementCommands.Add(commandElement);
                        commandOrder.Add(command);

                        // As in GetNetChangedOpenAnswerCommands, related IDs are looked up only
                        // among the direct commands in netOpenChanges.
                        IEnumerable<int> relatedCommandIDs = netOpenChanges.Where(related => related.CommandID != command.CommandID && related.ProjectID == command.ProjectID && related._interview.InterviewID == command._interview.InterviewID && related._answer.QuestionID == command._answer.QuestionID && StaticUtilities.CompareKeys(related._answer.Keys, command._answer.Keys)).Select(related => related.CommandID);
                        handledCommandIDs.AddRange(relatedCommandIDs);
                    }
                }

                return true;
                #endregion
            }
        }

        /// <summary>
        /// Merges all net question changes into one XML element and adds it to elementCommands if
        /// there is at least one. Candidates are saveable states from either list whose command
        /// type derives from ChangeQuestionCommand. Only the first command per project and question
        /// ID, in CommandID order, is merged; later ones for that question are skipped.
        /// GetDDLCommandXML calls this before the modality step, which merges into the element
        /// added here.
        /// </summary>
        private bool GetChangedQuestionCommandXML(List<StateTransition> unsavedUndoableCommands, List<StateTransition> unsavedRedoableCommands, XElement elementCommands, List<CommandBase> commandOrder)
        {
            lock (lockObject)
            {
                #region Optimized normal iteration

                // Find net changes in question properties
                List<ChangeQuestionCommand> loaded = new List<ChangeQuestionCommand>();
                foreach (StateTransition stateTransition in unsavedUndoableCommands)
                {
                    if (stateTransition.Command.IsSaveable() && stateTransition.Command.GetType().IsSubclassOf(typeof(ChangeQuestionCommand)))
                    {
                        loaded.Add((ChangeQuestionCommand)stateTransition.Command);
                    }
                }
                List<ChangeQuestionCommand> redone = new List<ChangeQuestionCommand>();
                foreach (StateTransition stateTransition in unsavedRedoableCommands)
                {
                    if (stateTransition.Command.IsSaveable() && stateTransition.Command.GetType().IsSubclassOf(typeof(ChangeQuestionCommand)))
                    {
                        redone.Add((ChangeQuestionCommand)stateTransition.Command);
                    }
                }


                List<ChangeQuestionCommand> netQuestionChanges = new List<ChangeQuestionCommand>();
                // Result: every saveable question change from both lists once, in CommandID order.
                // Commands present in both lists cancel out.
                netQuestionChanges.AddRange(loaded.Union(redone).ToList().Except(loaded.Intersect(redone)).OrderBy(command => command.CommandID).ToList());

                XElement questionsElement = null;
                List<int> handledCommandIDs = new List<int>();

                foreach (ChangeQuestionCommand command in netQuestionChanges)
                {
                    if (!handledCommandIDs.Contains(command.CommandID))
                    {
                        // The first command's XML becomes the base, and each later one is folded
                        // in with ChangeQuestionCommand.Merge, whose result is kept from then on.
                        if (null == questionsElement)
                            questionsElement = command.ToCommandXML();
                        else
                            questionsElement = ChangeQuestionCommand.Merge(questionsElement, command.ToCommandXML());

                        commandOrder.Add(command);

                        // Questions are grouped by question ID alone, with no keys involved. The
                        // command's own ID is included as well, which changes nothing because it
                        // has already been processed.
                        IEnumerable<int> relatedCommandIDs = netQuestionChanges.Where(related => related.GetType().IsSubclassOf(typeof(ChangeQuestionCommand)) && related.ProjectID == command.ProjectID && related.Question.QuestionID == command.Question.QuestionID).Select(related => related.CommandID);
                        handledCommandIDs.AddRange(relatedCommandIDs);
                    }
                }
                if (null != questionsElement)
                {
                    elementCommands.Add(questionsElement);
                }

                return true;
                #endregion
            }
        }

        /// <summary>
        /// Builds the modality part of the DDL XML from saveable modality commands, taking direct
        /// ChangeModalityCommand subclasses and the children of MetaChangeModalityCommand entries
        /// from both lists. Undoable adds and redoable deletes are sorted as adds, undoable deletes
        /// and redoable adds as deletes, because a command sits in the redo list after it has been
        /// undone. Only the first command per modality ID is written, and the result is merged into
        /// the questions element already present or added on its own.
        /// </summary>
        private bool GetChangedModalityCommandXML(List<StateTransition> unsavedUndoableCommands, List<StateTransition> unsavedRedoableCommands, XElement elementCommands, List<CommandBase> commandOrder)
        {
            lock (lockObject)
            {
                #region Optimized normal iteration

                // Find net changes in modalities
                List<ChangeModalityCommand> net_loaded = new List<ChangeModalityCommand>();
                foreach (StateTransition stateTransition in unsavedUndoableCommands)
                {
                    if (stateTransition.Command.IsSaveable() && stateTransition.Command.GetType().IsSubclassOf(typeof(ChangeModalityCommand)))
                    {
                        net_loaded.Add((ChangeModalityCommand)stateTransition.Command);
                    }
                }
                List<MetaChangeModalityCommand> loaded = new List<MetaChangeModalityCommand>();
                foreach (StateTransition stateTransition in unsavedUndoableCommands)
                {
                    if (stateTransition.Command.IsSaveable() && typeof(MetaChangeModalityCommand) == stateTransition.Command.GetType())
                    {
                        loaded.Add((MetaChangeModalityCommand)stateTransition.Command);
                    }
                }
                List<ChangeModalityCommand> netloaded = new List<ChangeModalityCommand>();
                netloaded.AddRange(net_loaded);
                foreach (MetaChangeModalityCommand metaCommand in loaded)
                {
                    // Cast throws InvalidCastException if a child of a multi-modality command is
                    // not a ChangeModalityCommand.
                    netloaded.AddRange(metaCommand.Commands.Cast<ChangeModalityCommand>());
                }

                List<ChangeModalityCommand> net_redone = new List<ChangeModalityCommand>();
                foreach (StateTransition stateTransition in unsavedRedoableCommands)
                {
                    if (stateTransition.Command.IsSaveable() && stateTransition.Command.GetType().IsSubclassOf(typeof(ChangeModalityCommand)))
                    {
                        net_redone.Add((ChangeModalityCommand)stateTransition.Command);
                    }
                }
                List<CommandBase> redone = new List<CommandBase>();
                foreach (StateTransition stateTransition in unsavedRedoableCommands)
                {
                    if (stateTransition.Command.IsSaveable() && typeof(MetaChangeModalityCommand) == stateTransition.Command.GetType())
                    {
                        redone.Add(stateTransition.Command);
                    }
                }
                List<ChangeModalityCommand> netredone = new List<ChangeModalityCommand>();
                netredone.AddRange(net_redone);
                foreach (MetaChangeModalityCommand metaCommand in redone)
                {
                    netredone.AddRange(metaCommand.Commands.Cast<ChangeModalityCommand>());
                }

                // Separate add and delete
                List<ChangeModalityCommand> addCommands = new List<ChangeModalityCommand>();
                // Exact type tests: subclasses of AddModalityCommand or DeleteModalityCommand are
                // not sorted here and fall into the remaining group.
                foreach (ChangeModalityCommand cmd in netloaded)
                {
                    if (typeof(AddModalityCommand) == cmd.GetType())
                    {
                        addCommands.Add(cmd);
                    }
                }
                foreach (ChangeModalityCommand cmd in netredone)
                {
                    if (typeof(DeleteModalityCommand) == cmd.GetType())
                    {
                        addCommands.Add(cmd);
                    }
                }
                List<ChangeModalityCommand> deleteCommands = new List<ChangeModalityCommand>();
                foreach (ChangeModalityCommand cmd in netloaded)
                {
                    if (typeof(DeleteModalityCommand) == cmd.GetType())
                    {
                        deleteCommands.Add(cmd);
                    }
                }
                foreach (ChangeModalityCommand cmd in netredone)
                {
                    if (typeof(AddModalityCommand) == cmd.GetType())
                    {
                        deleteCommands.Add(cmd);
                    }
                }

                // Adds first, then deletes, then the rest, each ordered by command id
                List<ChangeModalityCommand> sortedAddsAndDeletes = new List<ChangeModalityCommand>();
                sortedAddsAndDeletes.AddRange(addCommands.OrderBy(cmd => cmd.CommandID));
                sortedAddsAndDeletes.AddRange(deleteCommands.OrderBy(cmd => cmd.CommandID));
                // Everything not already sorted as an add or a delete comes last. Example: the
                // undo list holds an add with command ID 12, and the redo list holds a delete with
                // ID 15 and an add with ID 10; the order becomes 12 and 15 as adds, then 10 as a
                // delete. This sorting only sets the order: each command is still written
                // according to its own type below.
                sortedAddsAndDeletes.AddRange(netloaded.Union(netredone).Except(sortedAddsAndDeletes).OrderBy(cmd => cmd.CommandID).ToList());

                XElement modalitiesElement = null;
                List<int> handledCommandIDs = new List<int>();
                foreach (ChangeModalityCommand command in sortedAddsAndDeletes)
                {
                    if (!handledCommandIDs.Contains(command.CommandID))
                    {
                        // Chosen by the command's runtime type, not by the group it was sorted
                        // into.
                        if (command.GetType() == typeof(AddModalityCommand))
                        {
                            // No point in sending up an add command for a local modality (id < 0) that has already been deleted.
                            if (!(command.Modality.IsDeleted && 0 > command.Modality.ModalityID))
                            {
                                // Same fold as for questions: the first XML is the base, and later
                                // ones are merged with ChangeModalityCommand.Merge.
                                if (null == modalitiesElement)
                                    modalitiesElement = command.ToCommandXML();
                                else
                                    modalitiesElement = ChangeModalityCommand.Merge(modalitiesElement, command.ToCommandXML());

                                commandOrder.Add(command);
                            }

                        }
                        else if (command.GetType() == typeof(DeleteModalityCommand))
                        {
                            // Don't send deletes for modalities never saved (negative Ids).
                            if (0 < command.Modality.ModalityID)
                            {
                                // A modality ID of 0 is neither negative nor positive, so its
                                // delete is never sent, while its add is sent even when the
                                // modality is marked deleted.
                                if (null == modalitiesElement)
                                    modalitiesElement = command.ToCommandXML();
                                else
                                    modalitiesElement = ChangeModalityCommand.Merge(modalitiesElement, command.ToCommandXML());

                                commandOrder.Add(command);
                            }

                        }
                        else
                        {
                            if (null == modalitiesElement)
                                modalitiesElement = command.ToCommandXML();
                            else
                                modalitiesElement = ChangeModalityCommand.Merge(modalitiesElement, command.ToCommandXML());

                            commandOrder.Add(command);
                        }

                        // Every command for the same project and modality ID is marked, even when
                        // the first one was not written. Example: local modality -3 added by
                        // command 20 and deleted by command 21, both undoable: Add 20 comes first
                        // and is skipped if the modality is marked deleted, and Delete 21 is then
                        // skipped as handled, so nothing about -3 is sent.
                        IEnumerable<int> relatedCommandIDs = sortedAddsAndDeletes.Where(related => related.GetType().IsSubclassOf(typeof(ChangeModalityCommand)) && related.ProjectID == command.ProjectID && related.Modality.ModalityID == command.Modality.ModalityID).Select(related => related.CommandID);
                        handledCommandIDs.AddRange(relatedCommandIDs);
                    }
                }

                if (null != modalitiesElement)
                {
                    // Depends on the question step having run first: the first child of
                    // elementCommands is taken as the questions element, merged with the
                    // modalities, removed, and the merged element is added back as the last child.
                    XElement questionsElement = elementCommands.Elements().FirstOrDefault();
                    if (null != questionsElement)
                    {
                        XElement mergedQuestions = ChangeQuestionCommand.Merge(questionsElement, modalitiesElement);
                        questionsElement.Remove();
                        elementCommands.Add(mergedQuestions);
                    }
                    else
                    {
                        elementCommands.Add(modalitiesElement);
                    }
                }

                return true;
                #endregion
            }
        }

        #region Save Work

        /// <summary>
        /// DML XML for a save: coding commands first, then open-answer changes, under one Commands
        /// root. commandOrder receives the written commands in the same order as the XML elements.
        /// </summary>
        public XDocument GetDMLCommandXML(List<StateTransition> unsavedUndoableCommands, List<StateTransition> unsavedRedoableCommands, List<CommandBase> commandOrder)
        {
            lock (lockObject)
            {
                XElement elementCommands = new XElement("Commands");
                GetCodedCommandXML(unsavedUndoableCommands, unsavedRedoableCommands, elementCommands, commandOrder);
                GetChangedOpenCommandXML(unsavedUndoableCommands, unsavedRedoableCommands, elementCommands, commandOrder);

                return new XDocument(elementCommands);
            }
        }

        /// <summary>
        /// Writes the given commands as they are, with no net-change filtering. CodeCommand
        /// subclasses get their XML plus the matching answer's values as ModalityID elements, exact
        /// ChangeOpenAnswerCommand instances get plain XML, and commands of any other type are left
        /// out.
        /// </summary>
        public XDocument GetDMLCommandXML(List<CommandBase> netCommands)
        {
            lock (lockObject)
            {
                XElement elementCommands = new XElement("Commands");

                foreach (CommandBase cmdBase in netCommands)
                {
                    if (cmdBase.GetType().IsSubclassOf(typeof(CodeCommand)))
                    {
                        // Cannot be null here, because the type test above has already shown it
                        // derives from CodeCommand.
                        var cmd = cmdBase as CodeCommand;
                        XElement commandElement = cmdBase.ToCommandXML();
                        IEnumerable<Answer> identicalAnswers = cmd._interview.Answers.Where(answer => answer.QuestionID == cmd._questionID && StaticUtilities.CompareKeys(answer.Keys, cmd._keys));
                        if (1 == identicalAnswers.Count())
                        {
                            foreach (string value in identicalAnswers.ElementAt(0).Values)
                            {
                                commandElement.Element("Modalities").Add(new XElement("ModalityID", value));
                            }
                        }
                        elementCommands.Add(commandElement);

                    }
                    else
                    {
                        if (cmdBase.GetType() == typeof(ChangeOpenAnswerCommand))
                        {
                            XElement commandElement = cmdBase.ToCommandXML();
                            elementCommands.Add(commandElement);
                        }
                    }
                }

                return new XDocument(elementCommands);
            }
        }

        /// <summary>
        /// DDL XML under a Questions root. The question step has to run before the modality step,
        /// because the modality step merges into the first child element the question step added.
        /// </summary>
        public XDocument GetDDLCommandXML(List<StateTransition> unsavedUndoableCommands, List<StateTransition> unsavedRedoableCommands, List<CommandBase> commandOrder)
        {
            lock (lockObject)
            {
                XElement elementCommands = new XElement("Questions");
                GetChangedQuestionCommandXML(unsavedUndoableCommands, unsavedRedoableCommands, elementCommands, commandOrder);
                GetChangedModalityCommandXML(unsavedUndoableCommands, unsavedRedoableCommands, elementCommands, commandOrder);

                return new XDocument(elementCommands);
            }
        }

        #endregion // Save Work

        /// <summary>
        /// True as soon as any project has an unsaved undoable or redoable state. Every key already
        /// exists, so NetUnsavedCount only looks groups up and adds no entry while the keys are
        /// being enumerated; its nested lock is taken again by the same thread.
        /// </summary>
        public bool HasUnsavedCommands()
        {
            lock (lockObject)
            {
                foreach (long projectID in commandGroups.Keys)
                {
                    if (0 < this.NetUnsavedCount(projectID))
                        return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Only modality commands are checked: IsInstanceOfType accepts ChangeModalityCommand,
        /// MetaChangeModalityCommand and any type derived from them, in either unsaved list, but
        /// question commands are not looked at.
        /// </summary>
        public bool HasUnsavedDDLCommand(long projectID)
        {
            lock (lockObject)
            {
                CommandGroup group = TryGetCommandGroup(projectID);

                if (null == group)
                    return false;

                return group.UnsavedUndoableCommands.Any(state => typeof(ChangeModalityCommand).IsInstanceOfType(state.Command) ||
                                                                  typeof(MetaChangeModalityCommand).IsInstanceOfType(state.Command)) ||
                       group.UnsavedRedoableCommands.Any(state => typeof(ChangeModalityCommand).IsInstanceOfType(state.Command) ||
                                                                  typeof(MetaChangeModalityCommand).IsInstanceOfType(state.Command));
            }
        }

        /// <summary>
        /// Replaces the contents of the caller's two lists with the project's unsaved states and
        /// reports the current OperationIndex, all under one lock so that the lists and the index
        /// belong together. Returns false and leaves all three untouched for an unknown project.
        /// </summary>
        public bool GetCommandLists(long projectID, List<StateTransition> unsavedUndoableCommands, List<StateTransition> unsavedRedoableCommands, ref int operationIndex)
        {
            lock (lockObject)
            {
                CommandGroup group = TryGetCommandGroup(projectID);

                if (null == group)
                    return false;

                unsavedUndoableCommands.Clear();
                unsavedUndoableCommands.AddRange(group.UnsavedUndoableCommands);
                unsavedRedoableCommands.Clear();
                unsavedRedoableCommands.AddRange(group.UnsavedRedoableCommands);

                operationIndex = this.OperationIndex;

                return true;
            }
        }

        /// <summary>
        /// Returns whatever the local store reads back, so Initialise must have run first.
        /// </summary>
        public XElement GetUnsavedCommandsFromLastSession()
        {
            lock (lockObject)
            {
                return LocalCodingStore.Read();
            }
        }

        /// <summary>
        /// Looks only at elements whose ProjectID and SurveyID attributes match the given IDs. For
        /// each of them, the ActionTypeValue numbers of all matching elements with the same
        /// CommandID are summed, and the first non-zero sum returns true. This overload takes no
        /// lock, since it reads only the XML passed in, and unlike the one below it does not accept
        /// null.
        /// </summary>
        public bool HasSavableCommandsFromLastSession(XElement lastSessionCommands, long projectID, long surveyID)
        {
            IEnumerable<XElement> ourCommands = lastSessionCommands.Elements().Where(element => null != element.Attribute("ProjectID") && projectID == Convert.ToInt64(element.Attribute("ProjectID").Value) && null != element.Attribute("SurveyID") && surveyID == Convert.ToInt64(element.Attribute("SurveyID").Value));
            foreach (XElement commandElement in ourCommands)
            {
                // If netto of arithmetic additions is non-zero, then there are commands to save!
                int netResult = ourCommands.Where(element => element.Attribute("CommandID").Value == commandElement.Attribute("CommandID").Value).Sum(element => Convert.ToInt32(element.Attribute("ActionTypeValue").Value));
                if (0 != netResult)
                    return true;
            }

            // Until now, everything is a net zero :-O
            return false;
        }

        /// <summary>
        /// Same net-zero test over all elements, with no project or survey filter; a null argument
        /// returns false. Each CommandID group is summed again for every element that carries that
        /// ID, so the work grows with the square of the element count.
        /// </summary>
        public bool HasSavableCommandsFromLastSession(XElement lastSessionCommands)
        {
            lock (lockObject)
            {
                if (null != lastSessionCommands)
                {
                    foreach (XElement commandElement in lastSessionCommands.Elements())
                    {
                        // If netto of arithmetic additions is non-zero, then there are commands to save!
                        int netResult = lastSessionCommands.Elements().Where(element => element.Attribute("CommandID").Value == commandElement.Attribute("CommandID").Value).Sum(element => Convert.ToInt32(element.Attribute("ActionTypeValue").Value));
                        if (0 != netResult)
                            return true;
                    }
                }

                // Until now, everything is a net zero :-O
                return false;
            }
        }

        /// <summary>
        /// Rebuilds one project's and survey's unsaved work from the local store: ddlElement
        /// becomes a single merged Question element and dmlElement a Commands element with the data
        /// commands. For each CommandID only the last entry in store order counts, and only when
        /// its ActionTypeValue entries do not sum to zero. Any exception, such as a missing
        /// attribute or Modalities element, returns false, and either output may already be partly
        /// filled by then.
        /// </summary>
        public bool GetUnsavedWorkFromLastSession(long projectID, long surveyID, out XElement ddlElement, out XElement dmlElement)
        {
            // Set before the lock and the try so that both outputs are assigned on every path,
            // including the exception path.
            ddlElement = null;
            dmlElement = null;

            lock (lockObject)
            {
                try
                {
                    // If the store returns null, the next call throws and the catch turns that
                    // into false.
                    XElement lastSessionCommands = GetUnsavedCommandsFromLastSession();
                    // Get all commands that belong to current survey
                    IEnumerable<XElement> ourCommands = lastSessionCommands.Elements()
                        .Where(commandElement => null != commandElement.Attribute("ProjectID")
                            && Convert.ToInt64(commandElement.Attribute("ProjectID").Value) == projectID
                            && null != commandElement.Attribute("SurveyID")
                            && Convert.ToInt64(commandElement.Attribute("SurveyID").Value) == surveyID
                            && commandElement.DescendantsAndSelf().Any(descendant => descendant.Name == "Question")).ToList();

                    // Extract unsaved questions
                    List<long> handledModificationCommands = new List<long>();
                    // Walks the filtered elements in order and handles each CommandID once, at its
                    // first occurrence. The filter was turned into a list with ToList, so Count
                    // and ElementAt do not run it again.
                    for (int index = 0; index != ourCommands.Count(); index++)
                    {
                        XElement commandElement = ourCommands.ElementAt(index);

                        if (!handledModificationCommands.Contains(Convert.ToInt64(commandElement.Attribute("CommandID").Value)))
                        {
                            IEnumerable<XElement> relatedCommands = ourCommands.Where(element => element.Attribute("CommandID").Value == commandElement.Attribute("CommandID").Value).ToList();

                            // If netto of arithmetic additions is non-zero, then there are commands to save!
                            int netResult = relatedCommands.Sum(element => Convert.ToInt32(element.Attribute("ActionTypeValue").Value));
                            if (0 != netResult)
                            {
                                // netResult 0: Command INSERT and DELETE
                                // netResult 1: Command INSERT
                                // netResult 2: Command INSERT and UPDATE
                                // netResult 3: Command UPDATE
                                // netResult 4: Command UPDATE and DELETE
                                // netResult 5: Command DELETE
                                foreach (XElement questionElement in relatedCommands.Last().DescendantsAndSelf("Question"))
                                {
                                    // Every Question element inside the last entry is folded in
                                    // with MergeFromFrozen; the first one found becomes the base
                                    // as that element itself, not as a copy.
                                    ddlElement = null == ddlElement ? questionElement : ChangeQuestionCommand.MergeFromFrozen(ddlElement, questionElement);
                                }
                            }

                            handledModificationCommands.Add(Convert.ToInt64(commandElement.Attribute("CommandID").Value));
                        }
                    }

                    // Remove all non-saved modalites
                    if (null != ddlElement)
                    {
                        // ToList takes a snapshot so that elements can be removed during the loop.
                        // A modality is dropped when it has a non-zero Deleted flag and a negative
                        // ID, meaning a local modality that was deleted before it was ever saved.
                        foreach (XElement modalityElement in ddlElement.Element("Modalities").Elements().ToList())
                        {
                            if (null != modalityElement.Attribute("Deleted") && 0 != Convert.ToInt32(modalityElement.Attribute("Deleted").Value) && 0 > Convert.ToInt32(modalityElement.Attribute("ID").Value))
                            {
                                modalityElement.Remove();
                            }
                        }
                    }



                    // Extract unsaved interviews
                    IEnumerable<XElement> ourDataCommands = lastSessionCommands.Elements()
                        .Where(element => (element.Name == "Command"
                            || element.Elements().Any(childElement => childElement.Name == "Command"))
                            && null != element.Attribute("ProjectID")
                            && Convert.ToInt64(element.Attribute("ProjectID").Value) == projectID
                            && null != element.Attribute("SurveyID")
                            && Convert.ToInt64(element.Attribute("SurveyID").Value) == surveyID).ToList();

                    // Reset for the second pass, which groups the data entries by CommandID in the
                    // same way as the question pass.
                    handledModificationCommands = new List<long>();
                    for (int index = 0; index != ourDataCommands.Count(); index++)
                    {
                        XElement element = ourDataCommands.ElementAt(index);

                        if (!handledModificationCommands.Contains(Convert.ToInt64(element.Attribute("CommandID").Value)))
                        {
                            IEnumerable<XElement> relatedElements = ourDataCommands.Where(relatedElement => relatedElement.Attribute("CommandID").Value == element.Attribute("CommandID").Value).ToList();

                            // If netto of arithmetic additions is non-zero, then there are commands to save!
                            int netResult = relatedElements.Sum(relatedElement => Convert.ToInt32(relatedElement.Attribute("ActionTypeValue").Value));
                            if (0 != netResult)
                            {
                                XElement innerelement = relatedElements.Last();

                                if (null == dmlElement)
                                {
                                    dmlElement = new XElement("Commands");
                                }

                                // A plain Command entry is added on its own, while a wrapper entry
                                // contributes every Command element below it. These elements still
                                // belong to the XML read from the store, so Add attaches copies of
                                // them.
                                if (innerelement.Name == "Command")
                                {
                                    dmlElement.Add(innerelement);
                                }
                                else
                                {
                                    dmlElement.Add(innerelement.Descendants("Command"));
                                }
                            }

                            handledModificationCommands.Add(Convert.ToInt64(element.Attribute("CommandID").Value));
                        }
                    }

                    if (null != dmlElement && null != ddlElement)
                    {
                        // Collects the negative, local modality IDs that remain in ddlElement
                        // after the pruning above. Example: if ddl keeps -2 but dropped -5, a
                        // ModalityID of -5 in the DML is removed and -2 stays; positive IDs are
                        // never touched.
                        IEnumerable<long> negativeModalityIDs = ddlElement.Element("Modalities").Elements().Where(modalityElement => 0 > Convert.ToInt64(modalityElement.Attribute("ID").Value)).Select(modalityElement => Convert.ToInt64(modalityElement.Attribute("ID").Value));
                        // ToList snapshots the matches before removal so that removing them does
                        // not disturb the descendant walk.
                        foreach (XElement element in dmlElement.Descendants("ModalityID").Where(e => 0 > Convert.ToInt64(e.Value) && !negativeModalityIDs.Contains(Convert.ToInt64(e.Value))).ToList())
                        {
                            element.Remove();
                        }
                    }

                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Deletes the project's store entries through the same index-based Delete used after DML
        /// saves, passing int.MaxValue, which no int OperationIndex can exceed.
        /// </summary>
        public void ClearUnsavedWorkFromLastSession(long projectID)
        {
            lock (lockObject)
            {
                LocalCodingStore.Delete(int.MaxValue, projectID);
            }
        }

        /// <summary>
        /// Creates a fresh LocalCodingStore and initialises it for the given server and agent. It
        /// runs without the lock, and it has to run before any recorded command or save step, and
        /// again after Clear.
        /// </summary>
        public void Initialise(string serverID, long agentID)
        {
            LocalCodingStore = new LocalCodingStore();
            LocalCodingStore.Initialise(serverID, agentID);
        }

        #endregion // Command Management

        #endregion Public

        #endregion Methods

        #region Events

        /// <summary>
        /// Raised synchronously on the thread that changed the state, and for the manager's own
        /// notifications while that thread still holds lockObject.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises only when condition is true, which lets callers announce a property conditionally.
        /// </summary>
        private void NotifyPropertyChanged(bool condition, string propertyName)
        {
            if (condition)
            {
                NotifyPropertyChanged(propertyName);
            }
        }

        /// <summary>
        /// Does nothing when no handler is subscribed.
        /// </summary>
        private void NotifyPropertyChanged(string propertyName)
        {
            if (null != this.PropertyChanged)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion Events
    }
}
