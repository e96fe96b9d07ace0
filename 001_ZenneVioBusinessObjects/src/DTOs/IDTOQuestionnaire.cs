/*
 * Carries a full questionnaire: header fields, nullable start and end dates, flags, a response
 * target and a MinimumMobileAppVersion, with nested IDTOSection items that each hold their
 * IDTOQuestion items. AssignedOrganisations is a list of strings, not Guids. IDTOQuestionnaireFull
 * simply wraps one IDTOQuestionnaire.
 */
using ZenneVio.Infrastructure.Enumerations;
using System;
using System.Collections.Generic;

namespace ZenneVio.BusinessObjects.DTOs
{
    public interface IDTOQuestionnaire
    {
        Guid Id { get; set; }
        Guid OrganisationId { get; set; }
        string Description { get; set; }
        DateTime? Start { get; set; }
        DateTime? End { get; set; }
        string AdminNotes { get; set; }
        string UsageNotes { get; set; }
        bool Enabled { get; set; }
        bool ReadyForUse { get; set; }
        MobileAppVersion MinimumMobileAppVersion { get; set; }
        bool IsClonable { get; set; }
        bool IsCrossOrganisation { get; set; }
        int ResponseTarget { get; set; }
        bool RequiresDataReview { get; set; }
        string TrackedItemLayerId { get; set; }
        QuestionnaireType QuestionnaireType { get; set; }
        IEnumerable<IDTOSection> Sections { get; set; }
        IList<string> AssignedOrganisations { get; set; }
    }

    public interface IDTOQuestionnaireFull
    {
        IDTOQuestionnaire Questionnaire { get; set; }
    }
}
