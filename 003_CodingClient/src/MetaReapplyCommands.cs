/*
 * Bundles other commands for one project and survey so they persist as a unit. There is no
 * single-command XML form, so ToCommandXML throws NotSupportedException. ToPersistentCommandXML
 * emits a MetaCommand element that carries the IDs and nests each held command's persistent XML in
 * iteration order.
 */
namespace CodingClient {
    using System.Xml.Linq;

    public class MetaReapplyCommands : MetaCommand {
        public MetaReapplyCommands(long projectID, long surveyID)
            : base(projectID, surveyID) {
        }

        public override void AddCommand(CommandBase command) {
            base.AddCommand(command);
        }

        public override XElement ToCommandXML() {
            throw new System.NotSupportedException();
        }

        public override XElement ToPersistentCommandXML() {
            var result = new XElement("MetaCommand");
            result.Add(
                new XAttribute("CommandID", this.CommandID),
                new XAttribute("ProjectID", this.ProjectID),
                new XAttribute("SurveyID", this.SurveyID));

            foreach (var command in this.Commands)
            {
                result.Add(command.ToPersistentCommandXML());
            }

            return result;
        }
    }
}
