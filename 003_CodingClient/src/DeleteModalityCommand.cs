/*
 * Deletes one modality of the target question as an undoable command. Execute looks up the
 * modality's TargetModality in the project state by ID, flags the modality deleted and removes
 * that entry. For a negative ID it also strips the code from answers to the target question in all
 * interviews and remembers which answers changed. Undo and Redo replay these stored results
 * instead of searching again.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using CodingClient.ChangeProposal;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Xml.Linq;

namespace CodingClient
{
    public class DeleteModalityCommand : ChangeModalityCommand
    {
        protected TargetModality TargetModality;
        /// <summary>
        /// Position at which Undo reinserts the TargetModality. The caller supplies it, and it must
        /// be a valid insert index into TargetModalities.
        /// </summary>
        public int _index = -1;
        public List<Answer> modifiedAnswers = new List<Answer>();

        public DeleteModalityCommand(long projectID, long surveyID, Modality modality, int index)
        {
            ProjectID = projectID;
            SurveyID = surveyID;
            Modality = modality;

            _index = index;
        }

        #region CommandBase Members
        public override bool Execute()
        {
            ProjectStateInfo projStateInfo = (Application.Current as App).GetProjectStateInfo(ProjectID);
            Project project = (Application.Current as App).GetProject(ProjectID);
            
            if (project != null && projStateInfo != null)
            {
                // With no matching entry, nothing is changed and false is returned.
                TargetModality = projStateInfo.TargetModalities.FirstOrDefault(coding => coding.ModalityID == Modality.ModalityID);
                if (TargetModality != null)
                {
                    Modality.IsDeleted = true;
                    projStateInfo.TargetModalities.Remove(TargetModality);
                    // Negative IDs are the ones AddModalityCommand assigns, and only those codes
                    // are stripped from answers; positive-ID codes stay in the answers.
                    if (Modality.ModalityID < 0)
                    {
                        foreach (Interview interview in project.Interviews.Values)
                        {
                            foreach (Answer answer in interview.Answers.Where(answer => answer.QuestionID == project.TargetQuestionID))
                            {
                                // Only answers for which Remove returns true are added to
                                // modifiedAnswers, so Undo restores the code to exactly those.
                                if (answer.Values.Remove(Modality.ModalityID.ToString()))
                                {
                                    modifiedAnswers.Add(answer);
                                }
                            }
                        }
                    }

                    return true;
                }
                return false;
            }
            return false;
        }

        public override bool Undo()
        {
            Modality.IsDeleted = false;
            (Application.Current as App).GetProjectStateInfo(ProjectID).TargetModalities.Insert(_index, TargetModality);
            foreach (Answer answer in modifiedAnswers)
            {
                answer.Values.Add(Modality.ModalityID.ToString());
            }
            return true;
        }

        public override bool Redo()
        {
            ProjectStateInfo projStateInfo = (Application.Current as App).GetProjectStateInfo(ProjectID);
            Project project = (Application.Current as App).GetProject(ProjectID);
            
            if (project != null && projStateInfo != null)
            {
                Modality.IsDeleted = true;
                projStateInfo.TargetModalities.Remove(TargetModality);
                foreach(Answer answer in modifiedAnswers)
                {
                    answer.Values.Remove(Modality.ModalityID.ToString());
                }
                return true;
            }
            return false;
        }
        #endregion
    }
}
