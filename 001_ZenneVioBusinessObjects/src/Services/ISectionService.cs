/*
 * Adds to the generic section edit contract an organisation-scoped delete, paged listings, a
 * section's questions as select-list group items, and a bulk update of a section's questions.
 */
using ZenneVio.BusinessObjects.DTOs;
using ZenneVio.Infrastructure.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZenneVio.BusinessObjects.Services
{
    public interface ISectionService : IEditService<IDTOSection>
    {
        Task<IServiceResponse<Object>> Delete(Guid organisationId, Guid sectionId);

        /// <summary>
        /// page is optional and nullable on each listing here; omitting it passes null.
        /// </summary>
        Task<IServiceResponse<Object>> GetAll(int? page = null);

        Task<IServiceResponse<Object>> GetSectionQuestions(Guid sectionId, int? page = null);

        Task<IServiceResponse<Object>> GetOrganisationSections(int? page = null);
        Task<IList<IDTOSelectListGroupItem>> GetSectionQuestionList(Guid sectionId);
        Task<IServiceResponse<Object>> UpdateSectionQuestions(Guid sectionId, IEnumerable<IDTOQuestionAnswerType> questionAnswerTypes);
    }
}
