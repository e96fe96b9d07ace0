/*
 * Names a group of sections by Guid and carries an enabled flag.
 */
using System;

namespace ZenneVio.BusinessObjects.DTOs
{
    public interface IDTOSectionGroup
    {
        Guid SectionGroupId { get; set; }
        string Name { get; set; }
        bool Enabled { get; set; }
    }
}
