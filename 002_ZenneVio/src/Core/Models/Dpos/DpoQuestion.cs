/*
 * Flat SQLite row for a Question. The constructor copies nine model fields, including the local
 * SqliteId, and ToModel copies the same nine back. A field added to one side must also be added to
 * the other to survive a round trip.
 */
using System;
using ZenneVio.Core.Models.Questionnaires;
using ZenneVio.Core.Services.Storage;
using SQLite;

namespace ZenneVio.Core.Models.Dpos
{
    public class DpoQuestion : IEntity
    {
        public DpoQuestion()
        {
        }

        public DpoQuestion(Question question)
        {
            SqliteId = question.SqliteId;
            Id = question.Id;
            QuestionnaireId = question.QuestionnaireId;
            SectionId = question.SectionId;
            Text = question.Text;
            DisplayOrder = question.DisplayOrder;
            UserId = question.UserId;
            InfoUri = question.InfoUri;
            LocalInfoUri = question.LocalInfoUri;
        }

        [PrimaryKey, AutoIncrement]
        public int SqliteId { get; set; }

        /// <summary>
        /// Id is the model's Guid identity, separate from SqliteId, which is the local
        /// auto-increment primary key.
        /// </summary>
        public Guid Id { get; set; }

        public Guid QuestionnaireId { get; set; }

        public Guid SectionId { get; set; }

        public string Text { get; set; }

        public int DisplayOrder { get; set; }

        public Guid UserId { get; set; }

        public string InfoUri { get; set; }

        public string LocalInfoUri { get; set; }

        public Question ToModel()
        {
            return new Question
            {
                SqliteId = this.SqliteId,
                Id = this.Id,
                QuestionnaireId = this.QuestionnaireId,
                SectionId = this.SectionId,
                Text = this.Text,
                DisplayOrder = this.DisplayOrder,
                UserId = this.UserId,
                InfoUri = this.InfoUri,
                LocalInfoUri = this.LocalInfoUri
            };
        }
    }
}
