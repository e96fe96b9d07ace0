/*
 * Describes a questionnaire section with its questions, an optional section group, an optional LCS
 * category id and a SectionType. Up to two condition pairs, each a question Guid and an answer
 * type value Guid, plus a ConditionType, define its condition; all of them are nullable, so a
 * section may have none.
 */
using ZenneVio.Infrastructure.Enumerations;
using System;
using System.Collections.Generic;

namespace ZenneVio.BusinessObjects.DTOs
{
    public interface IDTOSection
    {
        Guid SectionId { get; set; }
        Guid OrganisationId { get; set; }
        Guid? SectionGroupId { get; set; }
        string Name { get; set; }
        bool Enabled { get; set; }
        int DisplayOrder { get; set; }
        bool EnableImages { get; set; }
        int QuestionIterations { get; set; }
        int? LCSCategoryId { get; set; }
        SectionType SectionType { get; set; }
        Guid? ConditionalQuestion1 { get; set; }
        Guid? ConditionalAnswerTypeValue1 { get; set; }
        Guid? ConditionalQuestion2 { get; set; }
        Guid? ConditionalAnswerTypeValue2 { get; set; }
        /// <summary>
        /// Nullable here, while ISection declares ConditionType as non-nullable.
        /// </summary>
        ConditionType? ConditionType { get; set; }
        IDTOSectionGroup SectionGroup { get; set; }
        IEnumerable<IDTOQuestion> Questions { get; set; }
    }
}
