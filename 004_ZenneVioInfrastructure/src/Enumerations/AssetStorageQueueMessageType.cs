/*
 * Change kinds carried in AssetQueueMessage.MessageType; Add is 0 and therefore the default.
 */
namespace ZenneVio.Infrastructure.Enumerations
{
    public enum AssetStorageQueueMessageType
    {
        Add,
        Update,
        Delete
    }
}
