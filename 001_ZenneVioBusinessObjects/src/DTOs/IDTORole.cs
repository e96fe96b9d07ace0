/*
 * A role with a Guid id, name, normalized name and integer RoleLevel.
 */
using System;

namespace ZenneVio.BusinessObjects.DTOs
{
    public interface IDTORole
    {
        Guid Id { get; set; }
        string Name { get; set; }
        string NormalizedName { get; set; }
        int RoleLevel { get; set; }
    }
}
