/*
 * Groups several modality-change commands for one project so that they run, undo and serialize
 * together. The command XML lists each child's Question element under a Questions root. The
 * persistent XML puts the children's persistent forms under a MetaCommand element that carries
 * this group's own IDs.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Browser;
using System.Xml.Linq;

namespace CodingClient
{
    public class MetaChangeModalityCommand : MetaCommand
    {
        public MetaChangeModalityCommand(long projectID, long surveyID)
            :base(projectID, surveyID)
        {}

        public List<long> GetModalityIDs()
        {
            // Every child must be a ChangeModalityCommand; any other type throws
            // InvalidCastException here.
            return Commands.Select((command) => ((ChangeModalityCommand)command).Modality.ModalityID).ToList();
        }

        #region CommandBase methods
        public override XElement ToCommandXML()
        {
            XElement xCommand = new XElement("Questions");
            foreach (CommandBase command in Commands)
            {
                xCommand.Add(command.ToCommandXML());
            }
            return xCommand;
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
