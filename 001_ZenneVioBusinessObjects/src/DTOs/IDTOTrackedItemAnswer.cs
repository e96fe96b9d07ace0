/*
 * An answer to one question of a questionnaire, with a text value and an optional value id.
 */
using System;

namespace ZenneVio.BusinessObjects.DTOs
{
    public interface IDTOTrackedItemAnswer
    {
        Guid QuestionnaireId { get; set; }
        Guid QuestionId { get; set; }
        string AnswerValue { get; set; }
        Guid? AnswerValueId { get; set; }
    }
}
