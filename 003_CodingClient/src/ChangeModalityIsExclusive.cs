/*
 * Sets or clears the IsExclusive flag of one modality as an undoable command. The old value is
 * read in the constructor, so Undo restores the flag as it was when the command was built, not
 * when Execute ran. Redo repeats Execute.
 */
using System.Windows;
using CodingClient.ChangeProposal;
using System.Windows.Browser;
using System.Windows.Controls;

namespace CodingClient
{
    public class ChangeModalityIsExclusive : ChangeModalityCommand
    {
        public bool _oldValue;
        public bool _newValue;

        public ChangeModalityIsExclusive(long projectID, long surveyID, Modality modality, bool newValue)
        {
            ProjectID = projectID;
            SurveyID = surveyID;

            Modality = modality;
            _oldValue = modality.IsExclusive;
            _newValue = newValue;
        }

        #region CommandBase Members
        public override bool Execute()
        {
            Modality.IsExclusive = _newValue;
            return true;
        }
        public override bool Undo()
        {
            Modality.IsExclusive = _oldValue;

            return true;
        }
        public override bool Redo()
        {
            return Execute();
        }
        #endregion
    }
}
