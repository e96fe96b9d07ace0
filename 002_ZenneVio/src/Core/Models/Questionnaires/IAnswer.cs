/*
 * Contract for one answer to a question. It carries its question, question type and answer type,
 * validates itself and can be copied. It also converts to submission records and fills itself from
 * tracked-item values.
 */
using ZenneVio.Core.Models.TrackedItems;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZenneVio.Core.Models.Questionnaires
{
    public interface IAnswer
    {
        int SqliteId { get; set; }
        Question Question { get; }
        EQuestionType QuestionType { get; }
        EAnswerType AnswerType { get; }
        DateTime? TimeAnswered { get; }
        bool IsUpdate { get; }
        bool IsValid { get; }

        bool Validate();
        IAnswer Copy();
        /// <summary>
        /// Builds the submit records for this answer within the given transect, questionnaire and
        /// iteration; the enumerable result can hold more than one record.
        /// </summary>
        Task<IEnumerable<SubmitAnswer>> ToSubmitAnswersAsync(Transect transect, Guid questionnaireId, Iteration iteration);

        Task<bool> ParseAnswerAsync(IEnumerable<TrackedItemAnswer> values);

        string ToString();
    }
}
