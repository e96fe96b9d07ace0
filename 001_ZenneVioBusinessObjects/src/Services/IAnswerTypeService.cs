/*
 * Extends the generic IEditService for IDTOAnswerType with updates of answer type values from a
 * string-to-string dictionary, deletion scoped by organisation, a list of answer type ids in use,
 * full and organisation lists whose page is optional and defaults to null, and the values of one
 * answer type.
 */
using ZenneVio.BusinessObjects.DTOs;
using ZenneVio.Infrastructure.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZenneVio.BusinessObjects.Services
{
    public interface IAnswerTypeService : IEditService<IDTOAnswerType>
    {
        Task<IServiceResponse<object>> UpdateAnswerTypeValues(Guid answerTypeId, IDictionary<string, string> values);
        Task<IServiceResponse<object>> Delete(Guid organisationId, Guid answerTypeId);
        Task<IEnumerable<Guid>> GetAnswerTypeIdsInUse();
        Task<IServiceResponse<object>> GetAll(int? page = default(int?));
        Task<IServiceResponse<object>> GetOrganisationAnswerTypes(int? page = default(int?));
        Task<IServiceResponse<object>> GetAnswerTypeValuesForAnswerType(Guid answerTypeId);
    }
}
