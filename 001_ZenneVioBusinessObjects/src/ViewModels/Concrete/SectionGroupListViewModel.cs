/*
 * Supplies a paged list of section groups through the List property and paging info.
 */
using ZenneVio.BusinessObjects.DTOs;
using ZenneVio.BusinessObjects.ViewModels.Abstract;
using ZenneVio.Infrastructure.Helpers;
using System.Collections.Generic;

namespace ZenneVio.BusinessObjects.ViewModels.Concrete
{
    public class SectionGroupListViewModel : BaseViewModel, IListModel<IDTOSectionGroup>
    {
        public PagingInfo PagingInfo { get; set; }

        public IEnumerable<IDTOSectionGroup> List { get; set; }

    }
}
