using System;

namespace ZenneVio.Core.Models.Questionnaires
{
    /// <summary>
    /// One answer row as it is sent to the server; an answer gives one row per value it holds.
    /// </summary>
    public class SubmitAnswer
    {
        public Guid QuestionnaireId { get; set; }
        public Guid TransectId { get; set; }
        public Guid? TrackedItemId { get; set; }
        public Guid QuestionId { get; set; }
        public Guid AnswerTypeId { get; set; }
        public Guid? AnswerTypeValueId { get; set; }
        public int AnswerIteration { get; set; }
        public string Value { get; set; }
        public decimal Latitude { get; set; }
        public decimal Longitude { get; set; }
        public DateTime TimeAnswered { get; set; }
    }
}
