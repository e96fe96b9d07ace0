using ZenneVio.BusinessObjects.DTOs;
using ZenneVio.BusinessObjects.Objects;
using ZenneVio.BusinessObjects.ViewModels.Abstract;
using ZenneVio.Infrastructure.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZenneVio.BusinessObjects.ViewModels.Concrete
{
    public class UserListViewModel : BaseViewModel, IListModel<IDTOUser>, IUseAnAlternateOrganisationId
    {
        public string OrganisationName { get; set; }

        // Flags whether list header should show edit and create buttons
        public bool ShowEditCreateButtons { get; set; }

        // Prompt included in error message from Controller, if required
        public string ChildUserEditCreatePrompt { get; set; }

        public IDictionary<Guid, string> ChildOrganisationNames { get; set; }

        public PagingInfo PagingInfo { get; set; }

        // Provided only for consistency with interface IListModel
        public IEnumerable<IDTOUser> List { get; set; }

        // Provided to satisfy interface IUseAnAlternateOrganisationId
        public Guid? AlternateOrganisationId { get; set; }

        // Provided to satisfy interface IUseAnAlternateOrganisationId
        public Guid? ChildOrganisationId { get; set; }
    }
}
