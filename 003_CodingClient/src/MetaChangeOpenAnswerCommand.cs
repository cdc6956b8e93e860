/*
 * Groups open-answer changes for one project so that they execute and undo together. The plain
 * command XML throws NotSupportedException. The persistent form is a MetaCommand element with this
 * group's IDs that wraps each child's persistent XML.
 */
using System;
using System.Windows;
using System.Xml.Linq;

namespace CodingClient
{
    public class MetaChangeOpenAnswerCommand : MetaCommand
    {
        public MetaChangeOpenAnswerCommand(long projectID, long surveyID)
            :base(projectID, surveyID)
        {}

        #region CommandBase Members
        public override XElement ToCommandXML()
        {
            throw new NotSupportedException();
        }

        public override XElement ToPersistentCommandXML()
        {
            XElement xCommand = new XElement("MetaCommand");
            xCommand.Add(new XAttribute("CommandID", CommandID),
                new XAttribute("ProjectID", ProjectID),
                new XAttribute("SurveyID", SurveyID)
                );
            foreach (ICommandBase command in Commands)
            {
                xCommand.Add(command.ToPersistentCommandXML());
            }
            return xCommand;
        }
        #endregion
    }
}
