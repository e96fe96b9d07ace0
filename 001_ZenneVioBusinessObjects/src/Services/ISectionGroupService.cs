/*
 * Adds to the generic section-group edit contract a delete that takes both the organisation id and
 * the section group id.
 */
using ZenneVio.BusinessObjects.DTOs;
using ZenneVio.Infrastructure.Interfaces;
using System;
using System.Threading.Tasks;

namespace ZenneVio.BusinessObjects.Services
{
    public interface ISectionGroupService : IEditService<IDTOSectionGroup>
    {
        Task<IServiceResponse<Object>> Delete(Guid organisationId, Guid sectionGroupId);
    }
}
