/*
 * Business object form of a section, with soft delete and IValidate against an ISectionService.
 * Unlike IDTOSection, it has no questions or group object, declares ConditionType as non-nullable,
 * and names its condition answers ConditionalAnswer1 and ConditionalAnswer2 where the DTO uses
 * ConditionalAnswerTypeValue.
 */
using ZenneVio.BusinessObjects.Services;
using ZenneVio.Infrastructure.Enumerations;
using System;

namespace ZenneVio.BusinessObjects.Objects
{
    public interface ISection : IValidate<ISectionService>, ISoftDelete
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
        ConditionType ConditionType { get; set; }
        Guid? ConditionalQuestion1 { get; set; }
        Guid? ConditionalQuestion2 { get; set; }
        Guid? ConditionalAnswer1 { get; set; }
        Guid? ConditionalAnswer2 { get; set; }
    }
}
