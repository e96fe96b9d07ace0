/*
 * Flat SQLite row for a GeographicArea. The constructor copies the model's four fields into
 * columns and ToModel copies them back, so a round trip keeps SqliteId, Id, Description and
 * GeographicAreaType unchanged.
 */
using System;
using ZenneVio.Core.Models.Questionnaires;
using ZenneVio.Infrastructure.Enumerations;
using ZenneVio.Core.Services.Storage;
using SQLite;

namespace ZenneVio.Core.Models.Dpos
{
    public class DpoGeographicalArea : IEntity
    {
        /// <summary>
        /// Parameterless constructor, used when the SQLite library creates instances while reading
        /// rows.
        /// </summary>
        public DpoGeographicalArea()
        {
        }

        public DpoGeographicalArea(GeographicArea geographicalArea)
        {
            SqliteId = geographicalArea.SqliteId;
            Id = geographicalArea.Id;
            Description = geographicalArea.Description;
            GeographicAreaType = geographicalArea.GeographicAreaType;
        }

        [PrimaryKey, AutoIncrement]
        public int SqliteId { get; set; }

        public Guid Id { get; set; }

        public string Description { get; set; }

        public GeographicAreaType GeographicAreaType { get; set; }

        public GeographicArea ToModel()
        {
            return new GeographicArea
            {
                SqliteId = SqliteId,
                Id = Id,
                Description = Description,
                GeographicAreaType = GeographicAreaType
            };
        }
    }
}
