/*
 * A plain data holder for a geographic area, with two ids, a description and an area type, and no
 * behaviour of its own.
 */
using System;
using ZenneVio.Infrastructure.Enumerations;

namespace ZenneVio.Core.Models.Questionnaires
{
    public class GeographicArea
    {
        public int SqliteId { get; set; }
        public Guid Id { get; set; }
        public string Description { get; set; }
        public GeographicAreaType GeographicAreaType { get; set; }
    }
}
