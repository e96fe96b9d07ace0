/*
 * Bindable record for a section group, holding a SqliteId, a Guid id, one SectionId, a name and a
 * user id, each set through SetProperty. Section refers to it through both SectionGroupId and
 * SectionGroup.
 */
using ZenneVio.ViewModels.Base;
using System;

namespace ZenneVio.Core.Models.Questionnaires
{
    public class SectionGroup : ExtendedBindableObject
    {
        private int _sqliteId;
        private Guid _id;
        private Guid _sectionId;
        private string _name;
        private Guid _userId;

        public int SqliteId { get => _sqliteId; set => SetProperty(ref _sqliteId, value); }
        public Guid Id { get => _id; set => SetProperty(ref _id, value); }
        public Guid SectionId { get => _sectionId; set => SetProperty(ref _sectionId, value); }
        public string Name { get => _name; set => SetProperty(ref _name, value); }
        public Guid UserId { get => _userId; set => SetProperty(ref _userId, value); }
    }
}
