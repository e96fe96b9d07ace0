/*
 * One changed answer within a tracked item update, with question and answer type ids, value and
 * input types, an optional answer type value id and the value string. SystemType is non-nullable
 * here, unlike in IDTOTrackedItemProperty.
 */
using ZenneVio.Infrastructure.Enumerations;
using System;

namespace ZenneVio.BusinessObjects.DTOs
{
    public interface IDTOUpdatedTrackedItemAnswer
    {
        Guid Id { get; set; }
        Guid QuestionId { get; set; }
        Guid AnswerTypeId { get; set; }
        QuestionnaireHtmlInputType HtmlInputType { get; set; }
        SystemType SystemType { get; set; }
        AnswerValueType ValueType { get; set; }
        Guid? AnswerTypeValueId { get; set; }
        string Value { get; set; }
    }
}
