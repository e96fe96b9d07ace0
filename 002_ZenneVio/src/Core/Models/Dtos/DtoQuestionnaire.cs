/*
 * Carries a whole questionnaire as sent by the server and converts it into the app's Questionnaire
 * model. ToModel starts a conversion that runs through the extension methods: each section is cast
 * to DtoSection and converted. Sections hold questions, each question converts its answer type,
 * and each answer type converts its allowed values.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ZenneVio.BusinessObjects.DTOs;
using ZenneVio.Core.Models.ExtensionMethods;
using ZenneVio.Core.Models.Questionnaires;
using ZenneVio.Infrastructure.Enumerations;
using ZenneVio.Models.Questionnaires;

using Newtonsoft.Json;

namespace ZenneVio.Core.Models.Dtos
{
    public class DtoQuestionnaire : IDTOQuestionnaire
    {
        public Guid Id { get; set; }
        public string Description { get; set; }
        public DateTime? Start { get; set; }
        public DateTime? End { get; set; }
        public string AdminNotes { get; set; }
        public string UsageNotes { get; set; }
        public bool Enabled { get; set; }
        public bool ReadyForUse { get; set; }
        public bool IsClonable { get; set; }
        public bool IsCrossOrganisation { get; set; }
        public int ResponseTarget { get; set; }
        public bool RequiresDataReview { get; set; }
        public Guid OrganisationId { get; set; }
        public IList<string> AssignedOrganisations { get; set; }
        public QuestionnaireType QuestionnaireType { get; set; }
        public string TrackedItemLayerId { get; set; }
        /// <summary>
        /// Newtonsoft applies this converter, parameterised with List&lt;DtoSection&gt;, to the
        /// interface-typed property; ToSectionModel casts each element to DtoSection.
        /// </summary>
        [JsonConverter(typeof(ConcreteConverter<List<DtoSection>>))]
        public IEnumerable<IDTOSection> Sections { get; set; }
        public MobileAppVersion MinimumMobileAppVersion { get; set; }

        /// <summary>
        /// Keeps only the fields the model takes, and QuestionnaireType becomes Type. A null
        /// Sections makes Select throw ArgumentNullException.
        /// </summary>
        public Questionnaire ToModel()
        {
            return new Questionnaire
            {
                Id = Id,
                Description = Description,
                Start = Start,
                End = End,
                UsageNotes = UsageNotes,
                Sections = Sections.Select(s => s.ToSectionModel()).ToList(),
                MinimumMobileAppVersion = MinimumMobileAppVersion,
                Type = QuestionnaireType
            };
        }
    }
}
