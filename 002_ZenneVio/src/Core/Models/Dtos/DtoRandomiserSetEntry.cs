/*
 * Carries one randomised assignment entry as the server sends and takes it, and converts it into
 * a RandomiserSetEntry that is not yet started, complete or stored.
 */
using ZenneVio.BusinessObjects.DTOs;
using ZenneVio.Core.Models.Randomiser;

using System;

namespace ZenneVio.Core.Models.Dtos
{
    public class DtoRandomiserSetEntry : IDTORandomizerImportDataAssignment
    {
        /// <summary>
        /// The parameters run in a different order from the property list below, with latitude and
        /// longitude before location, and Easting and Northing are left at 0.
        /// </summary>
        public DtoRandomiserSetEntry(Guid id, Guid userId, string userFullName, Guid organisationId, Guid assignmentId, Guid questionnaireId,
            double latitude, double longitude, string location, string ward, int validityDays, int count, int totalCount)
        {
            Id = id;
            UserId = userId;
            UserFullName = userFullName;
            OrganisationId = organisationId;
            AssignmentId = assignmentId;
            QuestionnaireId = questionnaireId;
            Latitude = latitude;
            Longitude = longitude;
            Location = location;
            Ward = ward;
            ValidityDays = validityDays;
            Count = count;
            TotalCount = totalCount;
        }

        public Guid Id { get; set; }
        public Guid AssignmentId { get; set; }
        public Guid UserId { get; set; }
        public Guid OrganisationId { get; set; }
        public Guid QuestionnaireId { get; set; }
        public string Location { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        /// <summary>
        /// Neither the constructor nor ToModel touches Easting or Northing, so a RandomiserSetEntry
        /// built from this object receives neither.
        /// </summary>
        public int Easting { get; set; }
        public int Northing { get; set; }
        public int ValidityDays { get; set; }
        public int Count { get; set; }
        public int TotalCount { get; set; }
        public string UserFullName { get; set; }
        public string Ward { get; set; }

        public RandomiserSetEntry ToModel()
        {
            // The arguments follow RandomiserSetEntry's constructor order, not the property order
            // here. The five trailing literals come from no property of this object, so every
            // converted entry starts with the same values for them.
            return new RandomiserSetEntry(Id, UserId, UserFullName, OrganisationId, AssignmentId, QuestionnaireId, Latitude, Longitude,
                Location, Ward, ValidityDays, Count, TotalCount, false, 0, null, null, null);
        }
    }
}
