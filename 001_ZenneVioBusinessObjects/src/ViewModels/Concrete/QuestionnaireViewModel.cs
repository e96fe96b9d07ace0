/*
 * Holds the editable fields of one questionnaire for a form. Its constructor seeds defaults for a
 * new one. Validation attributes cap lengths and fix the date display format. The page number and
 * tracked item layer options travel alongside the fields.
 */
using ZenneVio.BusinessObjects.ViewModels.Abstract;
using ZenneVio.Infrastructure.Enumerations;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ZenneVio.BusinessObjects.ViewModels.Concrete
{
    public class QuestionnaireViewModel : BaseViewModel, IEditModel
    {
        /// <summary>
        /// Start is set to now plus 7 days.
        /// </summary>
        public QuestionnaireViewModel()
        {
            // Included default model values in convenience constructor
            Start = DateTime.Now.AddDays(7);
            // End reads the clock again and adds two calendar months. AddMonths clamps to month
            // length, so day 31 followed two months later by a 30-day month gives day 30.
            End = DateTime.Now.AddMonths(2);
            Enabled = true;
            // Enabled is set to true and ResponseTarget starts at 300.
            ResponseTarget = 300;
            // MinimumMobileAppVersion is nullable, but a new instance starts at Version1, not
            // null.
            MinimumMobileAppVersion = MobileAppVersion.Version1;
            IsClonable = true;
        }

        public Guid QuestionnaireId { get; set; }

        [Required]
        [MaxLength(150)]
        public string Description { get; set; }

        /// <summary>
        /// Start and End use the same DisplayFormat as the export page: a text box showing
        /// day/month/year, in edit forms too.
        /// </summary>
        [Required]
        [DisplayFormat(DataFormatString = "{0:dd/MM/yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Text)]
        public DateTime Start { get; set; }

        [Required]
        [DisplayFormat(DataFormatString = "{0:dd/MM/yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Text)]
        public DateTime End { get; set; }

        /// <summary>
        /// AdminNotes and UsageNotes are each capped at 250 characters by validation.
        /// </summary>
        [MaxLength(250)]
        public string AdminNotes { get; set; }

        [MaxLength(250)]
        public string UsageNotes { get; set; }

        public bool ReadyForUse { get; set; }

        public bool Enabled { get; set; }

        public MobileAppVersion? MinimumMobileAppVersion { get; set; }

        public bool IsClonable { get; set; }

        public bool IsCrossOrganisation { get; set; }

        [Required]
        public int ResponseTarget { get; set; }

        public bool RequiresDataReview { get; set; }

        public bool RequiresTrackedItemLayerSelection { get; set; }

        public bool ShouldBeDataReviewable { get; set; }

        public int Page { get; set; }

        /// <summary>
        /// Stored as a string capped at 36 characters rather than as a Guid.
        /// </summary>
        [MaxLength(36)]
        public string TrackedItemLayerId { get; set; }

        /// <summary>
        /// Items are dynamic, so the view resolves their members only at run time.
        /// </summary>
        public IEnumerable<dynamic> TrackedItemLayers { get; set; }
    }
}
