/*
 * Supplies a paged section list. Sections and List share a type but are set independently.
 */
using ZenneVio.BusinessObjects.DTOs;
using ZenneVio.BusinessObjects.ViewModels.Abstract;
using ZenneVio.Infrastructure.Helpers;
using System.Collections.Generic;

namespace ZenneVio.BusinessObjects.ViewModels.Concrete
{
    public class SectionListViewModel : BaseViewModel, IListModel<IDTOSection>
    {
        public IEnumerable<IDTOSection> Sections { get; set; }

        public PagingInfo PagingInfo { get; set; }

        public IEnumerable<IDTOSection> List { get; set; }

    }
}
