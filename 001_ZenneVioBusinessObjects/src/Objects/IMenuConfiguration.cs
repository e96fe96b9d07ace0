/*
 * Holds the IDTOMenuItem entries that make up a menu.
 */
using ZenneVio.BusinessObjects.DTOs;
using System.Collections.Generic;

namespace ZenneVio.BusinessObjects.Objects
{
    public interface IMenuConfiguration
    {
        IEnumerable<IDTOMenuItem> MenuItems { get; set; }
    }
}
