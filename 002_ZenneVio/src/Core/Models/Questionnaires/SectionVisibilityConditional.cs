/*
 * Decides whether a conditional section is shown by comparing the selected answers of up to two
 * trigger questions against expected answer ids, then combining the two results with Or or And.
 * The section starts hidden, and each call evaluates only the list of single-selection answers it
 * is given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZenneVio.Infrastructure.Enumerations;

namespace ZenneVio.Core.Models.Questionnaires
{
    public class SectionVisibilityConditional : ISectionVisibility
    {
        private Guid? _conditionalQuestion1;
        private Guid? _conditionalAnswerTypeValue1;

        private Guid? _conditionalQuestion2;
        private Guid? _conditionalAnswerTypeValue2;

        private ConditionType? _conditionType;

        public SectionVisibilityConditional(Section section)
        {
            _conditionalQuestion1 = section.ConditionalQuestion1;
            _conditionalAnswerTypeValue1 = section.ConditionalAnswerTypeValue1;
            _conditionalQuestion2 = section.ConditionalQuestion2;
            _conditionalAnswerTypeValue2 = section.ConditionalAnswerTypeValue2;
            _conditionType = section.ConditionType;
        }

        public bool DefaultIsVisible => false;

        public bool Evaluate(List<SingleSelectionAnswer> answers)
        {
            // A condition that is not configured stays false, so under Or the other condition
            // decides alone, and under And the section cannot be shown.
            bool? answer1 = false;
            bool? answer2 = false;

            if (_conditionalQuestion1 != null && _conditionalAnswerTypeValue1 != null)
            {
                // A missing question or an answer with no selected value counts as not matching.
                var value = answers.FirstOrDefault(a => a.Question.Id == _conditionalQuestion1)?.Value;
                answer1 = value != null && value.Id == _conditionalAnswerTypeValue1;
            }

            if (_conditionalQuestion2 != null && _conditionalAnswerTypeValue2 != null)
            {
                var value = answers.FirstOrDefault(a => a.Question.Id == _conditionalQuestion2)?.Value;
                answer2 = value != null && value.Id == _conditionalAnswerTypeValue2;
            }

            // A missing condition type is treated as Or.
            if (_conditionType == null ||_conditionType == ConditionType.Or)
                return answer1 == true || answer2 == true;
            
            if (_conditionType == ConditionType.And)
                return answer1 == true && answer2 == true;

            // Any other ConditionType value leaves the section hidden.
            return DefaultIsVisible;
        }
    }
}
