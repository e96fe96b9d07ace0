/*
 * Holds the editable fields of one answer type for a form. Its constructor seeds defaults for a
 * new record. The system properties mirror the stored record. The view-model-specific properties
 * carry context for the page, such as paging position, new/in-use flags and the answer type's
 * values.
 */
using ZenneVio.BusinessObjects.DTOs;
using ZenneVio.BusinessObjects.ViewModels.Abstract;
using ZenneVio.Infrastructure.Enumerations;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ZenneVio.BusinessObjects.ViewModels.Concrete
{
    public class AnswerTypeViewModel : BaseViewModel, IEditModel
    {
        /// <summary>
        /// Only MinRequiredAnswers, ReportingDataType and IsClonable get non-default starting
        /// values. Every other member keeps its type default, so Enabled and Mandatory start false
        /// and AnswerTypeId starts as Guid.Empty.
        /// </summary>
        public AnswerTypeViewModel()
        {
            // Included default model values in convenience constructor
            MinRequiredAnswers = 1;
            ReportingDataType = ReportingDataType.Other;
            IsClonable = true;
        }

        #region System Properties

        public Guid AnswerTypeId { get; set; }

        /// <summary>
        /// Model validation rejects a missing description or one longer than 150 characters.
        /// </summary>
        [Required]
        [MaxLength(150)]
        public string Description { get; set; }

        public bool Mandatory { get; set; }

        public bool RequiresValidation { get; set; }

        /// <summary>
        /// Both bounds are nullable and independent. Nothing in this class checks that MinValue is
        /// not above MaxValue.
        /// </summary>
        public decimal? MinValue { get; set; }

        public decimal? MaxValue { get; set; }

        /// <summary>
        /// The validation attribute caps the pattern text at 50 characters.
        /// </summary>
        [MaxLength(50)]
        public string RegexValue { get; set; }

        public int MinRequiredAnswers { get; set; }
        
        public bool Enabled { get; set; }

        public QuestionnaireHtmlInputType HtmlInputType { get; set; }

        public AnswerValueType ValueType { get; set; }

        public ReportingDataType ReportingDataType { get; set; }

        public bool IsClonable { get; set; }

        public bool IsCrossOrganisation { get; set; }

        #endregion
        
        public bool IsSystemOnly { get; set; }

        public bool DisplayForInProgressOnMobile { get; set; }
        

        #region View Model specific properties

        /// <summary>
        /// Nullable, so a form can leave it unset rather than fall back to the enum's zero value.
        /// </summary>
        public SystemType? SystemType { get; set; }

        public ValidationContextType? ValidationContextType { get; set; }

        public int Page { get; set; }

        public bool IsNew { get; set; }

        public bool IsInUse { get; set; }

        public IEnumerable<IDTOAnswerTypeValue> AnswerTypeValues { get; set; }

        #endregion

    }
}
