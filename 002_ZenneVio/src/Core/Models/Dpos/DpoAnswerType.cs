/*
 * Mirrors an AnswerType as a SQLite row and copies it back into a new AnswerType. The constructor
 * and ToModel copy the same fifteen properties, so nothing is lost on a round trip. A property
 * added to the model must also be added here, in both the constructor and ToModel, or it drops out
 * when stored.
 */
using System;
using ZenneVio.Core.Models.Questionnaires;
using ZenneVio.Core.Services.Storage;
using ZenneVio.Infrastructure.Enumerations;
using SQLite;

namespace ZenneVio.Core.Models.Dpos
{
    public class DpoAnswerType : IEntity
    {
        /// <summary>
        /// sqlite-net creates rows through this parameterless constructor when it reads the table.
        /// </summary>
        public DpoAnswerType()
        {
        }

        public DpoAnswerType(AnswerType answerType)
        {
            // SqliteId is the local row key, while Id below is a separate Guid carried over from
            // the model.
            this.SqliteId = answerType.SqliteId;
            this.Id = answerType.Id;
            this.QuestionId = answerType.QuestionId;
            this.QuestionnaireId = answerType.QuestionnaireId;
            this.UserId = answerType.UserId;
            this.HtmlInputType = answerType.HtmlInputType;
            this.ValueType = answerType.ValueType;
            this.Mandatory = answerType.Mandatory;
            this.RequiresValidation = answerType.RequiresValidation;
            this.MinValue = answerType.MinValue;
            this.MaxValue = answerType.MaxValue;
            this.RegexValue = answerType.RegexValue;
            this.MinRequiredAnswers = answerType.MinRequiredAnswers;
            this.SystemType = answerType.SystemType;
            this.DisplayForInProgress = answerType.DisplayForInProgress;
        }

        [PrimaryKey, AutoIncrement]
        public int SqliteId { get; set; }

        public Guid Id { get; set; }

        public Guid QuestionId { get; set; }

        public Guid QuestionnaireId { get; set; }

        public Guid UserId { get; set; }

        public QuestionnaireHtmlInputType HtmlInputType { get; set; }

        public AnswerValueType ValueType { get; set; }

        public bool Mandatory { get; set; }

        public bool RequiresValidation { get; set; }

        public decimal? MinValue { get; set; }

        public decimal? MaxValue { get; set; }

        public string RegexValue { get; set; }

        public int MinRequiredAnswers { get; set; }

        public SystemType? SystemType { get; set; }

        public bool DisplayForInProgress { get; set; }

        /// <summary>
        /// Returns a fresh AnswerType instead of this row, so edits to the model leave this row
        /// untouched.
        /// </summary>
        public AnswerType ToModel()
        {
            return new AnswerType
            {
                SqliteId = this.SqliteId,
                Id = this.Id,
                QuestionId = this.QuestionId,
                QuestionnaireId = this.QuestionnaireId,
                UserId = this.UserId,
                HtmlInputType = this.HtmlInputType,
                ValueType = this.ValueType,
                Mandatory = this.Mandatory,
                RequiresValidation = this.RequiresValidation,
                MinValue = this.MinValue,
                MaxValue = this.MaxValue,
                RegexValue = this.RegexValue,
                MinRequiredAnswers = this.MinRequiredAnswers,
                SystemType = this.SystemType,
                DisplayForInProgress = this.DisplayForInProgress
            };
        }
    }
}
