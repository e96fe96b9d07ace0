/*
 * The base of every answer kind: a validatable value tied to its question, with the time it was
 * last answered and whether it updates a tracked item's earlier answer.
 */
using ZenneVio.Core.Models.TrackedItems;
using ZenneVio.Validations;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZenneVio.Core.Models.Questionnaires
{
    public abstract class Answer<T> : ValidatableObject<T>, IAnswer
    {
        private DateTime? _timeAnswered;
        private bool _isUpdate;

        protected Answer(Question question, EQuestionType questionType, EAnswerType answerType, DateTime? timeAnswered, bool isUpdate, int sqliteId)
        {
            Question = question;
            QuestionType = questionType;
            AnswerType = answerType;
            TimeAnswered = timeAnswered;
            IsUpdate = isUpdate;
            SqliteId = sqliteId;
        }

        public int SqliteId { get; set; }
        public Question Question { get; }
        public EQuestionType QuestionType { get; }
        public EAnswerType AnswerType { get; }
        public DateTime? TimeAnswered { get => _timeAnswered; protected set => SetProperty(ref _timeAnswered, value); }
        public bool IsUpdate { get => _isUpdate; protected set => SetProperty(ref _isUpdate, value); }

        /// <summary>
        /// From now on, each change of Value stamps the time it was answered (none once it is cleared),
        /// so a value given at construction keeps the time it was given with.
        /// </summary>
        protected void TimeEachAnswer()
        {
            PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == nameof(Value))
                {
                    TimeAnswered = Value == null ? null : (DateTime?)DateTime.UtcNow;
                }
            };
        }

        public abstract IAnswer Copy();

        public abstract Task<IEnumerable<SubmitAnswer>> ToSubmitAnswersAsync(Transect transect, Guid questionnaireId, Iteration iteration);

        public abstract Task<bool> ParseAnswerAsync(IEnumerable<TrackedItemAnswer> values);

        public abstract override string ToString();

        protected SubmitAnswer CreateSubmitAnswer(Transect transect, Guid questionnaireId, Iteration iteration, string value, Guid? answerTypeValueId = null)
        {
            return new SubmitAnswer
            {
                AnswerIteration = iteration.Index,
                AnswerTypeId = Question.AnswerType.Id,
                AnswerTypeValueId = answerTypeValueId,
                Latitude = (decimal)iteration.Location.Latitude,
                Longitude = (decimal)iteration.Location.Longitude,
                QuestionId = Question.Id,
                Value = value,
                TimeAnswered = TimeAnswered.Value,
                TransectId = transect.Id,
                TrackedItemId = transect.TrackedItemId,
                QuestionnaireId = questionnaireId
            };
        }
    }
}
