/*
 * Holds one set of answers to a section's questions, identified by the section and an index, with
 * an optional location. Validate runs every answer's own rules, while
 * UpdateIsValidBasedOnCurrentValidity only combines the validity each answer already holds. Both
 * store the combined result in IsValid and return it. Copy builds a new iteration with copied
 * answers.
 */
using ZenneVio.ViewModels.Base;
using System.Collections.Generic;
using System.Linq;

namespace ZenneVio.Core.Models.Questionnaires
{
    public class Iteration : ExtendedBindableObject
    {
        private Location _location;
        private bool _isValid;

        public Iteration(Section section, int index, List<IAnswer> answers, int sqliteId = 0, Location location = null)
        {
            // Starts valid. IsValid changes only when a caller sets it or one of the two validity
            // methods runs.
            IsValid = true;
            SqliteId = sqliteId;
            Section = section;
            Index = index;
            Answers = answers;
            Location = location;
        }

        public int SqliteId { get; set; }
        public Section Section { get; private set; }
        public int Index { get; private set; }
        public List<IAnswer> Answers { get; private set; }
        public string RecordTitle
        {
            get
            {
                // The answer to the question with DisplayOrder 1 supplies the title, but only when
                // it is a single-line text answer with a non-null Value. For example, a first
                // question answered "Pond 3" gives "Pond 3", while a number answer in that place
                // gives an empty string.
                var recordTitleAnswer = Answers?.FirstOrDefault(a => a.Question.DisplayOrder == 1);

                if (recordTitleAnswer == null) return string.Empty;

                if (recordTitleAnswer.QuestionType == EQuestionType.SingleLineTextBox)
                {
                    var titleTextAnswer = (TextAnswer)recordTitleAnswer;

                    if (titleTextAnswer.Value != null)
                    {
                        return titleTextAnswer.Value;
                    }
                }
                return string.Empty;
            }

        }

        public Location Location { get { return _location; } set { SetProperty(ref _location, value); } }
        public bool IsValid { get { return _isValid; } set { SetProperty(ref _isValid, value); } }

        public bool Validate()
        {
            var isValid = true;

            // &= evaluates its right side every time, so every answer is validated, and gets its
            // errors, even after an earlier one has failed. Answers must be non-null here, unlike
            // in RecordTitle.
            foreach (var ans in Answers)
            {
                isValid &= ans.Validate();
            }
            return IsValid = isValid;
        }
         
        public bool UpdateIsValidBasedOnCurrentValidity()
        {
            var isValid = true;

            foreach (var ans in Answers)
            {
                isValid &= ans.IsValid;
            }
            return IsValid = isValid;
        }

        public Iteration Copy()
        {
            // Section and Location are passed on as the same references; only the answers are
            // copied, each through its own Copy.
            return new Iteration(this.Section, this.Index, this.Answers.Select(a => a.Copy()).ToList(), this.SqliteId, this.Location); ;
        }
    }
}
