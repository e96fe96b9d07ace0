/*
 * Carries one role's name, the menu items on offer and the Guids of items already selected, for a
 * menu assignment form.
 */
using ZenneVio.BusinessObjects.DTOs;
using System;
using System.Collections.Generic;

namespace ZenneVio.BusinessObjects.ViewModels.Concrete
{
    public class RoleModelMenuViewModel : BaseViewModel
    {
        public string RoleName { get; set; }

        public IList<IDTOMenuItem> MenuItems { get; set; }

        /// <summary>
        /// Holds only Guids; the view matches them against MenuItems to mark the chosen entries.
        /// </summary>
        public IList<Guid> SelectedMenuItems { get; set; }
    }
}
