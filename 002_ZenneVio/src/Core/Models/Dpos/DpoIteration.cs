/*
 * SQLite row for one iteration of a section within a transect. It stores only ids and a flattened
 * location, so the caller must pass the Section and the answers back in to ToModel.
 */
using System;
using System.Collections.Generic;
using ZenneVio.Core.Models.Questionnaires;
using ZenneVio.Core.Services.Storage;
using SQLite;

namespace ZenneVio.Core.Models.Dpos
{
    public class DpoIteration : IEntity
    {
        public DpoIteration()
        {
        }

        /// <summary>
        /// The transect id is passed in separately because it is not read from the iteration.
        /// iteration.Section must not be null, since its Id is read here.
        /// </summary>
        public DpoIteration(Iteration iteration, Guid transectId)
        {
            this.TransectId = transectId;

            this.SqliteId = iteration.SqliteId;
            this.SectionId = iteration.Section.Id;
            this.Index = iteration.Index;

            // A null location leaves all four location columns null.
            if (iteration.Location != null)
            {
                this.Latitude = iteration.Location.Latitude;
                this.Longitude = iteration.Location.Longitude;
                this.Address = iteration.Location.Address;
                this.Ward = iteration.Location.Ward;
            }
        }

        [PrimaryKey, AutoIncrement]
        public int SqliteId { get; set; }

        public Guid TransectId { get; set; }

        public Guid SectionId { get; set; }

        public int Index { get; set; }

        public Double? Latitude { get; set; }

        public Double? Longitude { get; set; }

        public string Address { get; set; }

        public string Ward { get; set; }

        public Iteration ToModel(Section section, List<IAnswer> answers)
        {
            Iteration iteration = new Iteration(section, Index, answers, SqliteId);

            // Both coordinates are needed to rebuild a location, and a missing address or ward
            // becomes an empty string. Without both coordinates, Location.Default is used instead.
            if (this.Latitude.HasValue && this.Longitude.HasValue)
            {
                iteration.Location = new Location(this.Latitude.Value, this.Longitude.Value, this.Address ?? String.Empty, this.Ward ?? String.Empty);
            }
            else
            {
                iteration.Location = Location.Default;
            }

            return iteration;
        }
    }
}
