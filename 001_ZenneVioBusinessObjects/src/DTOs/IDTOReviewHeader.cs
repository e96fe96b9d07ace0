/*
 * A header value keyed by Guid; IDTOReviewValue.HeaderIdentifier refers to this Identifier.
 */
using System;

namespace ZenneVio.BusinessObjects.DTOs
{
    public interface IDTOReviewHeader
    {
        Guid Identifier { get; set; }
        string HeaderValue { get; set; }
    }
}
