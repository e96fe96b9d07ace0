/*
 * Holds the editable fields of one organisation: id, name, description, enabled flag, model type
 * and optional parent. It also carries the page number and the organisations offered for parent
 * selection.
 */
using ZenneVio.BusinessObjects.DTOs;
using ZenneVio.BusinessObjects.ViewModels.Abstract;
using ZenneVio.Infrastructure.Enumerations;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ZenneVio.BusinessObjects.ViewModels.Concrete
{
    public class OrganisationEditViewModel : BaseViewModel, IEditModel
    {
        public Guid Id { get; set; }

        /// <summary>
        /// Validation rejects an empty name or one longer than 50 characters.
        /// </summary>
        [Required]
        [MaxLength(50)]
        public string Name { get; set; }

        /// <summary>
        /// Description is required but has no length cap here, unlike Name.
        /// </summary>
        [Required]
        public string Description { get; set; }

        public bool Enabled { get; set; }

        public OrganisationModelType ModelType { get; set; }

        public int Page { get; set; }

        public bool ShowParentSelection { get; set; }

        /// <summary>
        /// Nullable, so an organisation can be saved without a parent.
        /// </summary>
        public Guid? ParentOrganisationId { get; set; }

        public IList<IDTOOrganisation> Organisations { get; set; }
    }
}
