/*
 * Swaps a modality's entry code as an undoable command. The constructor stores both the old and
 * the new code. Execute and Redo write the new code onto the modality, and Undo writes the old
 * code back.
 */
using System.Xml.Linq;

namespace CodingClient
{
    public class ChangeModalityEntryCodeCommand : ChangeModalityCommand
    {
        public string _oldEntryCode;
        public string _newEntryCode;

        public ChangeModalityEntryCodeCommand(long projectID, long surveyID, Modality modality, string oldEntryCode, string newEntryCode)
        {
            this.ProjectID = projectID;
            this.SurveyID = surveyID;
            this.Modality = modality;
            _oldEntryCode = oldEntryCode;
            _newEntryCode = newEntryCode;
        }

        public override bool Execute()
        {
            // Always reports success. The modality object is changed in place, so every holder of
            // that object sees the new code.
            Modality.EntryCode = _newEntryCode;
            return true;
        }

        public override bool Undo()
        {
            Modality.EntryCode = _oldEntryCode;
            return true;
        }

        public override bool Redo()
        {
            return Execute();
        }

        public override XElement ToCommandXML()
        {
            return base.ToCommandXML();
        }
    }
}
