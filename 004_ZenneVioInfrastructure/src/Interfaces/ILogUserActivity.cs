/*
 * Records one user action for an organisation and user, optionally tied to a questionnaire, and
 * returns a service response typed as object.
 */
using ZenneVio.Infrastructure.Enumerations;
using System;
using System.Threading.Tasks;

namespace ZenneVio.Infrastructure.Interfaces
{
    public interface ILogUserActivity
    {
        Task<IServiceResponse<object>> LogUserActivity(Guid organisationId, Guid userId, Guid? questionnaireId, UserActivityType activityType, string additionalInfo);
    }
}
