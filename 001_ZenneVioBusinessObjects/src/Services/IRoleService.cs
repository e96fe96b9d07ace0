/*
 * Answers role questions: organisation roles for a given role name asynchronously, plus
 * parameterless synchronous boolean checks of role level.
 */
using ZenneVio.BusinessObjects.DTOs;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZenneVio.BusinessObjects.Services
{
    public interface IRoleService
    {
        Task<IEnumerable<IDTORole>> GetOrganisationRoles(string userRole);

        bool IsSuperuser();

        bool IsOrganisationAdmin();

        bool IsSysAdminOrHigher();

        bool IsOrganisationSurveyorOrLower();
    }
}
