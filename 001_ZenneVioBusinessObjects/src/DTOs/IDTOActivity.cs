/*
 * Carries one activity record: its Guid ids, a UserActivityType, the DateTime in ActiveAt and
 * free-text detail.
 */
using ZenneVio.Infrastructure.Enumerations;
using System;

namespace ZenneVio.BusinessObjects.DTOs
{
    public interface IDTOActivity
    {
        Guid ActivityId { get; set; }
        Guid OrganisationId { get; set; }
        UserActivityType ActivityType { get; set; }
        DateTime ActiveAt { get; set; }
        string Detail { get; set; }
    }
}
