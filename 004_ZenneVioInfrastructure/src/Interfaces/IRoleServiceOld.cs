/*
 * Returns roles as pairs of a Guid and a string.
 */
using System;
using System.Collections.Generic;

namespace ZenneVio.Infrastructure.Interfaces
{
   public interface IRoleServiceOld
    {
        IEnumerable<Tuple<Guid, string>> GetRoles();
    }
}
