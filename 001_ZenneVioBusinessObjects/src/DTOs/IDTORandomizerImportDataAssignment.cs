/*
 * An import row assigned to a user for a questionnaire, with its location given both as latitude
 * and longitude and as easting and northing, a ValidityDays span, and Count and TotalCount
 * integers. UserFullName and Ward carry text alongside the Guid ids.
 */
using System;

namespace ZenneVio.BusinessObjects.DTOs
{
    public interface IDTORandomizerImportDataAssignment
    {
        Guid Id { get; set; }
        Guid AssignmentId { get; set; }
        Guid UserId { get; set; }
        Guid OrganisationId { get; set; }
        Guid QuestionnaireId { get; set; }
        string Location { get; set; }
        double Latitude { get; set; }
        double Longitude { get; set; }
        int Easting { get; set; }
        int Northing { get; set; }
        int ValidityDays { get; set; }
        int Count { get; set; }
        int TotalCount { get; set; }

        string UserFullName { get; set; }
        string Ward { get; set; }
    }
}
