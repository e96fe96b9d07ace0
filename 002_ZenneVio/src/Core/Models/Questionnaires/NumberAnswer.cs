/*
 * Holds an optional numeric answer, keeping TimeAnswered in step with Value through a
 * PropertyChanged handler. It adds required, minimum and maximum rules from the question's
 * AnswerType. ParseAnswerAsync loads the value from exactly one stored answer, and
 * ToSubmitAnswersAsync produces at most one SubmitAnswer.
 */
using ZenneVio.Core.Models.TrackedItems;
using ZenneVio.Core.Validations;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ZenneVio.Core.Models.Questionnaires
{
    public sealed class NumberAnswer : Answer<double?>
    {
        /// <summary>
        /// Used only by Copy, so the duplicate keeps IsValid and Errors.
        /// </summary>
        private NumberAnswer(Question question, EQuestionType questionType, DateTime? timeAnswered, bool isUpdate, double? value, int sqliteId, bool isValid, List<string> errors)
            : this(question, questionType, timeAnswered, isUpdate, value, sqliteId)
        {
            IsValid = isValid;
            Errors = errors;
        }

        public NumberAnswer(Question question, EQuestionType questionType, DateTime? timeAnswered = null, bool isUpdate = false, double? value = null, int sqliteId = 0)
            : base(question, questionType, EAnswerType.Number, timeAnswered, isUpdate, sqliteId)
        {
            // Assigned before the handler below is subscribed, so a value passed in keeps the
            // given timeAnswered instead of being restamped.
            Value = value;

            SetupValidation(question.AnswerType);

            this.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == nameof(Value))
                {
                    // Any later non-null value restamps the time with UtcNow and null clears it,
                    // so an edit after loading replaces the stored time.
                    TimeAnswered = Value == null ? null : (DateTime?)DateTime.UtcNow;
                }
            };
        }

        public override IAnswer Copy()
        {
            return new NumberAnswer(Question, QuestionType, TimeAnswered, IsUpdate, Value, SqliteId, IsValid, Errors);
        }

        public override Task<IEnumerable<SubmitAnswer>> ToSubmitAnswersAsync(Transect transect, Guid questionnaireId, Iteration iteration)
        {
            // Without a value there is nothing to submit. Otherwise one record is made, holding
            // the number as text and no AnswerTypeValueId, and iteration.Location and TimeAnswered
            // must be set.
            if (!Value.HasValue)
            {
                return Task.FromResult(Enumerable.Empty<SubmitAnswer>());
            }

            return Task.FromResult<IEnumerable<SubmitAnswer>>
                (new List<SubmitAnswer>
                {
                    new SubmitAnswer
                    {
                        AnswerIteration = iteration.Index,
                        AnswerTypeId = Question.AnswerType.Id,
                        AnswerTypeValueId = null,
                        Latitude = (decimal)iteration.Location.Latitude,
                        Longitude = (decimal)iteration.Location.Longitude,
                        QuestionId = Question.Id,
                        Value = Value.Value.ToString(),
                        TimeAnswered = TimeAnswered.Value,
                        TransectId = transect.Id,
                        TrackedItemId = transect.TrackedItemId,
                        QuestionnaireId = questionnaireId
                    }
                });
        }

        public override string ToString()
        {
            if (!Value.HasValue) return null;

            return Value.Value.ToString();
        }

        private void SetupValidation(AnswerType answerType)
        {
            if (answerType.Mandatory)
            {
                Validations.Add(new IsNotNullOrDefault<double?>("Answer is required."));
            }

            if (answerType.MinValue.HasValue)
            {
                // The limits are cast to double for the rules. MinValue 0 and MaxValue 100 add two
                // rules whose messages end in 0 and 100, and a null limit adds no rule.
                Validations.Add(new IsGreaterOrEqualRule((double)answerType.MinValue.Value, $"Answer must be greater or equal to {answerType.MinValue.Value}"));
            }

            if (answerType.MaxValue.HasValue)
            {
                Validations.Add(new IsLessOrEqualRule((double)answerType.MaxValue.Value, $"Answer must be less or equal to {answerType.MaxValue.Value}"));
            }
        }

        public override Task<bool> ParseAnswerAsync(IEnumerable<TrackedItemAnswer> values)
        {
            // Exactly one stored value is accepted; zero or several return false and leave Value
            // unchanged.
            if (values.Count() != 1) return Task.FromResult(false);

            // double.TryParse without a format provider uses the current culture, so "12.5" parses
            // only where a point is the decimal separator. On success it assigns 12.5, which
            // restamps TimeAnswered, and sets IsUpdate.
            if (!double.TryParse(values.First().AnswerValue, out double answerValue))
            {
                return Task.FromResult(false);
            }

            this.Value = answerValue;
            IsUpdate = true;

            return Task.FromResult(true);
        }
    }
}
