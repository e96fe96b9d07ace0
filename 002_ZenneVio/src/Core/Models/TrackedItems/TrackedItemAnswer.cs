using System;

namespace ZenneVio.Core.Models.TrackedItems
{
    /// <summary>
    /// One value given earlier to a question of a tracked item's questionnaire.
    /// </summary>
    public class TrackedItemAnswer
    {
        public Guid QuestionnaireId { get; set; }
        public Guid QuestionId { get; set; }
        public string AnswerValue { get; set; }
        public Guid? AnswerValueId { get; set; }
    }
}
