/*
 * Derives TotalPages by rounding up, so 45 items at 20 per page gives 3; an ItemsPerPage of 0
 * throws.
 */
using System;

namespace ZenneVio.Infrastructure.Helpers
{
    public class PagingInfo
    {
        public int TotalItems { get; set; }
        public int ItemsPerPage { get; set; }
        public int CurrentPage { get; set; }
        public int TotalPages
        {
            get { return (int)Math.Ceiling((decimal)TotalItems / ItemsPerPage); }
        }
    }
}
