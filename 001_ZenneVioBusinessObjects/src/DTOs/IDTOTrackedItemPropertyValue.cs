/*
 * A value string with its Guid id, listed under a tracked item property.
 */
using System;

namespace ZenneVio.BusinessObjects.DTOs
{
    public interface IDTOTrackedItemPropertyValue
    {
        Guid Id { get; set; }
        string Value { get; set; }
    }
}
