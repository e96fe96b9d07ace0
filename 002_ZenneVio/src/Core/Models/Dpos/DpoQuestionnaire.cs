/*
 * Flat SQLite row for a Questionnaire. The constructor copies ten fields and ToModel copies the
 * same ten back. Start and End are nullable, so a questionnaire without dates round-trips with
 * both left null.
 */
using System;
using ZenneVio.Core.Services.Storage;
using ZenneVio.Infrastructure.Enumerations;
using ZenneVio.Models.Questionnaires;
using SQLite;


namespace ZenneVio.Core.Models.Dpos
{
    public class DpoQuestionnaire : IEntity
    {

        public DpoQuestionnaire()
        {
        }

        public DpoQuestionnaire(Questionnaire questionnaire)
        {
            this.SqliteId = questionnaire.SqliteId;
            this.Id = questionnaire.Id;
            this.Description = questionnaire.Description;
            this.Start = questionnaire.Start;
            this.End = questionnaire.End;
            this.UsageNotes = questionnaire.UsageNotes;
            // Downloaded is carried across as it is; this class never sets or changes it on its
            // own.
            this.Downloaded = questionnaire.Downloaded;
            this.MinimumMobileAppVersion = questionnaire.MinimumMobileAppVersion;
            this.Type = questionnaire.Type;
            this.UserId = questionnaire.UserId;
        }

        /// <summary>
        /// SqliteId is the auto-increment primary key copied from the model, distinct from the Guid
        /// Id.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int SqliteId { get; set; }

        public Guid Id { get; set; }

        public string Description { get; set; }

        public DateTime? Start { get; set; }

        public DateTime? End { get; set; }

        public string UsageNotes { get; set; }

        public bool Downloaded { get; set; }

        public MobileAppVersion MinimumMobileAppVersion { get; set; }

        public QuestionnaireType Type { get; set; }

        public Guid UserId { get; set; }

        public Questionnaire ToModel()
        {
            return new Questionnaire
            {
                SqliteId = this.SqliteId,
                Id = this.Id,
                Description = this.Description,
                Start = this.Start,
                End = this.End,
                UsageNotes = this.UsageNotes,
                Downloaded = this.Downloaded,
                MinimumMobileAppVersion = this.MinimumMobileAppVersion,
                Type = this.Type,
                UserId = this.UserId
            };
        }
    }
}
