/*
 * One allowed value of a choice question: Value is the text sent in the answer row and Alias is
 * the text shown, while Id goes with the row as its AnswerTypeValueId.
 */
using ZenneVio.ViewModels.Base;
using System;

namespace ZenneVio.Core.Models.Questionnaires
{
    public class AnswerTypeValue : ExtendedBindableObject, IComparable<AnswerTypeValue>
    {
        private int _sqliteId;
        private Guid _id;
        private Guid _answerTypeId;
        private Guid _questionId;
        private Guid _questionnaireId;
        private Guid _userId;
        private string _value;
        private string _alias;

        public int SqliteId { get => _sqliteId; set => SetProperty(ref _sqliteId, value); }
        public Guid Id { get => _id; set => SetProperty(ref _id, value); }
        public Guid AnswerTypeId { get => _answerTypeId; set => SetProperty(ref _answerTypeId, value); }
        public Guid QuestionId { get => _questionId; set => SetProperty(ref _questionId, value); }
        public Guid QuestionnaireId { get => _questionnaireId; set => SetProperty(ref _questionnaireId, value); }
        public Guid UserId { get => _userId; set => SetProperty(ref _userId, value); }
        public string Value { get => _value; set => SetProperty(ref _value, value); }
        public string Alias { get => _alias; set => SetProperty(ref _alias, value); }

        /// <summary>
        /// Values are stored in the order the server sent them, so the row id keeps that order.
        /// </summary>
        public int CompareTo(AnswerTypeValue other)
        {
            // Comparing row ids means that sorting a list of these puts the values back in the
            // order they were inserted; other must not be null, because its SqliteId is read
            // directly.
            return SqliteId.CompareTo(other.SqliteId);
        }
    }
}
