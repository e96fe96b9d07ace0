/*
 * Business object form of a questionnaire: ids, creator and nullable updater user ids,
 * description, optional start and end, notes, flags, response target, minimum mobile app version,
 * a tracked item layer id and its IDTOSection list. CanAcceptAnswers reports whether it may take
 * answers. Soft delete comes from ISoftDelete, and validation against an IQuestionnaireService
 * comes from IValidate.
 */
using ZenneVio.BusinessObjects.DTOs;
using ZenneVio.BusinessObjects.Services;
using ZenneVio.Infrastructure.Enumerations;
using System;
using System.Collections.Generic;

namespace ZenneVio.BusinessObjects.Objects
{
    public interface IQuestionnaire : IValidate<IQuestionnaireService>, ISoftDelete
    {
        Guid QuestionnaireId { get; set; }
        Guid OrganisationId { get; set; }
        Guid CreatedByUserId { get; set; }
        Guid? UpdatedByUserId { get; set; }
        string Description { get; set; }
        DateTime? Start { get; set; }
        DateTime? End { get; set; }
        string AdminNotes { get; set; }
        string UsageNotes { get; set; }
        bool Enabled { get; set; }
        bool ReadyForUse { get; set; }
        bool IsClonable { get; set; }
        bool IsCrossOrganisation { get; set; }
        int ResponseTarget { get; set; }
        bool RequiresDataReview { get; set; }
        MobileAppVersion MinimumMobileAppVersion { get; set; }
        string TrackedItemLayerId { get; set; }
        bool CanAcceptAnswers();
        IEnumerable<IDTOSection> Sections { get; set; }
    }
}
