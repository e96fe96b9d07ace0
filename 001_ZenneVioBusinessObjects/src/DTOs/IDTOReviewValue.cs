/*
 * One answer cell for review: its iteration, the header Guid it falls under, answer time, value,
 * user email and an IsImage flag.
 */
using System;

namespace ZenneVio.BusinessObjects.DTOs
{
    public interface IDTOReviewValue
    {
        Guid AnswerIteration { get; set; }
        Guid HeaderIdentifier { get; set; }
        DateTime AnsweredAt { get; set; }
        string AnswerValue { get; set; }
        string UserEmail { get; set; }
        bool IsImage { get; set; }
    }
}
