/*
 * Replaces the text of one open answer as an undoable command. The constructor stores the answer's
 * current First value as the old text. Execute and Redo write the new text, and Undo writes the
 * old text back. Both XML forms read the answer's value at the moment they are built, so
 * serializing after Undo yields the old text.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using CodingClient.Navigation;

namespace CodingClient
{
    public sealed class ChangeOpenAnswerCommand : CommandBase
    {
        public Interview _interview;
        public string _oldValue;
        public string _newValue;

        public Answer _answer;

        public ChangeOpenAnswerCommand(long projectID, long surveyID, Interview interview, Answer answer, string newValue)
        {
            _dataType = DataType.QT_OPEN;
            ProjectID = projectID;
            SurveyID = surveyID;
            _interview = interview;
            _answer = answer;
            _newValue = newValue;
            _oldValue = _answer.First;
        }

        #region CommandBase members
        public override bool Execute()
        {
            _answer.First = _newValue;
            return true;
        }

        public override bool Undo()
        {
            _answer.First = _oldValue;
            return true;
        }

        public override bool Redo()
        {
            return Execute();
        }

        public override XElement ToCommandXML()
        {
            // DataType is written as its Int16 number inside a child element, while ProjectID is
            // an attribute.
            return new XElement("Command",
                new XElement("DataType", (Int16)this._dataType),
                new XAttribute("ProjectID", ProjectID),
                new XElement("InterviewID", _interview.InterviewID),
                new XElement("QuestionID", _answer.QuestionID),
                StaticUtilities.GetAnswerKeys(_answer),
                new XElement("Value", _answer.First)
                );
        }
        public override XElement ToPersistentCommandXML()
        {
            XElement xCommand = ToCommandXML();
            // ProjectID is already on the element from ToCommandXML, so only CommandID and
            // SurveyID are added here.
            xCommand.Add(new XAttribute("CommandID", CommandID),
                new XAttribute("SurveyID", SurveyID)
                );

            return xCommand;
        }
        #endregion
    }
}
