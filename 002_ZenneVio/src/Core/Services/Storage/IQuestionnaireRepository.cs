/*
 * Lists, loads, saves and deletes stored questionnaires. It also fetches the transect-information
 * questions for one questionnaire and user.
 */
using ZenneVio.Core.Models.Questionnaires;
using ZenneVio.Models.Questionnaires;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZenneVio.Core.Services.Storage
{
    public interface IQuestionnaireRepository
    {
        /// <summary>
        /// Leaving out userId passes null to the implementation.
        /// </summary>
        Task<List<Questionnaire>> GetQuestionnairesAsync(Guid? userId = default);

        Task<Questionnaire> GetQuestionnaireAsync(int sqliteId);

        Task DeleteQuestionnaireAsync(Questionnaire questionnaire);

        Task SaveQuestionnaireAsync(Questionnaire questionnaire);

        Task<List<Question>> GetTransectInformationQuestionsForQuestionnaireAsync(Guid questionnaireId, Guid userId);
    }
}
