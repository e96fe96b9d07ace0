/*
 * SQLite row for a Transect, holding thirteen model fields plus the optional location flattened
 * into four columns. The constructor copies the model in and ToModel rebuilds it. On the way back,
 * a null DefaultAddress, address or ward becomes an empty string, and the location is rebuilt only
 * from a complete pair of coordinates.
 */
using System;
using ZenneVio.Core.Models.Questionnaires;
using ZenneVio.Core.Services.Storage;
using ZenneVio.Infrastructure.Enumerations;
using SQLite;

namespace ZenneVio.Core.Models.Dpos
{
    public class DpoTransect : IEntity
    {
        public DpoTransect()
        {

        }

        public DpoTransect(Transect transect)
        {
            this.SqliteId = transect.SqliteId;
            this.Id = transect.Id;
            this.TrackedItemId = transect.TrackedItemId;
            this.QuestionnaireId = transect.QuestionnaireId;
            // The questionnaire is referenced twice, by its Guid Id and by its local SqliteId, and
            // both are copied and restored unchanged.
            this.QuestionnaireSqliteId = transect.QuestionnaireSqliteId;
            this.QuestionnaireDescription = transect.QuestionnaireDescription;
            this.Complete = transect.Complete;
            // Nullable link to a randomiser set entry's Guid, which is null when the transect is
            // not tied to an entry.
            this.RandomiserSetEntryId = transect.RandomiserSetEntryId;
            this.DefaultAddress = transect.DefaultAddress;
            this.Created = transect.Created;
            this.UserId = transect.UserId;
            this.IsUpdate = transect.IsUpdate;
            this.QuestionnaireType = transect.QuestionnaireType;

            // A null location leaves all four location columns null.
            if (transect.Location != null)
            {
                this.Latitude = transect.Location.Latitude;
                this.Longitude = transect.Location.Longitude;
                this.Address = transect.Location.Address;
                this.Ward = transect.Location.Ward;
            }
        }

        [PrimaryKey, AutoIncrement]
        public int SqliteId { get; set; }

        public Guid Id { get; set; }

        public Guid? TrackedItemId { get; set; }

        public Guid QuestionnaireId { get; set; }

        public int QuestionnaireSqliteId { get; set; }

        public string QuestionnaireDescription { get; set; }

        public bool Complete { get; set; }

        public Guid? RandomiserSetEntryId { get; set; }

        public string DefaultAddress { get; set; }

        /// <summary>
        /// Created is a non-nullable DateTime, so it is always stored; a model that never set it
        /// stores DateTime's default value.
        /// </summary>
        public DateTime Created { get; set; }

        public Guid UserId { get; set; }

        public Double? Latitude { get; set; }

        public Double? Longitude { get; set; }

        public string Address { get; set; }

        public string Ward { get; set; }

        public bool IsUpdate { get; set; }

        public QuestionnaireType QuestionnaireType { get; set; }

        public Transect ToModel()
        {
            // A null DefaultAddress comes back as an empty string, so a model read through here
            // never has null in that field.
            var transect = new Transect
            {
                SqliteId = this.SqliteId,
                Id = this.Id,
                TrackedItemId = this.TrackedItemId,
                QuestionnaireId = this.QuestionnaireId,
                QuestionnaireSqliteId = this.QuestionnaireSqliteId,
                QuestionnaireDescription = this.QuestionnaireDescription,
                Complete = this.Complete,
                RandomiserSetEntryId = this.RandomiserSetEntryId,
                DefaultAddress = this.DefaultAddress ?? string.Empty,
                Created = this.Created,
                UserId = this.UserId,
                IsUpdate = this.IsUpdate,
                QuestionnaireType = this.QuestionnaireType
            };

            // Only a complete pair of coordinates rebuilds Location, with a null address or ward
            // becoming an empty string. Unlike DpoIteration.ToModel, no fallback is assigned
            // otherwise, so Location keeps the value the Transect starts with.
            if (this.Latitude.HasValue && this.Longitude.HasValue)
            {
                transect.Location = new Location(this.Latitude.Value, this.Longitude.Value, this.Address ?? string.Empty, this.Ward ?? string.Empty);
            }

            return transect;
        }

    }
}
