/*
 * Identity context holding the user, organisation and parent organisation identifiers, the model
 * types of both organisations, the host and the claims.
 */
using System;
using System.Collections.Generic;
using System.Security.Claims;

namespace ZenneVio.Infrastructure.Security.Abstract
{
    public interface ISecurityInfo
    {
        Guid OrganisationId { get; set; }
        Guid ParentOrganisationId { get; set; }
        Guid UserId { get; set; }
        /// <summary>
        /// Model types are held as strings, not as OrganisationModelType values.
        /// </summary>
        string OrganisationModelType { get; set; }
        string ParentOrganisationModelType { get; set; }
        string Host { get; set; }
        IEnumerable<Claim> Claims { get; set; }
    }
}
