/*
 * Reconciles entities fetched from a remote API with the copy in the local database, and reports a
 * success, an offline fallback to local data, or a failure. MergeAsync is a template method, and
 * subclasses supply the fetch, conversion, save and delete steps. It calls them in a fixed order:
 * fetch both sources, convert both to TModel, compare them with TModel's equality, save, then
 * clean up.
 */
using ZenneVio.Core.Services.Storage;
using ZenneVio.Exceptions;
using ZenneVio.Helpers;
using ZenneVio.Services.RequestProvider;
using ZenneVio.Services.Storage;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ZenneVio.Core.Helpers
{
    public abstract class EntitiesMerger<TDpo, TDto, TModel>
        where TDpo : IEntity
    {
        protected abstract string Uri { get; }
        protected IZenneViosDatabase ZenneViosDatabase { get; }
        protected IRequestProvider RequestProvider { get; }

        protected EntitiesMerger(IZenneViosDatabase zenneViosDatabase, IRequestProvider requestProvider)
        {
            this.ZenneViosDatabase = zenneViosDatabase;
            this.RequestProvider = requestProvider;
        }

        protected abstract Task<List<TDto>> CreateApiTaskAsync();

        protected abstract Task<List<TDpo>> CreateLocalTaskAsync();

        protected abstract List<TModel> DtosToModels(List<TDto> dtos);

        protected abstract List<TModel> DposToModels(List<TDpo> dpos);

        protected abstract Task SaveNewEntities(List<TModel> newEntities);

        protected abstract Task CleanUpAsync(List<TModel> oldEntities);

        public async Task<EntitiesMergerResult<TModel>> MergeAsync()
        {
            // Both tasks are started before either is awaited, so the API call and the database
            // read run concurrently.
            Task<List<TDto>> fromApiTask = CreateApiTaskAsync();

            Task<List<TDpo>> fromLocalTask = CreateLocalTaskAsync();

            Task all = Task.WhenAll(fromApiTask, fromLocalTask);

            try
            {
                await all;
            }
            catch
            {
                // Every inner failure is logged with the user id and is otherwise swallowed, so
                // each task's own state decides the result below. The exception is an
                // authentication failure, which is rethrown; if there are several, the last one
                // found is rethrown.
                if (all.IsFaulted)
                {
                    ServiceAuthenticationException serviceAuthenticationException = null;

                    foreach (Exception exception in all.Exception.InnerExceptions)
                    {
                        Crashes.TrackException(exception, new { user_id = Settings.UserId });

                        if (exception is ServiceAuthenticationException)
                        {
                            serviceAuthenticationException = exception as ServiceAuthenticationException;
                        }
                    }

                    if (serviceAuthenticationException != null)
                    {
                        throw serviceAuthenticationException;
                    }
                }
            }

            // Local data is required, because without it there is nothing to fall back on, so the
            // merge fails outright.
            if (fromLocalTask.IsFaulted || fromLocalTask.IsCanceled)
            {
                return new FailureEntitiesMergerResult<TModel>();
            }

            var fromLocalEntities = DposToModels(fromLocalTask.Result);

            // When the API fetch fails or is cancelled, the local models are still returned,
            // wrapped as an offline result.
            if (fromApiTask.IsFaulted || fromApiTask.IsCanceled)
            {
                return new OfflineEntitiesMergerResult<TModel>(fromLocalEntities);
            }

            var fromApiEntities = DtosToModels(fromApiTask.Result);

            // Except uses TModel's equality and also drops duplicates. Example: local {A, B} and
            // API {B, C} give new {C}, old {A} and current {B, C}, where B is the local instance
            // because Except yields items from its first sequence.
            var newEntities = fromApiEntities.Except(fromLocalEntities).ToList();

            var oldEntities = fromLocalEntities.Except(fromApiEntities).ToList();

            var currentEntities = fromLocalEntities.Except(oldEntities).Concat(newEntities).ToList();

            // SaveNewEntities receives the whole current list, not only newEntities. An
            // implementation therefore has to tell stored entries apart itself, as
            // RandomiserEntryMerger does by SqliteId.
            await SaveNewEntities(currentEntities);

            await CleanUpAsync(oldEntities);

            return new SuccessEntitiesMergerResult<TModel>(currentEntities);
        }
    }
}
