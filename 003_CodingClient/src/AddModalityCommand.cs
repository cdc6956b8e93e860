/*
 * Adds a new modality to the project's target question as an undoable command and keeps three
 * lists in step: the question's Modalities, the project's newTargetModalities, and the
 * TargetModalities of the project's state info, which holds a TargetModality wrapper. Execute
 * appends the modality before SetModalityMembers runs, so the ID and Order computed there already
 * count it. Undo flags the modality deleted and drops it from the other lists, and Redo clears the
 * flag and puts it back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using CodingClient.ChangeProposal;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Xml.Linq;

namespace CodingClient
{
    public class AddModalityCommand : ChangeModalityCommand
    {
        public AddModalityCommand(long projectID, long surveyID, Modality modality)
        {
            ProjectID = projectID;
            SurveyID = surveyID;
            Modality = modality;
        }
        #region Set Modality members
        protected void SetModalityMembers()
        {
            // Gives the modality an ID below every ID already on the question and never above -1.
            // The list already contains this modality, so Min never sees an empty list. Example:
            // IDs 4 and 9 plus the new one at 0 give Min(-1, -1) = -1; with -1 and -3 present the
            // result is -4.
            Modality.ModalityID = Math.Min(Modality.Question.Modalities.Min(mod => mod.ModalityID) - 1, -1);
            // Count - 1 is the index the modality took when Execute appended it.
            Modality.Order = Modality.Question.Modalities.Count - 1;
            int count = Modality.Question.Modalities.Where(mod => !mod.IsDeleted).Count();
            Modality.EntryCode = string.Empty;

        }
        #endregion

        #region CommandBase Members
        public override bool Execute()
        {
            Project project = (Application.Current as App).GetProject(ProjectID);

            project.TargetQuestion.Modalities.Add(Modality);
            project.newTargetModalities.Add(Modality);
            SetModalityMembers();
            ProjectStateInfo psi = (Application.Current as App).GetProjectStateInfo(project.ProjectID);
            psi.TargetModalities.Add(new TargetModality(Modality));

            return true;
        }
        public override bool Undo()
        {
            Modality.IsDeleted = true;
            Project project = (Application.Current as App).GetProject(ProjectID);
            // Only a positive ID removes the modality from the question's list. A negative ID, as
            // SetModalityMembers assigns, leaves it there flagged deleted, and Redo's Contains
            // check keeps it from being added twice.
            if (0 < Modality.ModalityID)
                project.TargetQuestion.Modalities.Remove(Modality);

            ProjectStateInfo psi = (Application.Current as App).GetProjectStateInfo(project.ProjectID);
            // First throws if no wrapper with this ID is present, so Undo needs a prior Execute or
            // Redo.
            psi.TargetModalities.Remove(psi.TargetModalities.First(i => (i.ModalityID == Modality.ModalityID)));

            project.newTargetModalities.Remove(Modality);
            return true;
        }
        public override bool Redo()
        {
            Modality.IsDeleted = false;
            Project project = (Application.Current as App).GetProject(ProjectID);
            if (!project.TargetQuestion.Modalities.Contains(Modality))
                project.TargetQuestion.Modalities.Add(Modality);

            ProjectStateInfo psi = (Application.Current as App).GetProjectStateInfo(project.ProjectID);
            psi.TargetModalities.Add(new TargetModality(Modality));

            project.newTargetModalities.Add(Modality);

            return true;
        }
        #endregion
    }
}
