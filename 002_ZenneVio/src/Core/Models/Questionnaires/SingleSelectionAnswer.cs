/*
 * A single choice answer holds one of the question's allowed values, or null. It sends one row
 * carrying the value's text and its id, and shows the value's alias. On reload it finds the
 * allowed value whose id matches the stored id. The in-progress transect collects answers of this
 * kind from the iterations to decide which conditional sections are shown, so changing Value can
 * change what the survey displays.
 */
using ZenneVio.Core.Models.TrackedItems;
using ZenneVio.Core.Validations;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ZenneVio.Core.Models.Questionnaires
{
    public sealed class SingleSelectionAnswer : Answer<AnswerTypeValue>
    {
        private SingleSelectionAnswer(Question question, EQuestionType questionType, DateTime? timeAnswered, bool isUpdate, AnswerTypeValue value, int sqliteId, bool isValid, List<string> errors)
            : this(question, questionType, timeAnswered, isUpdate, value, sqliteId)
        {
            IsValid = isValid;
            Errors = errors;
        }

        public SingleSelectionAnswer(Question question, EQuestionType questionType, DateTime? timeAnswered = null, bool isUpdate = false, AnswerTypeValue value = null, int sqliteId = 0)
            : base(question, questionType, EAnswerType.SingleSelection, timeAnswered, isUpdate, sqliteId)
        {
            Value = value;

            if (question.AnswerType.Mandatory)
            {
                Validations.Add(new IsNotNullOrDefault<AnswerTypeValue>("Answer is required."));
            }

            TimeEachAnswer();
        }

        public override IAnswer Copy()
        {
            return new SingleSelectionAnswer(Question, QuestionType, TimeAnswered, IsUpdate, Value, SqliteId, IsValid, Errors);
        }

        public override Task<IEnumerable<SubmitAnswer>> ToSubmitAnswersAsync(Transect transect, Guid questionnaireId, Iteration iteration)
        {
            if (Value == null)
            {
                return Task.FromResult(Enumerable.Empty<SubmitAnswer>());
            }

            return Task.FromResult<IEnumerable<SubmitAnswer>>(new List<SubmitAnswer>
            {
                CreateSubmitAnswer(transect, questionnaireId, iteration, Value.Value, Value.Id)
            });
        }

        public override string ToString()
        {
            return Value?.Alias;
        }

        public override Task<bool> ParseAnswerAsync(IEnumerable<TrackedItemAnswer> values)
        {
            // Exactly one stored row is needed; otherwise Value and IsUpdate are left as they
            // were.
            if (values.Count() != 1) return Task.FromResult(false);

            var answerValueId = values.First().AnswerValueId;
            // Only the id is matched; the stored text is ignored. A null anywhere along the chain,
            // or a stored id that is null, finds no match.
            var matchingValue = Question?.AnswerType?.AnswerTypeValues?.FirstOrDefault(atv => atv.Id == answerValueId);

            if (matchingValue == null) return Task.FromResult(false);

            // The instance held is the one from the question's own list, not a new object built
            // from the stored row.
            this.Value = matchingValue;
            IsUpdate = true;

            return Task.FromResult(true);
        }
    }
}
