/*
 * Base for commands that code a closed question in one interview. It carries the interview, the
 * question ID, the answer keys and the answer being edited, and its constructor sets the data type
 * to closed. FindTargetAnswer finds an existing answer with the same question and keys, and
 * subclasses call it before they create one. The persistent XML adds the codes of the matching
 * answer to the command XML.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Windows;
using CodingClient.Navigation;

namespace CodingClient
{
    public abstract class CodeCommand : CommandBase
    {
        public Interview _interview;
        public long _questionID;
        public List<long> _keys;

        public Answer _answer;

        public CodeCommand()
            : base()
        {
            _dataType = DataType.QT_CLOSED;
        }

        protected virtual Answer FindTargetAnswer()
        {
            Answer targetAnswer = null;
            // Returns null whenever _answer is already set, so callers use it only while _answer
            // is still null.
            if (_answer == null)
            {
                foreach (Answer answer in _interview.Answers.Where((ans)=>ans.QuestionID==_questionID))
                {
                    if (CompareLists(_keys, answer.Keys))
                    {
                        targetAnswer = answer;
                        break;
                    }
                }
            }
            return targetAnswer;
        }
        
        public override XElement ToCommandXML()
        {
            return new XElement("Command", 
                    new XAttribute("CommandID", CommandID),
                    new XElement("DataType", (Int16)this._dataType),
                    new XAttribute("ProjectID", ProjectID),
                    new XAttribute("SurveyID", SurveyID),
                    new XElement("InterviewID", _interview.InterviewID),
                    new XElement("QuestionID", _questionID),
                    StaticUtilities.GetAnswerKeys(_answer),
                    new XElement("Modalities")
                );
        }

        public override XElement ToPersistentCommandXML()
        {
            XElement xCommand = ToCommandXML();
            // The values are listed only when exactly one answer matches; with none or several,
            // Modalities stays empty.
            List<Answer> answers=_interview.Answers.Where((answer) => answer.QuestionID == _questionID && StaticUtilities.CompareKeys(answer.Keys, _keys)).ToList();
            if (1 == answers.Count())
            {
                foreach (string modality in answers.ElementAt(0).Values)
                    xCommand.Element("Modalities").Add(new XElement("ModalityID", modality));
            }
            return xCommand;
        }

        #region Comparators
        protected bool CompareLists(List<long> left, List<long> right)
        {
            // Order matters, and neither list may be null. [1, 2] against [2, 1] is false and [1,
            // 2] against [1, 2] is true; lists of different lengths are false at once.
            if (left.Count != right.Count)
                return false;

            for (int i = 0; i < left.Count && i < right.Count; i++)
            {
                if (left[i] != right[i])
                    return false;
            }
            return true;
        }
        #endregion
    }
}
