/*
 * Keeps the current user's randomiser set entries in the local database, refreshes them from the
 * server through a merger, and reports finished or expired sets back to the server. The
 * constructor subscribes to "RandomiserSetEntryComplete" messages from transect services. On such
 * a message the entry is marked complete and saved, and update messages are broadcast. Reads and
 * deletes filter on Settings.UserId, so rows belonging to other users are not returned. A set's
 * local entries are deleted only after the server post reports Success, and deletion broadcasts
 * the ids of the removed entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ZenneVio.Core.Helpers;
using ZenneVio.Core.Models.Dpos;
using ZenneVio.Core.Models.Dtos;
using ZenneVio.Core.Models.Randomiser;
using ZenneVio.Core.Services.Transect;
using ZenneVio.Helpers;
using ZenneVio.Services.RequestProvider;
using ZenneVio.Services.Storage;
using Xamarin.Forms;

using RandomiserSets = ZenneVio.Core.Models.Randomiser.RandomiserSets;

namespace ZenneVio.Core.Services.Storage
{
    public class RandomiserRepository : IRandomiserRepository
    {
        private readonly IZenneViosDatabase _zenneViosDatabase;
        private readonly IDateTimeProvider _dateTimeProvider;
        private readonly IMessagingCenter _messagingCenter;
        private readonly IRequestProvider _requestProvider;
        public RandomiserRepository(IZenneViosDatabase zenneViosDatabase, IDateTimeProvider dateTimeProvider, IMessagingCenter messagingCenter, IRequestProvider requestProvider)
        {
            _zenneViosDatabase = zenneViosDatabase;
            _dateTimeProvider = dateTimeProvider;
            _messagingCenter = messagingCenter;
            _requestProvider = requestProvider;

            // The subscription is registered with this instance as the subscriber, so every
            // constructed repository marks entries when a transect service sends the message.
            _messagingCenter.Subscribe<ITransectService, Guid>(this, "RandomiserSetEntryComplete",
                async (source, randomiserSetEntryId) =>
                {
                    await RandomiserSetEntryCompleteAsync(randomiserSetEntryId);
                });
        }

        public async Task<MergeResult<RandomiserSets>> RefreshRandomiserSetsAsync()
        {
            var merger = new RandomiserEntryMerger(_zenneViosDatabase, _requestProvider);
            var mergeResult = await merger.MergeAsync();

            // A failure carries no sets (null). An offline result builds sets from the items the
            // merger returned locally. The default branch casts to the success type, so the merger
            // is expected to return only these three result kinds.
            switch (mergeResult)
            {
                case FailureEntitiesMergerResult<RandomiserSetEntry> _:
                    return new MergeResult<RandomiserSets>(MergeResultOutcome.Failure, null);
                case OfflineEntitiesMergerResult<RandomiserSetEntry> offline:
                    return new MergeResult<RandomiserSets>(MergeResultOutcome.Offline, new RandomiserSets(RandomiserSets.Parse(_dateTimeProvider, offline.Items)));
                default:
                    return new MergeResult<RandomiserSets>(MergeResultOutcome.Success, new RandomiserSets(RandomiserSets.Parse(_dateTimeProvider, ((SuccessEntitiesMergerResult<RandomiserSetEntry>) mergeResult).Items)));
            }
        }

        public async Task<RandomiserSet> GetRandomiserSetAsync(Guid id)
        {
            // A set's id is its entries' AssignmentId: all rows sharing it for this user are
            // grouped into one RandomiserSet.
            var dpoEntries = await _zenneViosDatabase.GetItemsWhereAsync<DpoRandomiserSetEntry>(e =>
                e.AssignmentId == id && e.UserId == Settings.UserId);
            return new RandomiserSet(_dateTimeProvider, dpoEntries.Select(e => e.ToModel()));
        }

        public async Task<RandomiserSetEntry> GetRandomiserSetEntryAsync(Guid id)
        {
            var dpoRandomiserEntry = await _zenneViosDatabase.GetItemWhereAsync<DpoRandomiserSetEntry>(e => e.Id == id && e.UserId == Settings.UserId);
            // Returns null when no entry with this id exists for the current user.
            return dpoRandomiserEntry?.ToModel();
        }

        public async Task SaveRandomiserSetEntriesAsync(IEnumerable<RandomiserSetEntry> randomiserSetEntries)
        {
            foreach (var randomiserSetEntry in randomiserSetEntries)
            {
                // Entries are converted and saved one at a time, each save awaited before the
                // next.
                await _zenneViosDatabase.SaveItemAsync(new DpoRandomiserSetEntry(randomiserSetEntry));
            }
        }

        private async Task RandomiserSetEntryCompleteAsync(Guid randomiserSetEntryId)
        {
            var entry = await _zenneViosDatabase.GetItemWhereAsync<DpoRandomiserSetEntry>(e => e.Id == randomiserSetEntryId && e.UserId == Settings.UserId);

            // An id not found for the current user, for example one already deleted, is ignored
            // and no messages are sent.
            if (entry == null)
            {
                return;
            }

            entry.Complete = true;
            await _zenneViosDatabase.SaveItemAsync(entry);

            // Two notifications follow the save: the owning set's AssignmentId, so listeners can
            // reload the set, then the entry's own id.
            _messagingCenter.Send<IRandomiserRepository, Guid>(this, "RandomiserSetUpdated",
                entry.AssignmentId);

            _messagingCenter.Send<IRandomiserRepository, Guid>(this, "RandomiserSetEntryTransectComplete",
                entry.Id);
        }

        public async Task<bool> ReportRandomiserSetCompleteAsync(Guid randomiserSetId)
        {
            var success = false;

            // Any exception from the post is tracked with the user id and leaves success false, so
            // the local entries are kept.
            try
            {
                success = (await _requestProvider.PostAsync<Result>(GlobalSetting.Instance.NotifyRandomisedAssignmentCompleted, randomiserSetId, Settings.AuthAccessToken)).Success;
            }
            catch (Exception e)
            {
                Crashes.TrackException(e, new
                {
                    Settings.UserId
                });
            }

            if (!success)
            {
                return false;
            }

            await DeleteRandomiserSetAsync(randomiserSetId);

            return true;
        }

        public async Task<bool> ReportRandomiserSetExpiredAsync(Guid randomiserSetId)
        {
            var success = false;

            try
            {
                // Only entries not yet marked Complete are sent. For example, a set of 5 entries
                // with 3 complete posts 2 DTOs. The query runs over the list already loaded from
                // the database.
                var positionsWhereAssignmentsAreIncomplete = from e in await _zenneViosDatabase.GetItemsWhereAsync<DpoRandomiserSetEntry>(rse => rse.AssignmentId == randomiserSetId)
                                                             where !e.Complete
                                                             select new DtoRandomiserSetEntry(
                                                                 e.Id,
                                                                 e.UserId,
                                                                 e.UserFullName,
                                                                 e.OrganisationId,
                                                                 e.AssignmentId,
                                                                 e.QuestionnaireId,
                                                                 e.Latitude,
                                                                 e.Longitude,
                                                                 e.Location,
                                                                 e.Ward,
                                                                 e.ValidityDays,
                                                                 e.Count,
                                                                 e.TotalCount);

                var results = await _requestProvider.PostAsync<Result>(GlobalSetting.Instance.ReportIncompleteRandomizedAssignments, positionsWhereAssignmentsAreIncomplete, Settings.AuthAccessToken);
                success = results.Success;
            }
            catch (Exception e)
            {
                Crashes.TrackException(e, new
                {
                    Settings.UserId
                });
            }

            // The set is deleted locally only when the server confirmed success; otherwise it
            // remains for a later report.
            if (!success)
            {
                return false;
            }

            await DeleteRandomiserSetAsync(randomiserSetId);

            return true;
        }

        public async Task DeleteRandomiserSetAsync(Guid randomiserSetId)
        {
            // Entries are matched by AssignmentId and current user, then deleted one by one.
            var entries = await _zenneViosDatabase.GetItemsWhereAsync<DpoRandomiserSetEntry>(rse => rse.AssignmentId == randomiserSetId && rse.UserId == Settings.UserId);

            foreach (var entry in entries)
            {
                await _zenneViosDatabase.DeleteItemAsync(entry);
            }

            // The message carries the ids of the deleted entries, and the list is empty when none
            // matched.
            _messagingCenter.Send<IRandomiserRepository, List<Guid>>(this, "RandomiserSetDeleted", entries.Select(e => e.Id).ToList());
        }

        /// <summary>
        /// Holds the Success flag read from the responses to both report posts.
        /// </summary>
        public class Result
        {
            public Result(bool success)
            {
                Success = success;
            }

            public bool Success { get; }
        }

    }
}
