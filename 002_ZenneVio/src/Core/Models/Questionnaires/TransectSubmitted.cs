/*
 * Records one submitted transect: its questionnaire, transect and user ids, local SQLite row id
 * and submission time.
 */
using System;

namespace ZenneVio.Core.Models.Questionnaires
{
    public class TransectSubmitted
    {
        public Guid QuestionnaireId { get; set; }
        public int SqliteId { get; set; }
        public DateTime SubmittedAt { get; set; }
        public Guid TransectId { get; set; }
        public Guid UserId { get; set; }
    }
}
