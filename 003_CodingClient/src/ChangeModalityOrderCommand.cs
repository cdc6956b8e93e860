/*
 * Moves one modality to a new Order value as an undoable command. Only this modality's Order is
 * written, and its siblings keep their values. The old value is captured at construction, and Undo
 * writes it back.
 */
using System;
using System.Windows;
using CodingClient.ChangeProposal;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Xml.Linq;

namespace CodingClient
{
    public class ChangeModalityOrderCommand : ChangeModalityCommand
    {
        public int _oldOrder;
        public int _newOrder;

        public ChangeModalityOrderCommand(long projectID, long surveyID, Modality modality, int newOrder)
        {
            ProjectID = projectID;
            SurveyID = surveyID;

            Modality = modality;
            _oldOrder = Modality.Order;
            _newOrder = newOrder;
        }

        #region CommandBase Members
        public override bool Execute()
        {
            Modality.Order = _newOrder;

            return true;
        }

        public override bool Undo()
        {
            Modality.Order = _oldOrder;

            return true;
        }

        public override bool Redo()
        {
            return Execute();
        }
        #endregion
    }
}
