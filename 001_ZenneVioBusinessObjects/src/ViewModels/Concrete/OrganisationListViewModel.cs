/*
 * Supplies a paged organisation list view and flags that decide which row action buttons it shows.
 */
using ZenneVio.BusinessObjects.DTOs;
using ZenneVio.BusinessObjects.ViewModels.Abstract;
using ZenneVio.Infrastructure.Helpers;
using System;
using System.Collections.Generic;

namespace ZenneVio.BusinessObjects.ViewModels.Concrete
{
    public class OrganisationListViewModel : BaseViewModel, IListModel<IDTOOrganisation>
    {
        /// <summary>
        /// Has the same type as List; each is set separately and nothing here keeps them equal.
        /// </summary>
        public IEnumerable<IDTOOrganisation> Organisations { get; set; }

        public PagingInfo PagingInfo { get; set; }

        public IEnumerable<IDTOOrganisation> List { get; set; }

        // Flags display of view users button
        public bool ShowActionForViewUsers { get; set; }

        // Flags display of create new user button
        public bool ShowActionForCreateUser { get; set; }
    }
}
