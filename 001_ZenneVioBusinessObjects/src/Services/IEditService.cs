/*
 * Generic get, page and update contract for a DTO type; UpdateItem also takes an
 * IFrontEndPassthrough, and PagedList starts at page 1 and may be narrowed to one organisation.
 */
using ZenneVio.Infrastructure.Interfaces;
using System;
using System.Threading.Tasks;

namespace ZenneVio.BusinessObjects.Services
{
    public interface IEditService<TDTO>
    {
        Task<IServiceResponse<object>> GetItem(Guid itemId);
        Task<IServiceResponse<object>> PagedList(int page = 1, Guid? organisationId = default(Guid?));
        Task<IServiceResponse<object>> UpdateItem(TDTO dto, IFrontEndPassthrough frontEnd);
    }
}
