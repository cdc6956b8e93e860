/*
 * Groups coding commands for one answer of an interview. Before the children run, Execute makes
 * sure the answer for the question and keys exists, and creates and attaches one if needed. The
 * children then execute in order, with rollback on failure. The XML comes from CodeCommand, so the
 * persistent form lists the codes of that answer.
 */
using System.Collections.Generic;
using System.Windows;

namespace CodingClient
{
    public class MetaCodeCommand : CodeCommand, IMetaCommand
    {
        public List<CommandBase> Commands;

        public MetaCodeCommand(long projectID, long surveyID, Interview interview, long questionID, List<long> keys)
        {
            Commands = new List<CommandBase>();
            ProjectID = projectID;
            SurveyID = surveyID;
            _interview = interview;
            _questionID = questionID;
            _keys = keys;
        }

        #region CommandBase members
        public override bool Execute()
        {
            if (_answer == null) // determine if we need to create a new answer
            {
                _answer = FindTargetAnswer();
                if (_answer == null)
                {
                    _answer = new Answer();
                    _answer.QuestionID = _questionID;
                    _answer.Question = (Application.Current as App).GetProject(ProjectID).TargetQuestion;
                    _answer.Keys = _keys;
                    _interview.AddAnswer(_answer);
                }
            }

            for (int i = 0; i < Commands.Count; i++)
            {
                // On a failure, only the commands before the failing one are undone, in reverse.
                // With three children and the third failing, the second and then the first are
                // undone.
                if (!Commands[i].Execute())
                {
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
                // If an undo fails, the commands after it, which were already undone, are redone
                // in order to restore the executed state.
                if (!Commands[i].Undo())
                {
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

        #region IMetaCommand
        public void AddCommand(CommandBase command)
        {
            // A command for another project is dropped without notice.
            if (command.ProjectID != ProjectID)
                return;

            Commands.Add(command);
        }
        #endregion
    }
}
