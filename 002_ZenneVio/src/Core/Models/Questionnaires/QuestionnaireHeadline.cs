/*
 * Plain summary of a questionnaire: its id, a description, and an optional start and end time.
 */
using System;

namespace ZenneVio.Core.Models.Questionnaires
{
    public class QuestionnaireHeadline
    {
        public QuestionnaireHeadline() { }
        public Guid Id { get; set; }
        public string Description { get; set; }
        public DateTime? Start { get; set; }
        public DateTime? End { get; set; }
    }
}
