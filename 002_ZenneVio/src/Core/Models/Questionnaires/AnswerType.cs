/*
 * Describes how one question is answered: its input kind, value type, mandatory flag, numeric
 * bounds, pattern, minimum answer count and, for a choice question, the values it allows. Every
 * setter goes through SetProperty of the bindable base. The answer classes read Mandatory,
 * RequiresValidation and RegexValue when they are built, to set up their validation rules. A
 * single selection answer looks up the value it holds in AnswerTypeValues by id.
 */
using ZenneVio.Infrastructure.Enumerations;
using ZenneVio.ViewModels.Base;
using System;
using System.Collections.Generic;

namespace ZenneVio.Core.Models.Questionnaires
{
    public class AnswerType : ExtendedBindableObject
    {
        private int _sqliteId;
        private Guid _id;
        private Guid _questionId;
        private Guid _questionnaireId;
        private Guid _userId;
        private QuestionnaireHtmlInputType _htmlInputType;
        private AnswerValueType _valueType;
        /// <summary>
        /// Each answer kind reads this only in its constructor, so changing it later does not
        /// change the rules of answers that already exist.
        /// </summary>
        private bool _mandatory;
        private bool _requiresValidation;
        private decimal? _minValue;
        private decimal? _maxValue;
        /// <summary>
        /// Only text answers apply this, and only when RequiresValidation is true and the pattern
        /// is not empty; an empty pattern adds no rule.
        /// </summary>
        private string _regexValue;
        private int _minRequiredAnswers;
        private SystemType? _systemType;
        private bool _displayForInProgress;
        /// <summary>
        /// When a single selection answer is reloaded, its value is matched by Id against this
        /// list; a null list, or one with no matching id, makes the reload fail.
        /// </summary>
        private List<AnswerTypeValue> _answerTypeValues;

        public int SqliteId { get => _sqliteId; set => SetProperty(ref _sqliteId, value); }
        public Guid Id { get => _id; set => SetProperty(ref _id, value); }
        public Guid QuestionId { get => _questionId; set => SetProperty(ref _questionId, value); }
        public Guid QuestionnaireId { get => _questionnaireId; set => SetProperty(ref _questionnaireId, value); }
        public Guid UserId { get => _userId; set => SetProperty(ref _userId, value); }
        public QuestionnaireHtmlInputType HtmlInputType { get => _htmlInputType; set => SetProperty(ref _htmlInputType, value); }
        public AnswerValueType ValueType { get => _valueType; set => SetProperty(ref _valueType, value); }
        public bool Mandatory { get => _mandatory; set => SetProperty(ref _mandatory, value); }
        public bool RequiresValidation { get => _requiresValidation; set => SetProperty(ref _requiresValidation, value); }
        public decimal? MinValue { get => _minValue; set => SetProperty(ref _minValue, value); }
        public decimal? MaxValue { get => _maxValue; set => SetProperty(ref _maxValue, value); }
        public string RegexValue { get => _regexValue; set => SetProperty(ref _regexValue, value); }
        public int MinRequiredAnswers { get => _minRequiredAnswers; set => SetProperty(ref _minRequiredAnswers, value); }
        public SystemType? SystemType { get => _systemType; set => SetProperty(ref _systemType, value); }
        public bool DisplayForInProgress { get => _displayForInProgress; set => SetProperty(ref _displayForInProgress, value); }
        public List<AnswerTypeValue> AnswerTypeValues { get => _answerTypeValues; set => SetProperty(ref _answerTypeValues, value); }
    }
}
