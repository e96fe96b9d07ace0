/*
 * A reduced questionnaire view: id, description, nullable start and end, minimum mobile app
 * version, and integer Downloads and Iterations counts.
 */
using ZenneVio.Infrastructure.Enumerations;
using System;

namespace ZenneVio.BusinessObjects.DTOs
{
    public interface IDTOQuestionnaireHeadline
    {
        Guid Id { get; set; }
        string Description { get; set; }
        DateTime? Start { get; set; }
        DateTime? End { get; set; }
        MobileAppVersion MinimumMobileAppVersion { get; set; }
        int Downloads { get; set; }
        int Iterations { get; set; }
    }
}
