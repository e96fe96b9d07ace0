/*
 * Flat SQLite row for a questionnaire Section. The constructor copies fifteen model fields into
 * columns and ToModel copies the same fifteen back, keeping the local SqliteId alongside the Guid
 * Id.
 */
using System;
using ZenneVio.Core.Models.Questionnaires;
using ZenneVio.Infrastructure.Enumerations;
using ZenneVio.Core.Services.Storage;
using SQLite;

namespace ZenneVio.Core.Models.Dpos
{
    public class DpoSection : IEntity
    {
        public DpoSection()
        {
        }

        public DpoSection(Section section)
        {
            this.SqliteId = section.SqliteId;
            this.Id = section.Id;
            this.QuestionnaireId = section.QuestionnaireId;
            this.SectionGroupId = section.SectionGroupId;
            this.Name = section.Name;
            this.DisplayOrder = section.DisplayOrder;
            this.EnableImages = section.EnableImages;
            this.QuestionIterations = section.QuestionIterations;
            this.SectionType = section.SectionType;
            // The condition is stored as two optional pairs of question and answer-type-value ids,
            // plus an optional ConditionType. A section without a condition round-trips with all
            // five columns null.
            this.ConditionalQuestion1 = section.ConditionalQuestion1;
            this.ConditionalAnswerTypeValue1 = section.ConditionalAnswerTypeValue1;
            this.ConditionalQuestion2 = section.ConditionalQuestion2;
            this.ConditionalAnswerTypeValue2 = section.ConditionalAnswerTypeValue2;
            this.ConditionType = section.ConditionType;
            this.UserId = section.UserId;
        }

        [PrimaryKey, AutoIncrement]
        public int SqliteId { get; set; }

        public Guid Id { get; set; }

        public Guid QuestionnaireId { get; set; }

        /// <summary>
        /// Nullable, so a section with no SectionGroupId stores null here.
        /// </summary>
        public Guid? SectionGroupId { get; set; }

        public String Name { get; set; }

        public int DisplayOrder { get; set; }

        public Boolean EnableImages { get; set; }

        /// <summary>
        /// Stored as a plain count. DpoIteration rows refer back to a section through its Guid Id,
        /// not through its SqliteId.
        /// </summary>
        public int QuestionIterations { get; set; }

        public SectionType SectionType { get; set; }

        public Guid? ConditionalQuestion1 { get; set; }

        public Guid? ConditionalAnswerTypeValue1 { get; set; }

        public Guid? ConditionalQuestion2 { get; set; }

        public Guid? ConditionalAnswerTypeValue2 { get; set; }

        /// <summary>
        /// A nullable enum, so a section with no condition type stores null rather than the enum's
        /// default value.
        /// </summary>
        public ConditionType? ConditionType { get; set; }

        public Guid UserId { get; set; }

        public Section ToModel()
        {
            return new Section
            {
                SqliteId = this.SqliteId,
                Id = Id,
                QuestionnaireId = QuestionnaireId,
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
                UserId = UserId
            };
        }
    }
}
