/*
 * Adds a serialized string message to a named Azure storage queue, with an optional lifetime and
 * delay, and returns a success flag.
 */
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Queue;
using System;
using System.Threading.Tasks;

namespace ZenneVio.Infrastructure.Interfaces
{
    public interface IQueueStorage
    {
        Task<bool> AddStringMessageToQueue(string serializedData, string queueName, TimeSpan? messageLongevity, TimeSpan? messageDelay, QueueRequestOptions options, OperationContext context);
    }
}
