/*
 * Holds one randomised assignment record as settable properties that the constructor fills in a
 * single pass. Equality and hashing look at only three of those fields, so entries that differ in
 * location, timing or completion can still match.
 */
using System;

namespace ZenneVio.Core.Models.Randomiser
{
    public class RandomiserSetEntry : IEquatable<RandomiserSetEntry>
    {
        public RandomiserSetEntry(
            Guid id,
            Guid userId,
            string userFullName,
            Guid organisationId,
            Guid assignmentId,
            Guid questionnaireId,
            double latitude,
            double longitude,
            string location,
            string ward,
            int validityDays,
            int count,
            int totalCount,
            bool complete,
            int sqliteId,
            DateTime? startedAt,
            Guid? transectId,
            DateTime? seenExpiredAt)
        {
            Id = id;
            AssignmentId = assignmentId;
            UserFullName = userFullName;
            OrganisationId = organisationId;
            QuestionnaireId = questionnaireId;
            Latitude = latitude;
            Longitude = longitude;
            Location = location;
            Ward = ward;
            ValidityDays = validityDays;
            Count = count;
            TotalCount = totalCount;
            Complete = complete;
            SqliteId = sqliteId;
            UserId = userId;
            StartedAt = startedAt;
            TransectId = transectId;
            SeenExpiredAt = seenExpiredAt;
        }


        public Guid Id { get; set; }

        public Guid AssignmentId { get; set; }

        public string UserFullName { get; set; }

        public Guid OrganisationId { get; set; }

        public Guid QuestionnaireId { get; set; }

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public string Location { get; set; }

        public string Ward { get; set; }

        public int ValidityDays { get; set; }

        public int Count { get; set; }

        public int TotalCount { get; set; }

        public bool Complete { get; set; }

        public int SqliteId { get; set; }

        public Guid UserId { get; set; }

        public DateTime? StartedAt { get; set; }

        public Guid? TransectId { get; set; }

        public DateTime? SeenExpiredAt { get; set; }


        /// <summary>
        /// The as cast turns null or an object of any other type into null, which the typed
        /// overload rejects, so mixed-type comparisons return false instead of throwing.
        /// </summary>
        public override bool Equals(object obj)
        {
            return Equals(obj as RandomiserSetEntry);
        }

        /// <summary>
        /// For example, two entries that share Id and AssignmentId but have Count 3 and 4 are
        /// unequal, while entries that differ only in Complete or StartedAt are equal.
        /// </summary>
        public bool Equals(RandomiserSetEntry other)
        {
            return other != null &&
                   Id == other.Id &&
                   AssignmentId == other.AssignmentId &&
                   Count == other.Count;
        }

        /// <summary>
        /// Hashes the same three fields as a value tuple, so equal entries get equal hashes.
        /// Because those properties are settable, changing one while the entry sits in a hash set
        /// or dictionary key leaves it under its old hash.
        /// </summary>
        public override int GetHashCode()
        {
            return (Id, AssignmentId, Count).GetHashCode();
        }
    }
}
