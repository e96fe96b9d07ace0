/*
 * Stores one selectable value of an answer type as a SQLite row and copies the same eight
 * properties in both directions. SqliteId is the local key, and Id, AnswerTypeId, QuestionId,
 * QuestionnaireId and UserId are Guids kept beside it.
 */
using System;
using ZenneVio.Core.Models.Questionnaires;
using ZenneVio.Core.Services.Storage;
using SQLite;

namespace ZenneVio.Core.Models.Dpos
{
    public class DpoAnswerTypeValue : IEntity
    {
        /// <summary>
        /// sqlite-net creates rows through this parameterless constructor when it reads the table.
        /// </summary>
        public DpoAnswerTypeValue()
        {
        }

        public DpoAnswerTypeValue(AnswerTypeValue answerTypeValue)
        {
            this.SqliteId = answerTypeValue.SqliteId;
            this.Id = answerTypeValue.Id;
            this.AnswerTypeId = answerTypeValue.AnswerTypeId;
            this.QuestionId = answerTypeValue.QuestionId;
            this.QuestionnaireId = answerTypeValue.QuestionnaireId;
            this.UserId = answerTypeValue.UserId;
            this.Value = answerTypeValue.Value;
            this.Alias = answerTypeValue.Alias;
        }

        [PrimaryKey, AutoIncrement]
        public int SqliteId { get; set; }

        public Guid Id { get; set; }

        public Guid AnswerTypeId { get; set; }

        public Guid QuestionId { get; set; }

        public Guid QuestionnaireId { get; set; }

        public Guid UserId { get; set; }

        public string Value { get; set; }

        public string Alias { get; set; }

        /// <summary>
        /// Returns a fresh AnswerTypeValue with the same eight values; Value and Alias come back as
        /// stored, null included.
        /// </summary>
        public AnswerTypeValue ToModel()
        {
            return new AnswerTypeValue
            {
                SqliteId = this.SqliteId,
                Id = this.Id,
                AnswerTypeId = this.AnswerTypeId,
                QuestionId = this.QuestionId,
                QuestionnaireId = this.QuestionnaireId,
                UserId = this.UserId,
                Value = this.Value,
                Alias = this.Alias
            };
        }
    }
}
