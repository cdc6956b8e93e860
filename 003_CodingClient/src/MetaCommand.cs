/*
 * Base for composite commands: it holds child commands of one project and runs them as one unit.
 * Execute and Redo go front to back, and on a failure they undo the children that already
 * succeeded, in reverse. Undo goes back to front, and on a failure it redoes the children it had
 * already undone. Each method returns false when a child fails.
 */
using System.Collections.Generic;
using System.Windows;

namespace CodingClient
{
    public abstract class MetaCommand : CommandBase, IMetaCommand
    {
        public List<CommandBase> Commands;

        public MetaCommand(long projectID, long surveyID)
        {
            ProjectID = projectID;
            SurveyID = surveyID;
            Commands = new List<CommandBase>();
        }

        #region CommandBase methods
        public override bool Execute()
        {
            for (int i = 0; i < Commands.Count; i++)
            {
                if (!Commands[i].Execute())
                {
                    // Steps back past the failed command so that only earlier commands are undone;
                    // a failure at index 2 undoes 1 and then 0.
                    i--;
                    for (; i >= 0; i--)
                        Commands[i].Undo();
                    return false;
                }
            }
            return true;
        }
        public override bool Undo()
        {
            for (int i = Commands.Count - 1; i >= 0; i--)
            {
                if (!Commands[i].Undo())
                {
                    // Steps forward past the failed command so that only the commands already
                    // undone are redone.
                    i++;
                    for (; i < Commands.Count; i++)
                        Commands[i].Redo();

                    return false;
                }
            }
            return true;
        }
        public override bool Redo()
        {
            for (int i = 0; i < Commands.Count; i++)
            {
                if (!Commands[i].Redo())
                {
                    i--;
                    for (; i >= 0; i--)
                        Commands[i].Undo();

                    return false;
                }
            }
            return true;
        }
        #endregion

        #region IMetaCommand methods
        public virtual void AddCommand(CommandBase command)
        {
            // Commands for a different project are ignored silently.
            if (command.ProjectID != ProjectID)
                return;

            Commands.Add(command);
        }
        #endregion
    }
}
