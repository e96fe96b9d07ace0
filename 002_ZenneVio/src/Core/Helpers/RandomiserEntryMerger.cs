/*
 * Merges the current user's randomiser set entries from the randomiser sets endpoint with the rows
 * stored locally. It does this by plugging entry-specific fetch, conversion, insert and delete
 * steps into EntitiesMerger. Each model is linked to its SQLite row through SqliteId, where 0
 * means the model has not been stored yet.
 */
using ZenneVio.Core.Models.Dpos;
using ZenneVio.Core.Models.Dtos;
using ZenneVio.Core.Models.Randomiser;
using ZenneVio.Helpers;
using ZenneVio.Services.RequestProvider;
using ZenneVio.Services.Storage;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ZenneVio.Core.Helpers
{
    public class RandomiserEntryMerger : EntitiesMerger<DpoRandomiserSetEntry, DtoRandomiserSetEntry, RandomiserSetEntry>
    {
        /// <summary>
        /// Response envelope read from the endpoint: a success flag plus the list of entries.
        /// </summary>
        public class ApiResult
        {
            public bool Success { get; }
            public List<DtoRandomiserSetEntry> Assignments { get; }

            public ApiResult(bool success, List<DtoRandomiserSetEntry> assignments)
            {
                Success = success;
                Assignments = assignments;
            }
        }

        public RandomiserEntryMerger(IZenneViosDatabase zenneViosDatabase, IRequestProvider requestProvider) : base(zenneViosDatabase, requestProvider)
        {

        }

        protected override string Uri => GlobalSetting.Instance.RandomiserSetsEndpoint;

        protected override async Task<List<DtoRandomiserSetEntry>> CreateApiTaskAsync()
        {
            ApiResult apiResult = await RequestProvider.GetAsync<ApiResult>(Uri, Settings.AuthAccessToken);

            // A failed response is turned into an exception, so the base merge sees a faulted API
            // task, logs it and falls back to an offline result.
            if (!apiResult.Success) throw new Exception($"API request failed.");

            return apiResult.Assignments;
        }

        protected override Task<List<DpoRandomiserSetEntry>> CreateLocalTaskAsync()
        {
            // Only rows whose UserId equals Settings.UserId are read, so another user's stored
            // entries never enter the comparison.
            return ZenneViosDatabase.GetItemsWhereAsync<DpoRandomiserSetEntry>(d => d.UserId == Settings.UserId);
        }

        protected override List<RandomiserSetEntry> DtosToModels(List<DtoRandomiserSetEntry> dtos)
        {
            return dtos.Select(d => d.ToModel()).ToList();
        }

        protected override List<RandomiserSetEntry> DposToModels(List<DpoRandomiserSetEntry> dpos)
        {
            return dpos.Select(d => d.ToModel()).ToList();
        }

        protected override async Task SaveNewEntities(List<RandomiserSetEntry> newEntities)
        {
            foreach (var newEntity in newEntities)
            {
                // Entries kept from the local list already have a row, so only those with SqliteId
                // 0 are inserted. The dpo's SqliteId is copied back afterwards, because
                // CleanUpAsync skips any model whose SqliteId is still 0.
                if (newEntity.SqliteId == 0)
                {
                    DpoRandomiserSetEntry dpo = new DpoRandomiserSetEntry(newEntity);
                    await ZenneViosDatabase.SaveItemAsync(dpo);
                    newEntity.SqliteId = dpo.SqliteId;
                }
            }
        }

        protected override async Task CleanUpAsync(List<RandomiserSetEntry> oldEntities)
        {
            foreach (var oldEntity in oldEntities)
            {
                // An entry with SqliteId 0 was never written, so there is no row to delete. Other
                // entries are deleted through a new dpo that carries the same primary key.
                if (oldEntity.SqliteId != 0)
                {
                    await ZenneViosDatabase.DeleteItemAsync(new DpoRandomiserSetEntry(oldEntity));
                }
            }
        }
    }
}
