/*
 * A free-text answer. When the answer type is mandatory, a null or empty text fails validation,
 * and an optional pattern rule checks the text's format. On submit the text is sent unchanged as a
 * single row, and on reload the stored text is taken as it is. Copy keeps the text, the timing and
 * the validation state.
 */
using ZenneVio.Core.Models.TrackedItems;
using ZenneVio.Core.Validations;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ZenneVio.Core.Models.Questionnaires
{
    public sealed class TextAnswer : Answer<string>
    {
        private TextAnswer(Question question, EQuestionType questionType, DateTime? timeAnswered, bool isUpdate, string value, int sqliteId, bool isValid, List<string> errors)
            : this(question, questionType, timeAnswered, isUpdate, value, sqliteId)
        {
            IsValid = isValid;
            Errors = errors;
        }

        public TextAnswer(Question question, EQuestionType questionType, DateTime? timeAnswered = null, bool isUpdate = false, string value = null, int sqliteId = 0)
            : base(question, questionType, EAnswerType.Text, timeAnswered, isUpdate, sqliteId)
        {
            Value = value;

            // The rules are added after the initial value is set and before TimeEachAnswer, so the
            // value given here is not restamped with a new time.
            SetupValidation(question.AnswerType);

            TimeEachAnswer();
        }

        public override IAnswer Copy()
        {
            return new TextAnswer(Question, QuestionType, TimeAnswered, IsUpdate, Value, SqliteId, IsValid, Errors);
        }

        public override Task<IEnumerable<SubmitAnswer>> ToSubmitAnswersAsync(Transect transect, Guid questionnaireId, Iteration iteration)
        {
            if (Value == null)
            {
                // Only null is skipped; an empty string still counts as an answer here.
                return Task.FromResult(Enumerable.Empty<SubmitAnswer>());
            }

            // An empty string is not null, so it still sends a row with an empty value even though
            // a mandatory rule would reject it.
            return Task.FromResult<IEnumerable<SubmitAnswer>>(new List<SubmitAnswer> { CreateSubmitAnswer(transect, questionnaireId, iteration, Value) });
        }

        public override string ToString()
        {
            return Value;
        }

        private void SetupValidation(AnswerType answerType)
        {
            if (answerType.Mandatory)
            {
                Validations.Add(new IsNotNullOrEmptyRule<string> { ValidationMessage = "Answer is required." });
            }

            // A pattern rule needs both the flag and a non-empty pattern; either one alone adds
            // nothing.
            if (answerType.RequiresValidation && !string.IsNullOrEmpty(answerType.RegexValue))
            {
                Validations.Add(new IsMatchRule(answerType.RegexValue, "Answer is not in the expected format."));
            }
        }

        public override Task<bool> ParseAnswerAsync(IEnumerable<TrackedItemAnswer> values)
        {
            // Any single row is accepted without being checked against the rules, including one
            // whose text is null; zero or several rows return false.
            if (values.Count() != 1) return Task.FromResult(false);

            this.Value = values.First().AnswerValue;
            IsUpdate = true;

            return Task.FromResult(true);
        }
    }
}
