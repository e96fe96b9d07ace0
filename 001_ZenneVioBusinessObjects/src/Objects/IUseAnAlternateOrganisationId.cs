/*
 * Exposes a nullable AlternateOrganisationId Guid on objects that implement it.
 */
using System;

namespace ZenneVio.BusinessObjects.Objects
{
    public interface IUseAnAlternateOrganisationId
    {
        Guid? AlternateOrganisationId { get; set; }
    }
}
