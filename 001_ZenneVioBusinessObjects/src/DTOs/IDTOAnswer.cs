/*
 * Carries one stored answer, linked by Guid to a questionnaire, iteration, question, answer type,
 * chosen answer type value and user, with decimal coordinates and a string value.
 */
using System;

namespace ZenneVio.BusinessObjects.DTOs
{
    public interface IDTOAnswer
    {
        Guid QuestionnaireId { get; set; }
        Guid Iteration { get; set; }
        Guid AnswerId { get; set; }
        Guid AnswerTypeId { get; set; }
        Guid QuestionId { get; set; }
        Guid AnswerTypeValueId { get; set; }
        Guid UserId { get; set; }
        decimal Latitude { get; set; }
        decimal Longitude { get; set; }
        string Value { get; set; }
    }
}
