/*
 * Business object form of an answer type. It has the same value, input, reporting, validation and
 * flag fields as IDTOAnswerType but no AnswerTypeValues collection. It gains IsDeleted through
 * ISoftDelete and, through IValidate, an IsValid flag and a Validate call that can take an
 * IAnswerTypeService to run data checks as well as object checks.
 */
using ZenneVio.BusinessObjects.DTOs;
using ZenneVio.BusinessObjects.Services;
using ZenneVio.Infrastructure.Enumerations;
using System;

namespace ZenneVio.BusinessObjects.Objects
{
    public interface IAnswerType : IValidate<IAnswerTypeService>, ISoftDelete
    {
        Guid AnswerTypeId { get; set; }
        Guid OrganisationId { get; set; }
        string Description { get; set; }
        AnswerValueType ValueType { get; set; }
        QuestionnaireHtmlInputType HtmlInputType { get; set; }
        ReportingDataType ReportingDataType { get; set; }
        SystemType? SystemType { get; set; }
        ValidationContextType? ValidationContextType { get; set; }
        bool Mandatory { get; set; }
        bool RequiresValidation { get; set; }
        decimal? MinValue { get; set; }
        decimal? MaxValue { get; set; }
        string RegexValue { get; set; }
        int MinRequiredAnswers { get; set; }
        bool Enabled { get; set; }
        bool IsClonable { get; set; }
        bool IsCrossOrganisation { get; set; }
        bool IsSystemOnly { get; set; }
        bool DisplayForInProgressOnMobile { get; set; }
    }
}
