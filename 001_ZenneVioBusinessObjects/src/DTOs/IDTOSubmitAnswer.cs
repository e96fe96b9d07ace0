/*
 * One answer for upload, with question, answer type and optional chosen value ids, a transect Guid
 * and integer answer iteration, coordinates, answer time, an optional tracked item id and a
 * Randomized flag.
 */
using System;

namespace ZenneVio.BusinessObjects.DTOs
{
    public interface IDTOSubmitAnswer
    {
        Guid QuestionnaireId { get; set; }
        Guid QuestionId { get; set; }
        Guid AnswerTypeId { get; set; }
        Guid? AnswerTypeValueId { get; set; }
        Guid TransectIteration { get; set; }
        int AnswerIteration { get; set; }
        string Value { get; set; }
        decimal Longitude { get; set; }
        decimal Latitude { get; set; }
        DateTime AnswerDateTime { get; set; }
        Guid? TrackedItemId { get; set; }
        bool Randomized { get; set; }
    }
}
