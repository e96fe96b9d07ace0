/*
 * Generic async storage for IEntity records: list all of them or those matching a predicate, get
 * one by SQLite id or by predicate, and save or delete one. The new() constraint lets
 * implementations construct T, and save and delete return an int.
 */
using ZenneVio.Core.Services.Storage;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace ZenneVio.Services.Storage
{
    public interface IZenneViosDatabase
    {
        Task<List<T>> GetItemsAsync<T>() where T : IEntity, new();

        Task<List<T>> GetItemsWhereAsync<T>(Expression<Func<T, bool>> predicate) where T : IEntity, new();

        Task<T> GetItemAsync<T>(int sqliteId) where T : IEntity, new();

        Task<T> GetItemWhereAsync<T>(Expression<Func<T, bool>> predicate) where T : IEntity, new();

        Task<int> SaveItemAsync<T>(T item) where T : IEntity, new();

        Task<int> DeleteItemAsync<T>(T item) where T : IEntity, new();
    }
}
