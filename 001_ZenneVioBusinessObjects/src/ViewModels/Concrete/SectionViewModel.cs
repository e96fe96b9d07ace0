/*
 * Holds the editable fields of one section for a form, with option lists for groups, questions,
 * answer types and categories. It also carries a rule for showing the section only on certain
 * answers. The constructor sets defaults, and ConditionalSection is worked out from the two
 * conditional question ids.
 */
using ZenneVio.BusinessObjects.DTOs;
using ZenneVio.BusinessObjects.ViewModels.Abstract;
using ZenneVio.Infrastructure.Enumerations;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ZenneVio.BusinessObjects.ViewModels.Concrete
{
    public class SectionViewModel : BaseViewModel, IEditModel
    {
        /// <summary>
        /// QuestionIterations starts at 1.
        /// </summary>
        public SectionViewModel()
        {
            // Included default model values in convenience constructor
            QuestionIterations = 1;
            // Starts as an empty list, so it is not null unless a caller assigns null.
            SectionQuestionIdsInUse = new List<Guid>();
        }

        public Guid SectionId { get; set; }

        public Guid? SectionGroupId { get; set; }

        [MaxLength(50)]
        [Required]
        public string Name { get; set; }

        public bool Enabled { get; set; }

        public bool EnableImages { get; set; }

        public int QuestionIterations { get; set; }

        /// <summary>
        /// Nullable, so a section can have no category.
        /// </summary>
        public int? LCSCategoryId { get; set; }

        public bool ReportToLCS { get; set; }
        
        public SectionType SectionType { get; set; }

        public bool IsInUse { get; set; }

        public IEnumerable<Guid> SectionQuestionIdsInUse { get; set; }

        public int Page { get; set; }
        
        public IEnumerable<IDTOSectionGroup> SectionGroups { get; set; }

        public IEnumerable<IDTOQuestion> Questions { get; set; }

        public IEnumerable<IDTOAnswerType> AnswerTypes { get; set; }
        
        public IEnumerable<IDTOLCSCategory> LCSCategories { get; set; }

        /// <summary>
        /// Read-only and computed on each read, so model binding cannot set it. Only the question
        /// ids count. For example, ConditionalQuestion1 null and ConditionalQuestion2 set gives
        /// true. Both null gives false even when ConditionalAnswer1 has a value.
        /// </summary>
        public bool ConditionalSection {
            get
            {
                // Required if either of the conditional questions are set
                if (ConditionalQuestion1.HasValue || ConditionalQuestion2.HasValue)
                    return true;
                
                return false;
                
            }
        }

        /// <summary>
        /// Not nullable, so it takes the enum's zero value when a form leaves it out.
        /// </summary>
        public ConditionType ConditionType { get; set; }

        public Guid? ConditionalQuestion1 { get; set; }

        public Guid? ConditionalQuestion2 { get; set; }

        public Guid? ConditionalAnswer1 { get; set; }

        public Guid? ConditionalAnswer2 { get; set; }

        public List<IDTOSelectListGroupItem> ConditionalQs { get; set; }
        
    }
}
