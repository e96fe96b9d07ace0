/*
 * SQLite row for one randomiser set entry, which RandomiserEntryMerger uses to save, delete and
 * reload the user's entries. The constructor copies eighteen model properties into columns.
 * ToModel passes the same eighteen values back through the model's constructor.
 */
using System;
using ZenneVio.Core.Models.Questionnaires;
using ZenneVio.Core.Services.Storage;
using SQLite;

namespace ZenneVio.Core.Models.Dpos
{
    public class DpoRandomiserSetEntry : IEntity
    {

        public DpoRandomiserSetEntry()
        {
        }

        public DpoRandomiserSetEntry(Randomiser.RandomiserSetEntry randomiserSetEntry)
        {
            this.Id = randomiserSetEntry.Id;
            this.AssignmentId = randomiserSetEntry.AssignmentId;
            this.UserFullName = randomiserSetEntry.UserFullName;
            this.OrganisationId = randomiserSetEntry.OrganisationId;
            this.QuestionnaireId = randomiserSetEntry.QuestionnaireId;
            this.Latitude = randomiserSetEntry.Latitude;
            this.Longitude = randomiserSetEntry.Longitude;
            this.Location = randomiserSetEntry.Location;
            this.Ward = randomiserSetEntry.Ward;
            this.ValidityDays = randomiserSetEntry.ValidityDays;
            this.Count = randomiserSetEntry.Count;
            this.TotalCount = randomiserSetEntry.TotalCount;
            this.Complete = randomiserSetEntry.Complete;
            // SqliteId is copied as well, so a dpo built from a stored model points at the same
            // row. RandomiserEntryMerger.CleanUpAsync deletes rows through such a dpo.
            this.SqliteId = randomiserSetEntry.SqliteId;
            this.UserId = randomiserSetEntry.UserId;
            this.StartedAt = randomiserSetEntry.StartedAt;
            this.TransectId = randomiserSetEntry.TransectId;
            this.SeenExpiredAt = randomiserSetEntry.SeenExpiredAt;
        }

        [PrimaryKey, AutoIncrement]
        public int SqliteId { get; set; }

        public Guid Id { get; set; }

        public Guid AssignmentId { get; set; }

        public string UserFullName { get; set; }

        public Guid OrganisationId { get; set; }

        public Guid QuestionnaireId { get; set; }

        /// <summary>
        /// The coordinates are non-nullable here, unlike in DpoTransect, so every row holds a
        /// latitude and a longitude value.
        /// </summary>
        public Double Latitude { get; set; }

        public Double Longitude { get; set; }

        public String Location { get; set; }

        public String Ward { get; set; }

        public Int32 ValidityDays { get; set; }

        public Int32 Count { get; set; }

        public Int32 TotalCount { get; set; }

        public Boolean Complete { get; set; }

        public Guid UserId { get; set; }

        /// <summary>
        /// StartedAt, TransectId and SeenExpiredAt are nullable and stay null until the model gives
        /// them a value.
        /// </summary>
        public DateTime? StartedAt { get; set; }

        public Guid? TransectId { get; set; }

        public DateTime? SeenExpiredAt { get; set; }

        public Randomiser.RandomiserSetEntry ToModel()
        {
            // The arguments are positional and five of them are Guids, so a reordering would still
            // compile. The order here, with UserId second and AssignmentId after OrganisationId,
            // must follow the model constructor's parameter list.
            return new Randomiser.RandomiserSetEntry(
                Id,
                UserId,
                UserFullName,
                OrganisationId,
                AssignmentId,
                QuestionnaireId,
                Latitude,
                Longitude,
                Location,
                Ward,
                ValidityDays,
                Count,
                TotalCount,
                Complete,
                SqliteId,
                StartedAt,
                TransectId,
                SeenExpiredAt
            );
        }

    }
}
