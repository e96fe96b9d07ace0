/*
 * Carries one answer of a tracked item's latest iteration and converts it into a TrackedItemAnswer.
 */
using ZenneVio.BusinessObjects.DTOs;
using ZenneVio.Core.Models.TrackedItems;

using System;

namespace ZenneVio.Core.Models.Dtos
{
    public class DtoTrackedItemAnswer : IDTOTrackedItemAnswer
    {
        public Guid QuestionnaireId { get; set; }
        public Guid QuestionId { get; set; }
        public string AnswerValue { get; set; }
        public Guid? AnswerValueId { get; set; }

        public TrackedItemAnswer ToModel()
        {
            return new TrackedItemAnswer
            {
                QuestionnaireId = QuestionnaireId,
                QuestionId = QuestionId,
                AnswerValue = AnswerValue,
                AnswerValueId = AnswerValueId
            };
        }
    }
}
