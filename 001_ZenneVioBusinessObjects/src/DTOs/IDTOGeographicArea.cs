/*
 * Describes a geographic area by Guid, description and a GeographicAreaType enumeration value.
 */
using ZenneVio.Infrastructure.Enumerations;
using System;

namespace ZenneVio.BusinessObjects.DTOs
{
    public interface IDTOGeographicArea
    {
        Guid GeographicAreaId { get; set; }
        string Description { get; set; }
        GeographicAreaType GeographicAreaType { get; set; }
    }
}
