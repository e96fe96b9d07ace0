/*
 * One value of an answer type, with an alias and an enabled flag; AnswerTypeId links it to its
 * IDTOAnswerType.
 */
using System;

namespace ZenneVio.BusinessObjects.DTOs
{
    public interface IDTOAnswerTypeValue
    {
        Guid AnswerTypeValueId { get; set; }
        Guid AnswerTypeId { get; set; }
        string Value { get; set; }
        string Alias { get; set; }
        bool Enabled { get; set; }
    }
}
