/*
 * Defines a randomized-assignment workflow: CSV data arrives as an uploaded form file, import
 * types are mapped to questionnaires, lists are generated for a target user and ward from per-type
 * counts, and assignments are fetched and notified about.
 */
using ZenneVio.BusinessObjects.DTOs;
using ZenneVio.Infrastructure.Interfaces;
using Microsoft.AspNetCore.Http;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace ZenneVio.BusinessObjects.Services
{
    public interface IRandomizerService : ILogUserActivity, ISetSecurityInfo
    {
        Task<IServiceResponse<Object>> ProcessImportData(IFormFile csvImportData);
        Task<IServiceResponse<Object>> InitializeViewModel(CancellationToken cancellationToken);
        Task<IServiceResponse<Object>> AssignQuestionnaireToImportType(string importType, Guid questionnaireId);
        /// <summary>
        /// typeCounts is keyed by import type string with an int per key; together with
        /// targetUserId and ward it parameterises one generated list.
        /// </summary>
        Task<IServiceResponse<Object>> GenerateRandomizedList(IDictionary<string, int> typeCounts, Guid targetUserId, string ward);
        Task<IServiceResponse<Object>> GetRandomizedAssignmentsForUser(CancellationToken cancellationToken);
        Task<IServiceResponse<Object>> NotifyIncompleteRandomizedAssignments(CancellationToken cancellationToken, IEnumerable<IDTORandomizerImportDataAssignment> incompleteAssignments);
        Task<IServiceResponse<Object>> NotifyRandomizedAssignmentCompleted(Guid assignmentId);
        Task<IServiceResponse<Object>> FetchImportTypeQuestionnaireMappings();
        Task<IServiceResponse<Object>> GetImportWards();
        Task<IServiceResponse<Object>> GetAssignableUsers();
        /// <summary>
        /// shouldFilterByUserId defaults to false, so callers that omit it do not ask for user
        /// filtering; the cancellation token comes first, ahead of that optional flag.
        /// </summary>
        Task<IServiceResponse<Object>> FetchAssignmentData(CancellationToken cancellationToken, bool shouldFilterByUserId = false);
        Task<IServiceResponse<Object>> DeleteQuestionnaireImportTypeAssignment(string importType, Guid questionnaireId);
    }
}
