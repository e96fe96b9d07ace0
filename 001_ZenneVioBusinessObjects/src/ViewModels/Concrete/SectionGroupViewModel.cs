/*
 * Holds one section group's id, name and enabled flag, plus the page number for a return link.
 */
using ZenneVio.BusinessObjects.ViewModels.Abstract;
using System;
using System.ComponentModel.DataAnnotations;

namespace ZenneVio.BusinessObjects.ViewModels.Concrete
{
    public class SectionGroupViewModel : BaseViewModel, IEditModel
    {
        public Guid SectionGroupId { get; set; }

        /// <summary>
        /// Validation rejects an empty name or one longer than 50 characters.
        /// </summary>
        [Required]
        [MaxLength(50)]
        public string Name { get; set; }

        public bool Enabled { get; set; }

        public int Page { get; set; }
    }
}
