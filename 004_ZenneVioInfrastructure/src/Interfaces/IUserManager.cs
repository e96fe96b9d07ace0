/*
 * User account contract: create a user and get its Guid, fetch a confirmation link and a role,
 * replace roles and organisation claims, and update the user.
 */
using System;
using System.Threading.Tasks;

namespace ZenneVio.Infrastructure.Interfaces
{
    public interface IUserManager
    {
        Task<Guid> CreateUser(string emailAddress, string firstname, string lastName);

        Task<string> GetEmailConfirmationLink(string userId);

        Task<string> GetUserRole(string userId);

        Task ReplaceRoles(string userId, string roleId);

        Task ReplaceOrganisationClaims(string userId, string organisationId, string organisationModelType, string parentOrganisationId, string parentOrganisationModelType);

        /// <summary>
        /// The argument is dynamic, so its members are checked only at run time.
        /// </summary>
        Task UpdateApplicationUser(dynamic IDTOUser);
    }
}
