/*
 * Combines editing, activity logging and security-info setting for questionnaires with listings,
 * cloning, organisation-scoped deletion, section updates and processing of submitted transect
 * answers.
 */
using ZenneVio.BusinessObjects.DTOs;
using ZenneVio.Infrastructure.Interfaces;
using System;
using System.Threading.Tasks;

namespace ZenneVio.BusinessObjects.Services
{
    public interface IQuestionnaireService : ILogUserActivity, IEditService<IDTOQuestionnaire>, ISetSecurityInfo
    {
        Task<IServiceResponse<Object>> GetAll();
        Task<IServiceResponse<Object>> Clone(Guid questionnaireId);
        /// <summary>
        /// Unlike the other members, this returns the questionnaire DTO directly rather than
        /// wrapped in an IServiceResponse.
        /// </summary>
        Task<IDTOQuestionnaire> GetQuestionnaire(Guid questionnaireId);
        Task<IServiceResponse<Object>> HydrateQuestionnaireBuildViewModel(Guid questionnaireId);
        Task<IServiceResponse<Object>> GetOrganisationQuestionnaires();
        Task<IServiceResponse<Object>> GetOrganisationQuestionnairesForList();

        Task<IServiceResponse<Object>> GetOrganisationQuestionnaireFull(Guid questionnaireId);
        Task<IServiceResponse<Object>> GetQuestionnaireHeadlines();

        Task<IServiceResponse<Object>> ProcessQuestionnaireAnswers(IDTOSubmitTransect transectAnswers);

        Task<IServiceResponse<Object>> Delete(Guid organisationId, Guid questionnaireId);
        /// <summary>
        /// Sections are passed as an array of strings, not as typed section objects.
        /// </summary>
        Task<IServiceResponse<Object>> UpdateQuestionnaireSections(Guid questionnaireId, string[] questionnaireSections);
    }
}
