/*
 * Extends the generic organisation edit contract and user-activity logging with queries for
 * enabled organisations, reading and setting one organisation message, and child organisations,
 * with a variant that also returns the caller's own.
 */
using ZenneVio.BusinessObjects.DTOs;
using ZenneVio.Infrastructure.Interfaces;
using System;
using System.Threading.Tasks;

namespace ZenneVio.BusinessObjects.Services
{
    public interface IOrganisationService : ILogUserActivity, IEditService<IDTOOrganisation>
    {
        Task<IServiceResponse<Object>> GetAllEnabled();
        Task<IServiceResponse<Object>> GetOrganisationMessage();

        Task<IServiceResponse<Object>> SetOrganisationMessage(string Message);

        Task<IServiceResponse<Object>> GetMyChildOrganisations();

        Task<IServiceResponse<Object>> GetChildOrganisationsAndMine();
    }
}
