/*
 * Base for commands that change a single modality. It serializes the modality as a Question
 * element that carries the question's ID, shortcut, lower-cased element and question types and
 * maximum response count, with the modality inside a Modalities child. The persistent form adds
 * the command, project and survey IDs to that same element. Merge joins two such elements for the
 * same question into one.
 */
using System;
using System.Windows;
using CodingClient.ChangeProposal;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Xml.Linq;

namespace CodingClient
{
    public abstract class ChangeModalityCommand : CommandBase
    {
        public Modality Modality;

        public override XElement ToCommandXML()
        {
            XElement xQuestion = new XElement("Question", new XAttribute("ID", Modality.Question.QuestionID), new XAttribute("Shortcut", Modality.Question.Shortcut), new XAttribute("ElementType", Modality.Question.ElementType.ToString().ToLower()), new XAttribute("QuestionType", Modality.Question.QuestionType.ToString().ToLower()), new XAttribute("MaxResponse", Modality.Question.MaxResponseCount),
                    new XElement("Modalities", Modality.ToXElement())
                );

            return xQuestion;
        }

        public override XElement ToPersistentCommandXML()
        {
            XElement xQuestion = ToCommandXML();
            xQuestion.Add(new XAttribute("CommandID", CommandID),
                    new XAttribute("ProjectID", ProjectID),
                    new XAttribute("SurveyID", SurveyID)
                    );

            return xQuestion;
        }

        public static XElement Merge(XElement left, XElement right)
        {
            if (left.Name != "Question" || right.Name != "Question")
                throw new ArgumentException("Not all elements are of type Question");
            if (left.Attribute("ID") == null || right.Attribute("ID") == null)
                throw new ArgumentException("Elements do not have ID values");
            if (left.Element("Modalities") == null || right.Element("Modalities") == null)
                throw new ArgumentException("Element(s) do not contain a 'Modalities' element");
            // IDs are compared as numbers, so "07" and "7" match. Convert.ToInt32 throws on text
            // that is not an integer or that lies outside the int range.
            if (Convert.ToInt32(left.Attribute("ID").Value) != Convert.ToInt32(right.Attribute("ID").Value))
                throw new ArgumentException("Elements are not for the same question");

            // left is deep-copied and right's Modality children are appended as copies, so neither
            // input changes. Duplicates are kept: left {A} and right {A, B} give {A, A, B}.
            XElement merged = new XElement(left);
            foreach(XElement modality in right.Element("Modalities").Elements("Modality"))
            {
                merged.Element("Modalities").Add(new XElement(modality));
            }
            return merged;
        }
    }
}
