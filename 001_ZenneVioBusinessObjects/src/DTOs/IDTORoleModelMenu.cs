/*
 * Selected menu items for one role name and organisation model type, held as a JSON string.
 */
using ZenneVio.Infrastructure.Enumerations;

namespace ZenneVio.BusinessObjects.DTOs
{
    public interface IDTORoleModelMenu
    {
        OrganisationModelType OrganisationModelType { get; set; }
        string RoleName { get; set; }
        string SelectedMenuItemsAsJson { get; set; }
    }
}
