/*
 * Bindable model of a questionnaire section: its ids, name, display position, image flag, question
 * list and iteration count, plus two optional pairs of question id and answer type value id
 * alongside a condition type. Every property is stored through the base class's SetProperty, and
 * sections order by DisplayOrder.
 */
using ZenneVio.ViewModels.Base;
using System;
using System.Collections.Generic;
using ZenneVio.Infrastructure.Enumerations;

namespace ZenneVio.Core.Models.Questionnaires
{
    public class Section : ExtendedBindableObject, IComparable<Section>
    {
        private int _sqliteId;
        private Guid _id;
        private Guid _questionnaireId;
        /// <summary>
        /// Nullable, so a section can have no group id. SectionGroupId and SectionGroup are
        /// separate fields, and setting one does not update the other here.
        /// </summary>
        private Guid? _sectionGroupId;
        private string _name;
        private int _displayOrder;
        private bool _enableImages;
        private int _questionIterations;
        private SectionGroup _sectionGroup;
        private List<Question> _questions;
        private SectionType _sectionType;
        /// <summary>
        /// Each numbered pair holds a question id and an answer type value id. All four, and
        /// ConditionType, are nullable, so a section may have none of them set.
        /// </summary>
        private Guid? _conditionalQuestion1;
        private Guid? _conditionalAnswerTypeValue1;
        private Guid? _conditionalQuestion2;
        private Guid? _conditionalAnswerTypeValue2;
        private ConditionType? _conditionType;
        private Guid _userId;

        public int SqliteId { get => _sqliteId; set => SetProperty(ref _sqliteId, value); }
        public Guid Id { get => _id; set => SetProperty(ref _id, value); }
        public Guid QuestionnaireId { get => _questionnaireId; set => SetProperty(ref _questionnaireId, value); }
        public Guid? SectionGroupId { get => _sectionGroupId; set => SetProperty(ref _sectionGroupId, value); }
        public string Name { get => _name; set => SetProperty(ref _name, value); }
        public int DisplayOrder { get => _displayOrder; set => SetProperty(ref _displayOrder, value); }
        public bool EnableImages { get => _enableImages; set => SetProperty(ref _enableImages, value); }
        public int QuestionIterations { get => _questionIterations; set => SetProperty(ref _questionIterations, value); }
        public SectionGroup SectionGroup { get => _sectionGroup; set => SetProperty(ref _sectionGroup, value); }
        public List<Question> Questions { get => _questions; set => SetProperty(ref _questions, value); }
        public SectionType SectionType { get => _sectionType; set => SetProperty(ref _sectionType, value); }
        public Guid? ConditionalQuestion1 { get => _conditionalQuestion1; set => SetProperty(ref _conditionalQuestion1, value); }
        public Guid? ConditionalAnswerTypeValue1 { get => _conditionalAnswerTypeValue1; set => SetProperty(ref _conditionalAnswerTypeValue1, value); }
        public Guid? ConditionalQuestion2 { get => _conditionalQuestion2; set => SetProperty(ref _conditionalQuestion2, value); }
        public Guid? ConditionalAnswerTypeValue2 { get => _conditionalAnswerTypeValue2; set => SetProperty(ref _conditionalAnswerTypeValue2, value); }
        public ConditionType? ConditionType { get => _conditionType; set => SetProperty(ref _conditionType, value); }
        public Guid UserId { get => _userId; set => SetProperty(ref _userId, value); }

        /// <summary>
        /// Sorting sections with this orders them by ascending DisplayOrder; equal values compare
        /// as 0, so ties keep no defined order.
        /// </summary>
        public int CompareTo(Section other)
        {
            return DisplayOrder.CompareTo(other.DisplayOrder);
        }
    }
}
