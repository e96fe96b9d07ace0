/*
 * One tracked item at a decimal point, with its type, id, iteration Guid, an address string and
 * its IDTOTrackedItemProperty list.
 */
using System;
using System.Collections.Generic;

namespace ZenneVio.BusinessObjects.DTOs
{
    public interface IDTOTrackedItem
    {
        Guid IterationId { get; set; }
        decimal Latitude { get; set; }
        decimal Longitude { get; set; }
        IEnumerable<IDTOTrackedItemProperty> Properties { get; set; }
        string TrackedItemType { get; set; }
        Guid TrackedItemId { get; set; }
        string Address { get; set; }
    }
}
