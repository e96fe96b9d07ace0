/*
 * Adds user listings to the generic user edit contract and activity logging: pages default to 1,
 * the child-organisation listing takes an optional organisation id defaulting to null, and welcome
 * emails carry a callback URL.
 */
using ZenneVio.BusinessObjects.DTOs;
using ZenneVio.Infrastructure.Interfaces;
using System;
using System.Threading.Tasks;

namespace ZenneVio.BusinessObjects.Services
{
    public interface IUserService : ILogUserActivity, IEditService<IDTOUser>
    {
        Task<IServiceResponse<Object>> GetAllUsers(int page = 1);
        Task<IServiceResponse<Object>> GetUsersAndChildOrgUsers(int page = 1, Guid? organisationId = null);

        Task SendWelcomeEmail(string userId, string emailAddress, string firstName, string callbackUrl);

        Task<IServiceResponse<Object>> GetChildOrganisations();
    }
}
