/*
 * Reads the current HTTP request's authenticated claims once, during construction, and copies the
 * organisation, parent organisation and user identifiers into settable properties along with the
 * request host name. The constructor stores the accessor and a logger, then runs the claim reader.
 * The claim reader logs every claim, matches known claim types, and parses identifier claims as
 * GUIDs through a helper that logs failures. Any exception while reading is logged and swallowed,
 * so properties not yet set keep their defaults.
 */
using ZenneVio.Infrastructure.Logging.Abstract;
using ZenneVio.Infrastructure.Security.Abstract;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Claims;
using System.Text;

namespace ZenneVio.Infrastructure.Security.Concrete
{
    public class SecurityInfo : ISecurityInfo
    {
        private readonly IHttpContextAccessor _httpContextAccessor;
        private readonly ILogger<SecurityInfo> _logger;
        public Guid OrganisationId { get; set; }
        public Guid ParentOrganisationId { get; set; }
        public Guid UserId { get; set; }
        public string OrganisationModelType { get; set; }
        public string ParentOrganisationModelType { get; set; }
        public IEnumerable<System.Security.Claims.Claim> Claims { get; set; }
        public string Host { get; set; }


        public SecurityInfo(IHttpContextAccessor httpContextAccessor, ILogFactory loggerFactory)
        {
            _httpContextAccessor = httpContextAccessor;
            _logger = loggerFactory.CreateLogger<SecurityInfo>();
            // A current HttpContext must exist when this is constructed, because its request is
            // dereferenced here.
            Host = httpContextAccessor.HttpContext.Request.Host.Host;
            SetSecurityInfo(); // We want to capture the Claims at the earliest pipeline point that we can !
        }

        private void SetSecurityInfo()
        {
            try
            {
                var claimsIdentity = _httpContextAccessor.HttpContext.User.Identity as ClaimsIdentity;
                // An identity that is not a ClaimsIdentity, has no claims or is unauthenticated
                // returns early, leaving GUIDs at Guid.Empty and strings and Claims null.
                if (claimsIdentity == null || !claimsIdentity.Claims.Any()
                    || !_httpContextAccessor.HttpContext.User.Identity.IsAuthenticated)
                {
                    _logger.LogInformation("Claims not set yet, identity was null, no claims available or not yet authenticated");
                    return;
                }

                var claims = new StringBuilder();
                // tempId is shared as the out target for every GUID claim, and a property is
                // assigned only when parsing succeeds.
                var tempId = Guid.Empty;
                // If a claim type repeats, the last value wins for strings and the last parsable
                // value wins for GUIDs.
                foreach (var claim in claimsIdentity.Claims)
                {
                    claims.AppendLine($"Claim type [{claim.Type}] claim value [{claim.Value}]");
                    switch (claim.Type)
                    {
                        case "OrganisationModelType":
                            OrganisationModelType = claim.Value.ToString();
                            break;

                        case "ParentOrganisationModelType":
                            ParentOrganisationModelType = claim.Value.ToString();
                            break;

                        case "OrganisationId":
                            if (ParseClaimValueAsGuid(claim.Value, "OrganisationId", out tempId))
                            {
                                OrganisationId = tempId;
                            }
                            break;

                        case "ParentOrganisationId":
                            if (ParseClaimValueAsGuid(claim.Value, "ParentOrganisationId", out tempId))
                            {
                                ParentOrganisationId = tempId;
                            }

                            break;

                        // The user ID comes from the standard name identifier claim; for example,
                        // a value of "abc" logs a parse failure and leaves UserId unchanged.
                        case ClaimTypes.NameIdentifier:
                            if (ParseClaimValueAsGuid(claim.Value, ClaimTypes.NameIdentifier, out tempId))
                            {
                                UserId = tempId;
                            }

                            break;
                    }
                }

                // Claims is assigned only after the loop completes, so it stays null on the early
                // return or if the loop throws.
                Claims = claimsIdentity.Claims;
                _logger.LogInformation("Claims set with payload {0}", claims.ToString());
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so construction continues with whatever
                // values were set before the failure.
                _logger.LogError(ex, "Error setting user/organisation/claims identifiers");
                // IGNORE !
            }
        }

        /// <summary>
        /// Wraps Guid.TryParse and logs logContext with the raw value on failure; identifier is
        /// then Guid.Empty.
        /// </summary>
        private bool ParseClaimValueAsGuid(string value,string logContext, out Guid identifier)
        {
            var parsed = Guid.TryParse(value, out identifier);
            if (!parsed)
            {
                _logger.LogInformation($"Failed to parse {logContext} claim with value of {value}");
            }
            return parsed;
        }
    }
}
