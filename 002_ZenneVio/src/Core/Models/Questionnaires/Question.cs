/*
 * Bindable description of one question: its ids, text, position, answer type and two info links,
 * each stored through the base class's SetProperty. Questions order by DisplayOrder alone.
 */
using ZenneVio.ViewModels.Base;
using System;

namespace ZenneVio.Core.Models.Questionnaires
{
    public class Question : ExtendedBindableObject, IComparable<Question>
    {
        private int _sqliteId;
        private Guid _id;
        private Guid _questionnaireId;
        private Guid _sectionId;
        private string _text;
        private int _displayOrder;
        private AnswerType _answerType;
        private Guid _userId;
        private string _infoUri;
        /// <summary>
        /// Kept separately from InfoUri; nothing here derives one from the other.
        /// </summary>
        private string _localInfoUri;

        public int SqliteId { get => _sqliteId; set => SetProperty(ref _sqliteId, value); }
        public Guid Id { get => _id; set => SetProperty(ref _id, value); }
        public Guid QuestionnaireId { get => _questionnaireId; set => SetProperty(ref _questionnaireId, value); }
        public Guid SectionId { get => _sectionId; set => SetProperty(ref _sectionId, value); }
        public string Text { get => _text; set => SetProperty(ref _text, value); }
        public int DisplayOrder { get => _displayOrder; set => SetProperty(ref _displayOrder, value); }
        public AnswerType AnswerType { get => _answerType; set => SetProperty(ref _answerType, value); }
        public Guid UserId { get => _userId; set => SetProperty(ref _userId, value); }
        public string InfoUri { get => _infoUri; set => SetProperty(ref _infoUri, value); }
        public string LocalInfoUri { get => _localInfoUri; set => SetProperty(ref _localInfoUri, value); }

        /// <summary>
        /// Equal DisplayOrder values compare as 0, so this method does not fix their order after a
        /// sort. Iteration.RecordTitle treats the question with DisplayOrder 1 as the title.
        /// </summary>
        public int CompareTo(Question other)
        {
            return DisplayOrder.CompareTo(other.DisplayOrder);
        }
    }
}
