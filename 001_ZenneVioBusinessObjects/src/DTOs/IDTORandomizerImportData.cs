/*
 * One imported row with organisation, user and import time, type, ward and location strings, and a
 * position given twice: double latitude and longitude and integer easting and northing.
 */
using System;

namespace ZenneVio.BusinessObjects.DTOs
{
    public interface IDTORandomizerImportData
    {
        Guid OrganisationId { get; set; }
        Guid UserId { get; set; }
        DateTime ImportedWhen { get; set; }
        string Type { get; set; }
        string Ward { get; set; }
        string Location { get; set; }
        double Latitude { get; set; }
        double Longitude { get; set; }
        int Easting { get; set; }
        int Northing { get; set; }
    }
}
