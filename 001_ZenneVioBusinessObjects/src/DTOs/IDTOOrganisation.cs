/*
 * Describes an organisation; ParentOrganisationId is nullable, so an organisation may have no
 * parent, and ModelType holds its OrganisationModelType.
 */
using ZenneVio.Infrastructure.Enumerations;
using System;

namespace ZenneVio.BusinessObjects.DTOs
{
    public interface IDTOOrganisation
    {
        string Name { get; set; }
        Guid Id { get; set; }
        string Description { get; set; }
        bool Enabled { get; set; }
        Guid? ParentOrganisationId { get; set; }
        OrganisationModelType ModelType { get; set; }
    }
}
