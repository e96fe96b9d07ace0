/*
 * Describes one asset change: MessageType says add, update or delete, and the string ids identify
 * the items involved. The public setters and parameterless constructor let a serializer create and
 * fill an instance.
 */
using ZenneVio.Infrastructure.Enumerations;

namespace ZenneVio.Infrastructure.QueueMessages
{
    public class AssetQueueMessage
    {
        public AssetStorageQueueMessageType MessageType { get; set; }
        public string TrackedItemId { get; set; }
        public string QuestionnaireId { get; set; }
        public string LayerId { get; set; }
        public string EntityId { get; set; }
        public string AssetDetailId { get; set; }

        public AssetQueueMessage() { }

    }
}
