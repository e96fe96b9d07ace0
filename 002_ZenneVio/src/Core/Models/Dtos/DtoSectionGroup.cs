/*
 * Carries the group a section belongs to and converts it into the app's SectionGroup model.
 */
using ZenneVio.BusinessObjects.DTOs;
using ZenneVio.Core.Models.Questionnaires;

using System;

namespace ZenneVio.Core.Models.Dtos
{
    public class DtoSectionGroup : IDTOSectionGroup
    {
        public Guid SectionGroupId { get; set; }
        public string Name { get; set; }
        public bool Enabled { get; set; }

        public SectionGroup ToModel()
        {
            return new SectionGroup
            {
                Id = SectionGroupId,
                Name = Name
            };
        }
    }
}
