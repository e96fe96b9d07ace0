/*
 * Holds a user's editable fields for a create or edit form. It includes the organisation and role
 * choices with the selected values, and flags that shape the page. IsNewUser tells creation from
 * editing by the Id.
 */
using ZenneVio.BusinessObjects.DTOs;
using ZenneVio.BusinessObjects.ViewModels.Abstract;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ZenneVio.BusinessObjects.ViewModels.Concrete
{
    public class UserEditViewModel : BaseViewModel, IEditModel
    {
        /// <summary>
        /// Sets Id to Guid.Empty explicitly, which IsNewUser treats as a user not yet saved.
        /// </summary>
        public UserEditViewModel()
        {
            Id = Guid.Empty;
        }

        /// <summary>
        /// Validation checks presence, a 250-character cap and email address syntax.
        /// </summary>
        [Required]
        [MaxLength(250)]
        [EmailAddress]
        public string EmailAddress { get; set; }

        [Required]
        [MaxLength(150)]
        public string FirstName { get; set; }

        [Required]
        [MaxLength(150)]
        public string Surname { get; set; }

        public IEnumerable<IDTOOrganisation> Organisations { get; set; }

        /// <summary>
        /// The chosen organisation is held as a string, not as a Guid.
        /// </summary>
        [Required]
        public string SelectedOrganisation { get; set; }

        public Guid Id { get; set; }

        public bool Enabled { get; set; }

        public bool APIEnabled { get; set; }

        public IEnumerable<IDTORole> Roles { get; set; }

        /// <summary>
        /// The chosen role is likewise a string and must be present.
        /// </summary>
        [Required]
        public string SelectedRole { get; set; }

        public bool ShowOrganisation { get; set; }

        public string PageTitle { get; set; }

        public int Page { get; set; }

        /// <summary>
        /// Returns true exactly when Id equals Guid.Empty. A fresh instance gives true; one loaded
        /// with a stored user's Id gives false.
        /// </summary>
        public bool IsNewUser()
        {
            if (Id == Guid.Empty)
            {
                return true;
            }
            return false;
        }

        public bool IsMyAccount { get; set; }

        public bool EmailConfirmed { get; set; }


    }
}
