/*
 * Flat SQLite row for a SectionGroup. The constructor copies SqliteId, Id, SectionId, Name and
 * UserId into columns, and ToModel copies the same five back.
 */
using System;
using ZenneVio.Core.Models.Questionnaires;
using ZenneVio.Core.Services.Storage;
using SQLite;

namespace ZenneVio.Core.Models.Dpos
{
    public class DpoSectionGroup : IEntity
    {
        /// <summary>
        /// Parameterless constructor, used when rows are read back from the database.
        /// </summary>
        public DpoSectionGroup()
        {
        }

        public DpoSectionGroup(SectionGroup sectionGroup)
        {
            this.SqliteId = sectionGroup.SqliteId;
            this.Id = sectionGroup.Id;
            this.SectionId = sectionGroup.SectionId;
            this.Name = sectionGroup.Name;
            this.UserId = sectionGroup.UserId;
        }

        [PrimaryKey, AutoIncrement]
        public int SqliteId { get; set; }

        public Guid Id { get; set; }

        /// <summary>
        /// SectionId links to a section's Guid Id, not to its SqliteId.
        /// </summary>
        public Guid SectionId { get; set; }

        public string Name { get; set; }

        public Guid UserId { get; set; }

        public SectionGroup ToModel()
        {
            return new SectionGroup
            {
                SqliteId = this.SqliteId,
                Id = this.Id,
                SectionId = this.SectionId,
                Name = this.Name,
                UserId = this.UserId
            };
        }
    }
}
