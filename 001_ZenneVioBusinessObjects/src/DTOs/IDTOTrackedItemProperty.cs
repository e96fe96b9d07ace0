/*
 * One property of a tracked item as a Key and Value pair, tied to a question and answer type, with
 * its SystemType, value type and HTML input type, plus a list of IDTOTrackedItemPropertyValue
 * entries.
 */
using ZenneVio.Infrastructure.Enumerations;
using System;
using System.Collections.Generic;

namespace ZenneVio.BusinessObjects.DTOs
{
    public interface IDTOTrackedItemProperty
    {
        Guid Id { get; set; }
        Guid QuestionId { get; set; }
        Guid AnswerTypeId { get; set; }
        string Key { get; set; }
        string Value { get; set; }
        SystemType? SystemType { get; set; }
        AnswerValueType ValueType { get; set; }
        QuestionnaireHtmlInputType HtmlInputType { get; set; }
        IEnumerable<IDTOTrackedItemPropertyValue> Values { get; set; }
    }
}
