/*
 * Stores one configuration as a JSON string for a questionnaire and an integer report
 * configuration id.
 */
using System;

namespace ZenneVio.BusinessObjects.DTOs
{
    public interface IDTOReportConfigurationSetup
    {
        Guid QuestionnaireId { get; set; }
        int ReportConfigurationId { get; set; }
        string ConfigurationSetupAsJson { get; set; }
    }
}
