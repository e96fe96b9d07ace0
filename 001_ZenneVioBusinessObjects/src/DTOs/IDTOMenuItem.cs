/*
 * Describes one menu entry: Guid id, display name, level, group and order, the controller, action
 * and route values it targets, a divider flag and enabled state.
 */
using System;

namespace ZenneVio.BusinessObjects.DTOs
{
    public interface IDTOMenuItem
    {
        Guid Id { get; set; }
        string DisplayName { get; set; }
        int MenuItemLevel { get; set; }
        Guid MenuItemGroupId { get; set; }
        int DisplayOrder { get; set; }
        string Controller { get; set; }
        string Action { get; set; }
        string RouteValues { get; set; }
        bool PrefixMenuItemDivider { get; set; }
        bool Enabled { get; set; }
    }
}
