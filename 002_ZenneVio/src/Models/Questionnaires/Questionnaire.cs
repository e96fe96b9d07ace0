/*
 * Bindable questionnaire model whose setters all route assignments through the inherited
 * SetProperty. Identity for equality and hashing is the Id alone, while sort order comes from
 * Description. IsSupported is computed from MinimumMobileAppVersion, so that property's setter
 * names it too.
 */
using ZenneVio.Core.Models.Questionnaires;
using ZenneVio.Infrastructure.Enumerations;
using ZenneVio.ViewModels.Base;
using System;
using System.Collections.Generic;

namespace ZenneVio.Models.Questionnaires
{
    public class Questionnaire : ExtendedBindableObject, IEquatable<Questionnaire>, IComparable<Questionnaire>
    {
        private int _sqliteId;
        private Guid _id;
        private string _description;
        private DateTime? _start;
        private DateTime? _end;
        private string _usageNotes;
        private bool _downloaded;
        private List<Section> _section;
        private MobileAppVersion _minimumMobileAppVersion;
        private QuestionnaireType _type;
        private Guid _userId;

        public Questionnaire()
        {
            // Starts with an empty list so Sections is not null on a new instance; capacity 0
            // allocates no backing storage until items are added.
            Sections = new List<Section>(0);
        }

        public int SqliteId
        {
            get => _sqliteId;
            set => SetProperty(ref _sqliteId, value);
        }

        public Guid Id
        {
            get => _id;
            set => SetProperty(ref _id, value);
        }

        public string Description
        {
            get => _description;
            set => SetProperty(ref _description, value);
        }

        public DateTime? Start
        {
            get => _start;
            set => SetProperty(ref _start, value);
        }

        public DateTime? End
        {
            get => _end;
            set => SetProperty(ref _end, value);
        }

        public string UsageNotes
        {
            get => _usageNotes;
            set => SetProperty(ref _usageNotes, value);
        }

        public bool Downloaded
        {
            get => _downloaded;
            set => SetProperty(ref _downloaded, value);
        }

        public List<Section> Sections
        {
            get => _section;
            set => SetProperty(ref _section, value);
        }

        public MobileAppVersion MinimumMobileAppVersion
        {
            get => _minimumMobileAppVersion;
            // Also names IsSupported, because it has no setter of its own and its value depends on
            // this one.
            set => SetProperty(ref _minimumMobileAppVersion, value, nameof(MinimumMobileAppVersion), nameof(IsSupported));
        }

        public QuestionnaireType Type
        {
            get => _type;
            set => SetProperty(ref _type, value);
        }

        public Guid UserId
        {
            get => _userId;
            set => SetProperty(ref _userId, value);
        }

        /// <summary>
        /// True only for Version1 and Version2; every other enum value reports unsupported.
        /// </summary>
        public bool IsSupported
            => MinimumMobileAppVersion switch
            {
                MobileAppVersion.Version2 or MobileAppVersion.Version1 => true,
                _ => false,
            };

        /// <summary>
        /// Only Id is compared, so two instances with the same Id but different descriptions are
        /// equal.
        /// </summary>
        public bool Equals(Questionnaire other) => Id == other.Id;

        /// <summary>
        /// Hashes the same field Equals compares, so equal questionnaires land in the same bucket
        /// of hash-based collections.
        /// </summary>
        public override int GetHashCode() => Id.GetHashCode();

        /// <summary>
        /// string.CompareTo is a culture-sensitive comparison, so the order follows the current
        /// culture.
        /// </summary>
        public int CompareTo(Questionnaire other)
            => Description.CompareTo(other.Description);


    }
}
