/*
 * Opens the local SQLite file and offers generic fetch, save and delete for entity types keyed by
 * SqliteId. The constructor blocks until every table exists, so the first call after construction
 * can query any of them. SaveItemAsync chooses between insert and update from the id, which makes
 * SqliteId 0 the marker of a record never stored.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using SQLite;
using System.Linq.Expressions;
using ZenneVio.Core.Models.Dpos;
using ZenneVio.Helpers;

namespace ZenneVio.Services.Storage
{
    public class ZenneViosDatabase : IZenneViosDatabase
    {
        SQLiteAsyncConnection _connection;

        public ZenneViosDatabase(IFileHelper fileHelper)
        {
            // storeDateTimeAsTicks keeps DateTime values as tick counts, so dates read back match
            // the stored ones to the tick.
            _connection = new SQLiteAsyncConnection(fileHelper.GetLocalDatabasePath("zennevio.db3"), storeDateTimeAsTicks: true);
            // CreateTableAsync creates a missing table or adds new columns to an existing one, so
            // running it on every start keeps the existing rows.
            _connection.CreateTableAsync<DpoAnswer>().Wait();
            _connection.CreateTableAsync<DpoAnswerType>().Wait();
            _connection.CreateTableAsync<DpoAnswerValue>().Wait();
            _connection.CreateTableAsync<DpoAnswerTypeValue>().Wait();
            _connection.CreateTableAsync<DpoGeographicalArea>().Wait();
            _connection.CreateTableAsync<DpoIteration>().Wait();
            _connection.CreateTableAsync<DpoQuestion>().Wait();
            _connection.CreateTableAsync<DpoQuestionnaire>().Wait();
            _connection.CreateTableAsync<DpoRandomiserSetEntry>().Wait();
            _connection.CreateTableAsync<DpoSection>().Wait();
            _connection.CreateTableAsync<DpoSectionGroup>().Wait();
            _connection.CreateTableAsync<DpoTransect>().Wait();
            _connection.CreateTableAsync<DpoTransectSubmitted>().Wait();

            _connection.CreateIndexAsync<ZenneVio.Core.Models.Questionnaires.Section>(section => section.QuestionnaireId);
        }

        /// <summary>
        /// Every method requires entity types with a parameterless constructor, which SQLite-net
        /// needs to build the rows it reads.
        /// </summary>
        public Task<List<T>> GetItemsAsync<T>() where T : ZenneVio.Core.Services.Storage.IEntity, new()
        {
            return _connection.Table<T>().ToListAsync();
        }

        public Task<List<T>> GetItemsWhereAsync<T>(Expression<System.Func<T, bool>> predicate) where T : ZenneVio.Core.Services.Storage.IEntity, new()
        {
            return _connection.Table<T>().Where(predicate).ToListAsync();
        }

        public Task<T> GetItemAsync<T>(int sqliteId) where T : ZenneVio.Core.Services.Storage.IEntity, new()
        {
            // The cast to IEntity lets SQLite-net translate the SqliteId lookup;
            // FirstOrDefaultAsync yields null when no row has that id.
            return _connection.Table<T>().Where(i => ((ZenneVio.Core.Services.Storage.IEntity)i).SqliteId == sqliteId).FirstOrDefaultAsync();
        }

        public Task<T> GetItemWhereAsync<T>(Expression<System.Func<T, bool>> predicate) where T : ZenneVio.Core.Services.Storage.IEntity, new()
        {
            return _connection.Table<T>().Where(predicate).FirstOrDefaultAsync();
        }

        public Task<int> SaveItemAsync<T>(T item) where T : ZenneVio.Core.Services.Storage.IEntity, new()
        {
            // Example: a new entity with SqliteId 0 is inserted, and SQLite-net fills in its key
            // when the property is marked autoincrement. Saving it again then updates that row.
            // The result is the number of rows affected.
            if (item.SqliteId != 0)
            {
                return _connection.UpdateAsync(item);
            }
            else
            {
                return _connection.InsertAsync(item);
            }
        }

        public Task<int> DeleteItemAsync<T>(T item) where T : ZenneVio.Core.Services.Storage.IEntity, new()
        {
            // DeleteAsync finds the row by the type's primary key and returns the number of rows
            // removed, 0 when none matched.
            return _connection.DeleteAsync(item);
        }
    }
}
