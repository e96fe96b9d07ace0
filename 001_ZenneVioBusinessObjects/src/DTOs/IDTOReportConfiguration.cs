/*
 * Describes a report by integer id, organisation and description, naming a stored procedure and a
 * JavaScript file, plus a ShowConfigButton flag.
 */
using System;

namespace ZenneVio.BusinessObjects.DTOs
{
    public interface IDTOReportConfiguration
    {
        int Id { get; set; }
        Guid OrganisationId { get; set; }
        string Description { get; set; }
        string StoredProcedureName { get; set; }
        string JavascriptFilename { get; set; }
        bool ShowConfigButton { get; set; }
    }
}
