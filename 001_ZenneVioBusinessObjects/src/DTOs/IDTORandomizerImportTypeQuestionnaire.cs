/*
 * Links an import type string to a questionnaire for an organisation and user, and includes the
 * questionnaire's description.
 */
using System;

namespace ZenneVio.BusinessObjects.DTOs
{
    public interface IDTORandomizerImportTypeQuestionnaire
    {
        Guid OrganisationId { get; set; }
        Guid QuestionnaireId { get; set; }
        Guid UserId { get; set; }
        string ImportType { get; set; }
        string QuestionnaireDescription { get; set; }
    }
}
