/*
 * Describes one data export by integer id, organisation Guid and description.
 */
using System;

namespace ZenneVio.BusinessObjects.DTOs
{
    public interface IDTODataExport
    {
        int Id { get; set; }
        Guid OrganisationId { get; set; }
        string Description { get; set; }
    }
}
