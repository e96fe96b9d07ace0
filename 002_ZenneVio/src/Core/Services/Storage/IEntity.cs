/*
 * Stored record with an integer SqliteId; the database's generic methods require it.
 */
namespace ZenneVio.Core.Services.Storage
{
    public interface IEntity
    {
        int SqliteId { get; set; }
    }
}
