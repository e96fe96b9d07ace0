/*
 * The entries of one randomised assignment. A set is started by stamping every entry with the
 * start time, and expires ValidityDays after that; it is complete once every entry is complete.
 */
using ZenneVio.Core.Services;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZenneVio.Core.Models.Randomiser
{
    /// <summary>
    /// Id, Ward, StartedAt, SeenExpiredAt and the validity period are read from the first entry
    /// alone. With no entries they are Guid.Empty, null, null, null and zero days.
    /// </summary>
    public class RandomiserSet
    {
        private readonly IDateTimeProvider _dateTimeProvider;

        public RandomiserSet(IDateTimeProvider dateTimeProvider, IEnumerable<RandomiserSetEntry> entries)
        {
            _dateTimeProvider = dateTimeProvider;
            Items = entries.ToList();
        }

        public List<RandomiserSetEntry> Items { get; }

        public Guid Id => Items.FirstOrDefault()?.AssignmentId ?? Guid.Empty;

        public string Ward => Items.FirstOrDefault()?.Ward;

        public DateTime? StartedAt => Items.FirstOrDefault()?.StartedAt;

        public DateTime? SeenExpiredAt => Items.FirstOrDefault()?.SeenExpiredAt;

        private TimeSpan Validity => TimeSpan.FromDays(Items.FirstOrDefault()?.ValidityDays ?? 0);

        public RandomiserSetState State
        {
            get
            {
                // Completion is checked before time, so a complete set never reports Expired. An
                // empty set counts as complete, because All is true when there are no items.
                if (Items.All(i => i.Complete))
                    return RandomiserSetState.Complete;

                if (!StartedAt.HasValue)
                    return RandomiserSetState.NotStarted;

                // The set expires at the exact instant start plus validity. With ValidityDays 2
                // and a start at hour 0, it is in progress until just before hour 48 and expired
                // from hour 48 on; with 0 days it is expired as soon as it starts.
                if (_dateTimeProvider.UtcNow >= StartedAt.Value + Validity)
                    return RandomiserSetState.Expired;

                return RandomiserSetState.InProgress;
            }
        }

        public TimeSpan RemainingTime
        {
            get
            {
                // Before Start, the whole validity period is reported; 3 days gives 72 hours.
                if (!StartedAt.HasValue)
                    return Validity;

                var remaining = StartedAt.Value + Validity - _dateTimeProvider.UtcNow;
                // After expiry the time left stays at zero instead of going negative.
                return remaining > TimeSpan.Zero ? remaining : TimeSpan.Zero;
            }
        }

        public void Start()
        {
            var now = _dateTimeProvider.UtcNow;
            // Every entry gets the same instant, so reading StartedAt from the first entry matches
            // all of them.
            Items.ForEach(i => i.StartedAt = now);
        }

        public void MarkAsSeenExpired()
        {
            var now = _dateTimeProvider.UtcNow;
            // As with Start, one shared instant is written to every entry.
            Items.ForEach(i => i.SeenExpiredAt = now);
        }
    }
}
