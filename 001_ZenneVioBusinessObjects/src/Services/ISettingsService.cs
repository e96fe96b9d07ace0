/*
 * Gathers settings operations: geographic areas for a coordinate, submitted answers for data
 * review, questionnaire assignment to child organisations, key-value settings lookups, role menus
 * per organisation model type, and branding blob metadata.
 */
using ZenneVio.BusinessObjects.DTOs;
using ZenneVio.Infrastructure.Enumerations;
using ZenneVio.Infrastructure.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZenneVio.BusinessObjects.Services
{
    public interface ISettingsService : ILogUserActivity
    {
        Task<IServiceResponse<Object>> GetGeographicAreas(decimal latitude, decimal longitude);

        Task<IServiceResponse<Object>> ProcessDataReviews(IEnumerable<IDTOSubmitAnswer> answersForUpload);

        Task<IServiceResponse<Object>> GetOrganisationsAndQuestionnairesForAssignment();

        /// <summary>
        /// One method covers both directions of the assignment change, selected by the add flag.
        /// </summary>
        Task<IServiceResponse<Object>> AssignQuestionnaireToOrganisation(Guid childOrganisationId, Guid questionnaireId, bool add);

        Task<string> GetFieldValueFromKey(string key);

        Task<IServiceResponse<Object>> SetRoleModelMenu(OrganisationModelType modelType, string roleName, IList<Guid> menuItemIds);
        Task<IServiceResponse<Object>> GetRoleModelMenu(OrganisationModelType modelType, string roleName);

        /// <summary>
        /// The storage connection string is supplied by the caller rather than held by the service.
        /// </summary>
        Task<IDictionary<string, string>> GetOrganisationBrandingBlobMetadata(string azureStorageConnection);

        /// <summary>
        /// mobileSettingsOnly defaults to false, so omitting it requests the full set of pairs.
        /// </summary>
        Task<IDictionary<string, string>> GetFieldKeyValuePairs(bool mobileSettingsOnly = false);
    }
}
