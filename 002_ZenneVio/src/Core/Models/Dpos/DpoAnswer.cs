/*
 * Stores an answer's metadata as a SQLite row and rebuilds the matching answer class from it. The
 * constructor flattens an IAnswer and keeps only its question's id. ToModel therefore needs the
 * full Question and the answer's value from the caller, who reads them from elsewhere before
 * calling it.
 */
using System;
using System.Collections.Generic;
using ZenneVio.Core.Models.Questionnaires;
using ZenneVio.Core.Services.Storage;
using SQLite;

namespace ZenneVio.Core.Models.Dpos
{
    /// <summary>
    /// One answer of an iteration; its values are kept apart as DpoAnswerValue rows.
    /// </summary>
    public class DpoAnswer : IEntity
    {
        /// <summary>
        /// sqlite-net creates rows through this parameterless constructor when it reads the table.
        /// </summary>
        public DpoAnswer()
        {
        }

        public DpoAnswer(IAnswer answer, int iterationId)
        {
            // Copying the answer's SqliteId keeps this row on the key the answer already has.
            this.SqliteId = answer.SqliteId;
            this.IterationId = iterationId;
            this.QuestionId = answer.Question.Id;
            this.QuestionType = answer.QuestionType;
            this.AnswerType = answer.AnswerType;
            this.TimeAnswered = answer.TimeAnswered;
            this.IsUpdate = answer.IsUpdate;
        }

        [PrimaryKey, AutoIncrement]
        public int SqliteId { get; set; }

        public int IterationId { get; set; }

        public Guid QuestionId { get; set; }

        public EQuestionType QuestionType { get; set; }

        public EAnswerType AnswerType { get; set; }

        public DateTime? TimeAnswered { get; set; }

        public bool IsUpdate { get; set; }

        /// <summary>
        /// Builds the answer kind that was stored, holding the value read back from its DpoAnswerValue rows.
        /// </summary>
        public IAnswer ToModel(Question question, object value)
        {
            // Each case casts value directly, so value must be exactly the listed type or null. A
            // null gives an answer with no value, while a boxed int under Number throws
            // InvalidCastException. Text and any unlisted answer type fall through to TextAnswer,
            // which needs a string.
            switch (AnswerType)
            {
                case EAnswerType.Number:
                    return new NumberAnswer(question, QuestionType, TimeAnswered, IsUpdate, (double?)value, SqliteId);
                case EAnswerType.Date:
                    return new DateAnswer(question, QuestionType, TimeAnswered, IsUpdate, (DateTime?)value, SqliteId);
                case EAnswerType.Time:
                    return new TimeAnswer(question, QuestionType, TimeAnswered, IsUpdate, (TimeSpan?)value, SqliteId);
                case EAnswerType.SingleSelection:
                    return new SingleSelectionAnswer(question, QuestionType, TimeAnswered, IsUpdate, (AnswerTypeValue)value, SqliteId);
                case EAnswerType.MultiSelection:
                    return new MultipleSelectionAnswer(question, QuestionType, TimeAnswered, IsUpdate, (IEnumerable<AnswerTypeValue>)value, SqliteId);
                case EAnswerType.Images:
                    return new ImagesAnswer(question, QuestionType, TimeAnswered, IsUpdate, (IEnumerable<byte[]>)value, SqliteId);
                default:
                    return new TextAnswer(question, QuestionType, TimeAnswered, IsUpdate, (string)value, SqliteId);
            }
        }
    }
}
