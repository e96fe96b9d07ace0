/*
 * Supplies a paged list of role names to a role menu list view.
 */
using ZenneVio.BusinessObjects.DTOs;
using ZenneVio.Infrastructure.Helpers;
using System.Collections.Generic;

namespace ZenneVio.BusinessObjects.ViewModels.Concrete
{
    public class RoleModelMenuListViewModel : BaseViewModel
    {
        public IList<string> Roles { get; set; }

        public PagingInfo PagingInfo { get; set; }
    }
}
