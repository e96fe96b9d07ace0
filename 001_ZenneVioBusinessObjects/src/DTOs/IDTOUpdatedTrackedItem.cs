/*
 * Groups changed answers for one tracked item with its questionnaire, iteration and item Guids and
 * decimal coordinates; these fields match the parameters of
 * IAnswerService.ProcessUpdatedTrackedItemAnswers.
 */
using System;
using System.Collections.Generic;

namespace ZenneVio.BusinessObjects.DTOs
{
    public interface IDTOUpdatedTrackedItem
    {
        Guid QuestionnaireId { get; set; }
        Guid Iteration { get; set; }
        Guid TrackedItemId { get; set; }
        IEnumerable<IDTOUpdatedTrackedItemAnswer> Answers { get; set; }
        decimal Latitude { get; set; }
        decimal Longitude { get; set; }
    }
}
