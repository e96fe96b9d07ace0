/*
 * A time-of-day answer holds a nullable TimeSpan and, when the answer type is mandatory, requires
 * one. The same hours-and-minutes text serves as the display string and as the submitted value,
 * and reload parses exactly that text back. Seconds and any whole days in the TimeSpan do not
 * appear in the text, so they are lost once an answer is sent and reloaded. Copy keeps the value,
 * the timing and the validation state.
 */
using ZenneVio.Core.Models.TrackedItems;
using ZenneVio.Core.Validations;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace ZenneVio.Core.Models.Questionnaires
{
    public sealed class TimeAnswer : Answer<TimeSpan?>
    {
        /// <summary>
        /// Two-digit hours, then two-digit minutes, with the colon escaped as TimeSpan custom
        /// formats require; 9 hours 5 minutes becomes "09:05", and 9 hours 5 minutes 30 seconds
        /// also becomes "09:05".
        /// </summary>
        private const string SubmitFormat = @"hh\:mm";

        private TimeAnswer(Question question, EQuestionType questionType, DateTime? timeAnswered, bool isUpdate, TimeSpan? value, int sqliteId, bool isValid, List<string> errors)
            : this(question, questionType, timeAnswered, isUpdate, value, sqliteId)
        {
            IsValid = isValid;
            Errors = errors;
        }

        public TimeAnswer(Question question, EQuestionType questionType, DateTime? timeAnswered = null, bool isUpdate = false, TimeSpan? value = null, int sqliteId = 0)
            : base(question, questionType, EAnswerType.Time, timeAnswered, isUpdate, sqliteId)
        {
            Value = value;

            if (question.AnswerType.Mandatory)
            {
                Validations.Add(new IsNotNullOrDefault<TimeSpan?>("Answer is required."));
            }

            TimeEachAnswer();
        }

        public override IAnswer Copy()
        {
            return new TimeAnswer(Question, QuestionType, TimeAnswered, IsUpdate, Value, SqliteId, IsValid, Errors);
        }

        public override Task<IEnumerable<SubmitAnswer>> ToSubmitAnswersAsync(Transect transect, Guid questionnaireId, Iteration iteration)
        {
            // An unset time gives no rows.
            if (!Value.HasValue)
            {
                return Task.FromResult(Enumerable.Empty<SubmitAnswer>());
            }

            return Task.FromResult<IEnumerable<SubmitAnswer>>(new List<SubmitAnswer>
            {
                CreateSubmitAnswer(transect, questionnaireId, iteration, ToString())
            });
        }

        public override string ToString()
        {
            if (!Value.HasValue) return null;

            // The format has only hours and minutes, so a value of 1 day 2 hours comes out as
            // "02:00".
            return Value.Value.ToString(SubmitFormat, CultureInfo.InvariantCulture);
        }

        public override Task<bool> ParseAnswerAsync(IEnumerable<TrackedItemAnswer> values)
        {
            // Zero or several stored rows are rejected, and Value and IsUpdate are left unchanged.
            if (values.Count() != 1) return Task.FromResult(false);

            // The text must match exactly; "9:05", which has no leading zero, fails, and so does
            // "09:05:00".
            if (!TimeSpan.TryParseExact(values.First().AnswerValue, SubmitFormat, CultureInfo.InvariantCulture, out TimeSpan answerValue))
            {
                return Task.FromResult(false);
            }

            // Setting Value fires the timing handler, so TimeAnswered becomes the time of this
            // reload.
            this.Value = answerValue;
            IsUpdate = true;

            return Task.FromResult(true);
        }
    }
}
