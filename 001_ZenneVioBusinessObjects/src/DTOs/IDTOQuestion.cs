/*
 * One question with text, display order and an info URI, embedding its full IDTOAnswerType rather
 * than just its id.
 */
using System;

namespace ZenneVio.BusinessObjects.DTOs
{
    public interface IDTOQuestion
    {
        Guid QuestionId { get; set; }
        string QuestionText { get; set; }
        int DisplayOrder { get; set; }
        string InfoUri { get; set; }
        IDTOAnswerType AnswerType { get; set; }
    }
}
