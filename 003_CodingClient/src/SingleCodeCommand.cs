/*
 * Sets or clears one code on the answer that matches an open answer's keys, as an undoable
 * command. Execute finds or creates that answer and adds or removes the modality's ID as a string.
 * When setting a code, it also removes codes that conflict under the exclusive rule and records
 * them in _destroyedValues. Undo reverses the main change and restores the recorded codes. After
 * each change, StaticUtilities.UpdateIsCoded recomputes the open answer's coded state.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Globalization;

namespace CodingClient
{
    public class SingleCodeCommand : CodeCommand
    {
        public OpenAnswer _answerOpen;
        public TargetModality _codingModality;
        public bool _isSetCode;

        /// <summary>
        /// Codes that Execute removed for exclusivity. Undo adds them back and empties the list.
        /// </summary>
        public List<string> _destroyedValues;

        public SingleCodeCommand(long projectID, long surveyID, Interview interview, long questionID, OpenAnswer answerOpen, TargetModality modality, bool isSetCode)
        {
            ProjectID = projectID;
            SurveyID = surveyID;
            _interview = interview;
            _questionID = questionID;
            _keys = answerOpen.Keys;
            _answerOpen = answerOpen;
            _codingModality = modality;
            _isSetCode = isSetCode;

            _destroyedValues = new List<string>();
        }

        #region CommandBase members
        public override bool Execute()
        {
            Project project = (Application.Current as App).GetProject(ProjectID);
            ProjectStateInfo projectStateInfo = (Application.Current as App).GetProjectStateInfo(project.ProjectID);
            
            if (_answer == null)// determine if we need to create a new answer
            {
                _answer = FindTargetAnswer();
                if (_answer == null)
                {
                    if (_isSetCode)
                    {
                        // create a new answer
                        _answer = new Answer { Question = project.TargetQuestion, QuestionID = _questionID, Keys = _keys };
                        // The new answer stays in _answer, so Undo and Redo work on the same
                        // object.
                        _interview.AddAnswer(_answer);
                    }
                    else
                    {
                        // we're removing a modality from a code, which doesn't exist.  Return false.
                        return false;
                    }
                }
            }

            if (_isSetCode)
            {
                // Fails when AddValue returns false, before any other code is touched.
                if (!_answer.AddValue(_codingModality.ModalityID.ToString(CultureInfo.CurrentUICulture)))
                    return false;

                // An exclusive code clears every other code whose Selected is not false, while a
                // normal code clears only the exclusive ones. Example, all with Selected true: an
                // answer holding 1 and 2 that gets exclusive code 3 loses 1 and 2; if code 3 is
                // normal and only 2 is exclusive, only 2 is removed.
                if (_codingModality.IsExclusive)
                {
                    foreach (TargetModality mod in projectStateInfo.TargetModalities)
                    {
                        if (mod != _codingModality && mod.Selected != false)
                        {
                            // Only values for which RemoveValue returns true are recorded, so Undo
                            // restores exactly those.
                            if (_answer.RemoveValue(mod.ModalityID.ToString(CultureInfo.CurrentUICulture)))
                                _destroyedValues.Add(mod.ModalityID.ToString(CultureInfo.CurrentUICulture));
                        }
                    }
                }
                else
                {
                    foreach (TargetModality mod in projectStateInfo.TargetModalities)
                    {
                        if (mod != _codingModality && mod.IsExclusive && mod.Selected != false)
                        {
                            if (_answer.RemoveValue(mod.ModalityID.ToString(CultureInfo.CurrentUICulture)))
                                _destroyedValues.Add(mod.ModalityID.ToString(CultureInfo.CurrentUICulture));
                        }
                    }
                }
            }
            else
            {
                if (!_answer.RemoveValue(_codingModality.ModalityID.ToString(CultureInfo.CurrentUICulture)))
                    return false;
            }

            StaticUtilities.UpdateIsCoded(_answerOpen, project);

            return true;
        }

        public override bool Undo()
        {
            if (_answer != null)
            {
                // Does the opposite of Execute's main step; returns false if Execute never
                // resolved an answer.
                if (_isSetCode)
                    _answer.RemoveValue(_codingModality.ModalityID.ToString());
                else
                    _answer.AddValue(_codingModality.ModalityID.ToString());
            }
            else return false;

            foreach (string destVal in _destroyedValues)
            {
                _answer.AddValue(destVal); 
            }
            // Cleared so that Redo, which reruns Execute, rebuilds the list from the current
            // selection instead of appending to it.
            _destroyedValues.Clear();

            Project project = (Application.Current as App).GetProject(ProjectID);
            StaticUtilities.UpdateIsCoded(_answerOpen, project);

            return true;
        }

        public override bool Redo()
        {
            // _answer is already set, so Execute skips the search and evaluates the conflict
            // removal again.
            return Execute();
        }
        #endregion
    }
}
