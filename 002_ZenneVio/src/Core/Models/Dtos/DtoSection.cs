/*
 * Carries one section with its group and questions, and converts them into the app's Section
 * model; each question and the group learn the id of the section they belong to.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ZenneVio.BusinessObjects.DTOs;
using ZenneVio.Core.Models.ExtensionMethods;
using ZenneVio.Core.Models.Questionnaires;
using ZenneVio.Infrastructure.Enumerations;

using Newtonsoft.Json;

namespace ZenneVio.Core.Models.Dtos
{
    public class DtoSection : IDTOSection
    {
        public Guid SectionId { get; set; }
        public Guid OrganisationId { get; set; }
        public Guid? SectionGroupId { get; set; }
        public string Name { get; set; }
        public bool Enabled { get; set; }
        public int DisplayOrder { get; set; }
        public bool EnableImages { get; set; }
        public int QuestionIterations { get; set; }
        public int? LCSCategoryId { get; set; }
        public SectionType SectionType { get; set; }
        public Guid? ConditionalQuestion1 { get; set; }
        public Guid? ConditionalAnswerTypeValue1 { get; set; }
        public Guid? ConditionalQuestion2 { get; set; }
        public Guid? ConditionalAnswerTypeValue2 { get; set; }
        public ConditionType? ConditionType { get; set; }
        /// <summary>
        /// Json.NET cannot create an interface-typed property by itself, so the attribute hands
        /// this one to ConcreteConverter with DtoSectionGroup as the type to use. Questions below
        /// gets a List&lt;DtoQuestion&gt; the same way.
        /// </summary>
        [JsonConverter(typeof(ConcreteConverter<DtoSectionGroup>))]
        public IDTOSectionGroup SectionGroup { get; set; }
        [JsonConverter(typeof(ConcreteConverter<List<DtoQuestion>>))]
        public IEnumerable<IDTOQuestion> Questions { get; set; }

        /// <summary>
        /// OrganisationId, Enabled and LCSCategoryId are not carried into the Section. A null
        /// SectionGroup simply gives a null group. A null Questions, however, makes Select throw
        /// ArgumentNullException, so the list must be at least empty.
        /// </summary>
        public Section ToModel()
        {
            var section = new Section
            {
                Id = SectionId,
                SectionGroupId = SectionGroupId,
                Name = Name,
                DisplayOrder = DisplayOrder,
                EnableImages = EnableImages,
                QuestionIterations = QuestionIterations,
                SectionType = SectionType,
                ConditionalQuestion1 = ConditionalQuestion1,
                ConditionalAnswerTypeValue1 = ConditionalAnswerTypeValue1,
                ConditionalQuestion2 = ConditionalQuestion2,
                ConditionalAnswerTypeValue2 = ConditionalAnswerTypeValue2,
                ConditionType = ConditionType,
                SectionGroup = SectionGroup?.ToSectionGroupModel(),
                Questions = Questions.Select(q => q.ToQuestionModel()).ToList()
            };

            // DtoSectionGroup has no section id field, so the group's SectionId can only be filled
            // in here, once the section's own id is at hand.
            if (section.SectionGroup != null)
            {
                section.SectionGroup.SectionId = SectionId;
            }

            // Every converted question is stamped with this section's id. For example, a section
            // with SectionId S and three questions yields three Question objects whose SectionId
            // is S.
            section.Questions.ForEach(q => q.SectionId = SectionId);

            return section;
        }
    }
}
