/*
 * Reads randomiser sets and entries by Guid and refreshes all sets at once as a MergeResult. It
 * also saves entries and deletes a set. It reports a set complete or expired, with a bool result
 * for each report.
 */
using ZenneVio.Core.Helpers;
using ZenneVio.Core.Models.Randomiser;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZenneVio.Core.Services.Storage
{
    public interface IRandomiserRepository
    {
        Task<RandomiserSet> GetRandomiserSetAsync(Guid id);

        Task<RandomiserSetEntry> GetRandomiserSetEntryAsync(Guid id);

        Task<MergeResult<RandomiserSets>> RefreshRandomiserSetsAsync();

        Task SaveRandomiserSetEntriesAsync(IEnumerable<RandomiserSetEntry> randomiserSetEntries);

        Task<bool> ReportRandomiserSetCompleteAsync(Guid randomiserSetId);

        Task<bool> ReportRandomiserSetExpiredAsync(Guid randomiserSetId);

        Task DeleteRandomiserSetAsync(Guid randomiserSetId);
    }
}
