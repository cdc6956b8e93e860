/*
 * Changes the short caption text of one modality caption as an undoable command. The constructor
 * records the caption's current ShortCaption, so the command must be built before the text is
 * changed. Execute writes the new text, Undo writes the recorded text back, and Redo repeats
 * Execute.
 */
using System.Windows;
using CodingClient.ChangeProposal;
using System.Windows.Browser;
using System.Windows.Controls;

namespace CodingClient
{
    public class ChangeModalityCaptionCommand : ChangeModalityCommand
    {
        public string _oldShortCaptionText;
        public string _newShortCaptionText;

        public ModalityCaption _caption;

        public ChangeModalityCaptionCommand(long projectID, long surveyID, Modality modality, ModalityCaption caption, string newCaptionText)
        {
            ProjectID = projectID;
            SurveyID = surveyID;
            Modality = modality;

            _caption = caption;
            _oldShortCaptionText = caption.ShortCaption;
            _newShortCaptionText = newCaptionText;
        }

        #region CommandBase Members
        public override bool Execute()
        {
            _caption.ShortCaption = _newShortCaptionText;

            return true;
        }
        public override bool Undo()
        {
            _caption.ShortCaption = _oldShortCaptionText;

            return true;
        }
        public override bool Redo()
        {
            return Execute();
        }
        #endregion
    }
}
