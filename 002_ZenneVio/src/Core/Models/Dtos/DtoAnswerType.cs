/*
 * Carries one answer type as received from the server, with its validation limits and allowed
 * values, and converts it and those values into the app's AnswerType model.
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
    public class DtoAnswerType : IDTOAnswerType
    {
        public Guid AnswerTypeId { get; set; }
        public Guid OrganisationId { get; set; }
        public string Description { get; set; }
        public AnswerValueType ValueType { get; set; }
        public QuestionnaireHtmlInputType HtmlInputType { get; set; }
        public bool Mandatory { get; set; }
        public bool RequiresValidation { get; set; }
        public decimal? MinValue { get; set; }
        public decimal? MaxValue { get; set; }
        public string RegexValue { get; set; }
        public int MinRequiredAnswers { get; set; }
        public bool Enabled { get; set; }
        /// <summary>
        /// Newtonsoft applies this converter, parameterised with List&lt;DtoAnswerTypeValue&gt;, to
        /// the interface-typed property; the cast in ToAnswerTypeValueModel needs each element to
        /// be a DtoAnswerTypeValue.
        /// </summary>
        [JsonConverter(typeof(ConcreteConverter<List<DtoAnswerTypeValue>>))]
        public IEnumerable<IDTOAnswerTypeValue> AnswerTypeValues { get; set; }
        public ReportingDataType ReportingDataType { get; set; }
        public bool IsClonable { get; set; }
        public bool IsCrossOrganisation { get; set; }
        public bool IsSystemOnly { get; set; }
        public SystemType? SystemType { get; set; }
        public ValidationContextType? ValidationContextType { get; set; }
        public bool DisplayForInProgressOnMobile { get; set; }

        /// <summary>
        /// Copies only some fields. Description, Enabled, OrganisationId, ReportingDataType,
        /// ValidationContextType and the cloning and organisation flags are left out, and
        /// DisplayForInProgressOnMobile becomes DisplayForInProgress.
        /// </summary>
        public AnswerType ToModel()
        {
            // Values are converted in their original order into a new list. A null
            // AnswerTypeValues makes Select throw ArgumentNullException, and an empty one gives an
            // empty list.
            return new AnswerType
            {
                AnswerTypeValues = AnswerTypeValues.Select(atv => atv.ToAnswerTypeValueModel()).ToList(),
                HtmlInputType = HtmlInputType,
                Id = AnswerTypeId,
                Mandatory = Mandatory,
                MaxValue = MaxValue,
                MinRequiredAnswers = MinRequiredAnswers,
                MinValue = MinValue,
                RegexValue = RegexValue,
                RequiresValidation = RequiresValidation,
                ValueType = ValueType,
                SystemType = SystemType,
                DisplayForInProgress = DisplayForInProgressOnMobile
            };
        }
    }
}
