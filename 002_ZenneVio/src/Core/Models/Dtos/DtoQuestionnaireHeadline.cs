/*
 * Carries the summary of a questionnaire, without its sections, and converts it into a
 * Questionnaire model.
 */
using ZenneVio.BusinessObjects.DTOs;
using ZenneVio.Infrastructure.Enumerations;
using ZenneVio.Models.Questionnaires;

using System;

namespace ZenneVio.Core.Models.Dtos
{
    public class DtoQuestionnaireHeadline : IDTOQuestionnaireHeadline
    {
        public Guid Id { get; set; }
        public string Description { get; set; }
        public DateTime? Start { get; set; }
        public DateTime? End { get; set; }
        public MobileAppVersion MinimumMobileAppVersion { get; set; }
        public int Downloads { get; set; }
        public int Iterations { get; set; }

        /// <summary>
        /// The model it returns has no Sections, UsageNotes or Type set, and Downloads and
        /// Iterations are not copied into it.
        /// </summary>
        public Questionnaire ToModel()
        {
            return new Questionnaire
            {
                Id = Id,
                Description = Description,
                Start = Start,
                End = End,
                MinimumMobileAppVersion = MinimumMobileAppVersion
            };
        }
    }
}
