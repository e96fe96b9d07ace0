/*
 * Has the same keys as IDTORoleModelMenu, but its JSON string holds the menu item configuration
 * instead of the selected items.
 */
using ZenneVio.Infrastructure.Enumerations;

namespace ZenneVio.BusinessObjects.DTOs
{
    public interface IDTORoleModelMenuFull
    {
        OrganisationModelType OrganisationModelType { get; set; }
        string RoleName { get; set; }
        string MenuItemConfigurationAsJson { get; set; }
    }
}
