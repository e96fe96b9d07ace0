/*
 * SQLite row recording that a transect was submitted. The constructor copies QuestionnaireId,
 * SqliteId, SubmittedAt, TransectId and UserId from the model, and ToModel copies the same five
 * back.
 */
using System;
using ZenneVio.Core.Models.Questionnaires;
using ZenneVio.Core.Services.Storage;
using SQLite;

namespace ZenneVio.Core.Models.Dpos
{
    public class DpoTransectSubmitted : IEntity
    {
        public DpoTransectSubmitted()
        {
        }
        public DpoTransectSubmitted(TransectSubmitted transectSubmitted)
        {
            this.QuestionnaireId = transectSubmitted.QuestionnaireId;
            this.SqliteId = transectSubmitted.SqliteId;
            this.SubmittedAt = transectSubmitted.SubmittedAt;
            this.TransectId = transectSubmitted.TransectId;
            this.UserId = transectSubmitted.UserId;
        }

        [PrimaryKey, AutoIncrement]
        public int SqliteId { get; set; }

        public Guid QuestionnaireId { get; set; }

        /// <summary>
        /// SubmittedAt is non-nullable, so every row carries a submission time.
        /// </summary>
        public DateTime SubmittedAt { get; set; }

        /// <summary>
        /// TransectId holds the transect's Guid Id, not its SqliteId.
        /// </summary>
        public Guid TransectId { get; set; }

        public Guid UserId { get; set; }

        public TransectSubmitted ToModel()
        {
            return new TransectSubmitted
            {
                QuestionnaireId = this.QuestionnaireId,
                SqliteId = this.SqliteId,
                SubmittedAt = this.SubmittedAt,
                TransectId = this.TransectId,
                UserId = this.UserId
            };
        }
    }
}
