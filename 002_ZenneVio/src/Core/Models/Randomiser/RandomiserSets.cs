/*
 * All of the user's randomiser sets. Only RandomiserInProgressLimit sets may be in progress at once.
 */
using ZenneVio.Core.Services;
using ZenneVio.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZenneVio.Core.Models.Randomiser
{
    /// <summary>
    /// Starting a set is gated by the number already in progress, compared against
    /// Settings.RandomiserInProgressLimit.
    /// </summary>
    public class RandomiserSets
    {
        public RandomiserSets(IEnumerable<RandomiserSet> sets)
        {
            Sets = sets.ToList();
        }

        public List<RandomiserSet> Sets { get; }

        /// <summary>
        /// Each AssignmentId becomes one set; for example, five entries over two assignment ids
        /// give two sets. Grouping is deferred, so the sets are built again each time the result is
        /// enumerated.
        /// </summary>
        public static IEnumerable<RandomiserSet> Parse(IDateTimeProvider dateTimeProvider, IEnumerable<RandomiserSetEntry> entries)
        {
            return entries.GroupBy(e => e.AssignmentId).Select(g => new RandomiserSet(dateTimeProvider, g));
        }

        public bool CanStartRnndomiserSet()
        {
            // With a limit of 2 and two sets in progress, 2 < 2 is false, so no set can start. A
            // limit of zero or less blocks every start.
            return Sets.Count(s => s.State == RandomiserSetState.InProgress) < Settings.RandomiserInProgressLimit;
        }

        public bool StartRandomiserSet(Guid id)
        {
            var set = Sets.FirstOrDefault(s => s.Id == id);

            // Returns false for an unknown id, for a set in any state other than NotStarted, or
            // when the limit is reached.
            if (set == null || set.State != RandomiserSetState.NotStarted || !CanStartRnndomiserSet())
                return false;

            set.Start();
            return true;
        }

        public void UpdateRandomiserSet(RandomiserSet randomiserSet)
        {
            var index = Sets.FindIndex(s => s.Id == randomiserSet.Id);

            // A set whose Id is not held is ignored, not added.
            if (index >= 0)
                Sets[index] = randomiserSet;
        }
    }
}
