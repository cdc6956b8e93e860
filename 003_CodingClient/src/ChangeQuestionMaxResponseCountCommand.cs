/*
 * Changes a question's maximum response count and can reverse or reapply the change. Execute saves
 * the current count in OldValue before writing NewValue; Undo writes OldValue back and Redo writes
 * NewValue again.
 */
namespace CodingClient {
    using System.Xml.Linq;

    public class ChangeQuestionMaxResponseCountCommand : ChangeQuestionCommand {
        public int NewValue = -1;
        public int OldValue = -1;

        public override bool Execute() {
            // OldValue is captured on every Execute, so Undo restores the count present at the
            // most recent execution.
            OldValue = this.Question.MaxResponseCount;
            this.Question.MaxResponseCount = this.NewValue;
            return true;
        }

        public override bool Undo() {
            this.Question.MaxResponseCount = this.OldValue;
            return true;
        }

        public override bool Redo() {
            this.Question.MaxResponseCount = this.NewValue;
            return true;
        }

        /// <summary>
        /// Reads MaxResponseCount at call time, so after Undo the XML reports the old count; enum
        /// names are lowercased.
        /// </summary>
        public override XElement ToCommandXML() {
            return new XElement("Question",
                new XAttribute("ID", this.Question.QuestionID),
                new XAttribute("MaxResponse", this.Question.MaxResponseCount),
                new XAttribute("ElementType", this.Question.ElementType.ToString().ToLower()),
                new XAttribute("QuestionType", this.Question.QuestionType.ToString().ToLower()),
                new XElement("Modalities"));
        }

        public override XElement ToPersistentCommandXML() {
            var result = this.ToCommandXML();
            // Adds the identifiers used to match stored commands, ProjectID among them.
            result.Add(new XAttribute("CommandID", this.CommandID), new XAttribute("ProjectID", this.ProjectID), new XAttribute("SurveyID", this.SurveyID));
            return result;
        }
    }
}
