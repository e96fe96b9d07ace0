/*
 * Describes a user account: email, Guid ids for the user and organisation, enabled, API access and
 * email confirmation flags, a selected role name, and name fields that include a separate FullName
 * and OrganisationName.
 */
using System;

namespace ZenneVio.BusinessObjects.DTOs
{
    public interface IDTOUser
    {
        string EmailAddress { get; set; }
        Guid Id { get; set; }
        Guid OrganisationId { get; set; }
        bool Enabled { get; set; }
        bool HasAPIAccess { get; set; }
        bool EmailConfirmed { get; set; }
        string SelectedRole { get; set; }
        string FirstName { get; set; }
        string Surname { get; set; }
        string OrganisationName { get; set; }
        string FullName { get; set; }
    }
}
