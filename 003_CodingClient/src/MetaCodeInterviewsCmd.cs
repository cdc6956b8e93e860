/*
 * Groups coding commands across the interviews of one project into a single undo step. The plain
 * command XML throws NotSupportedException. The persistent form wraps each child's persistent XML
 * in a MetaCommand element with this group's IDs.
 */
using System;
using System.Xml.Linq;
using System.Windows;

namespace CodingClient
{
    public class MetaCodeInterviewsCmd : MetaCommand
    {
        public MetaCodeInterviewsCmd(long projectID, long surveyID)
            :base(projectID, surveyID)
        {
        }

        #region CommandBase Members

        public override XElement ToCommandXML()
        {
            throw new NotSupportedException();
        }

        public override XElement ToPersistentCommandXML()
        {
            XElement xMetaCommand = new XElement("MetaCommand");
            xMetaCommand.Add(new XAttribute("CommandID", CommandID),
                new XAttribute("ProjectID", ProjectID),
                new XAttribute("SurveyID", SurveyID)
                );
            foreach (ICommandBase command in Commands)
            {
                xMetaCommand.Add(command.ToPersistentCommandXML());
            }
            return xMetaCommand;
        }

        #endregion
    }
}
