/*
 * Replaces the closed-modality values of one interview answer with a chosen set and keeps the
 * earlier set for Undo. The constructor finds or creates the target answer and records its values
 * as OriginalValues. Execute and Redo apply NewValues and Undo applies OriginalValues; after each,
 * the open answer's coded state is recomputed against the project fetched from the running App.
 */
namespace CodingClient {
    using System.Collections.ObjectModel;
    using System.Collections.Generic;
    using System.Windows;

    public sealed class MultipleCodeCommand : CodeCommand {
        public MultipleCodeCommand(long projectID, long surveyID, Interview interview, long questionID, OpenAnswer answerOpen, List<string> closedModalityIDs) {
            this.ProjectID = projectID;
            this.SurveyID = surveyID;
            this._interview = interview;
            this._questionID = questionID;
            this._keys = answerOpen.Keys;
            this.OpenAnswer = answerOpen;
            // Each modality ID is added to NewValues in list order, and duplicates are kept.
            closedModalityIDs.ForEach(s => this.NewValues.Add(s.ToString()));

            // Locating the answer here may create a new one and add it to the interview, so
            // constructing the command can already change the interview.
            if (FindTargetAnswer() != null) {
                this.OriginalValues = this._answer.Values.ToObservableCollection();
            }
        }

        private OpenAnswer _OpenAnswer;
        public OpenAnswer OpenAnswer {
            get { return _OpenAnswer; }
            set { _OpenAnswer = value; }
        }

        private Answer _ClosedAnswer;
        public Answer ClosedAnswer {
            get { return _ClosedAnswer; }
            set { _ClosedAnswer = value; }
        }

        private ObservableCollection<string> _NewValues = new ObservableCollection<string>();
        public ObservableCollection<string> NewValues {
            get { return _NewValues; }
            set { _NewValues = value; }
        }

        public ObservableCollection<string> _OriginalValues = new ObservableCollection<string>();
        public ObservableCollection<string> OriginalValues {
            get { return _OriginalValues; }
            set { _OriginalValues = value; }
        }

        public override bool Execute() {
            // Check answer exists
            if (FindTargetAnswer() == null) {
                return false;
            }

            // Set Values
            this._answer.SetValues(this.NewValues);
            // update the open answer
            Project proj = ((App)Application.Current).GetProject(this.ProjectID);
            StaticUtilities.UpdateIsCoded(this.OpenAnswer, proj);
            return true;
        }

        /// <summary>
        /// Relies on _answer having been set by the constructor's lookup. The values restored are
        /// those present when the command was built, not those at the latest Execute.
        /// </summary>
        public override bool Undo() {
            this._answer.SetValues(this.OriginalValues);
            Project proj = ((App)Application.Current).GetProject(this.ProjectID);
            StaticUtilities.UpdateIsCoded(this.OpenAnswer, proj);
            return true;
        }

        public override bool Redo() {
            return Execute();
        }

        /// <summary>
        /// A cached _answer is returned directly. Otherwise the base lookup is tried; if that
        /// fails, a new answer with this question ID, the project's TargetQuestion and the open
        /// answer's keys is added to the interview. The result is cached for later calls.
        /// </summary>
        protected override Answer FindTargetAnswer() {
            var answer = this._answer;
            if (answer == null) {
                answer = base.FindTargetAnswer();
                if (answer == null) {
                    answer = new Answer();
                    answer.QuestionID = this._questionID;
                    answer.Question = ((App)Application.Current).GetProject(this.ProjectID).TargetQuestion;
                    answer.Keys = this._keys;
                    this._interview.AddAnswer(answer);
                }

                this._answer = answer;
            }
            return answer;
        }
    }
}
