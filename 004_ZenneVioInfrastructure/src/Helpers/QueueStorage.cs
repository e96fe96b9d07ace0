/*
 * Sends a string message to a named storage queue, creating the queue when needed, and reports the
 * outcome as true or false instead of throwing. The connection string comes from AzureSettings
 * through IOptions and is read on every call.
 */
using ZenneVio.Infrastructure.Configuration;
using ZenneVio.Infrastructure.Interfaces;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Queue;
using System;
using System.Threading.Tasks;

namespace ZenneVio.Infrastructure.Helpers
{
    public class QueueStorage: IQueueStorage
    {
        private readonly ILogger _logger;
        private readonly IOptions<AzureSettings> _config;

        public QueueStorage(IOptions<AzureSettings> config, ILoggerFactory loggerFactory)
        {
            _logger = loggerFactory.CreateLogger<QueueStorage>();
            _config = config;
        }

        /// <summary>
        /// Adds the message to queue.
        /// </summary>
        /// <param name="serializedData">The object.</param>
        /// <param name="queueName">Name of the queue.</param>
        /// <returns></returns>
        public async Task<bool> AddStringMessageToQueue(string serializedData, string queueName, TimeSpan? messageLongevity, TimeSpan? messageDelay, QueueRequestOptions options, OperationContext context)
        {
            try
            {
                _logger.LogInformation("Queuing data: {0} to queue name: {1}", serializedData, queueName);
                var storageAccount = CloudStorageAccount.Parse(_config.Value.AzureStorageConnection);
                var queueClient = storageAccount.CreateCloudQueueClient();
                // Storage queue names must be lowercase, so the name is lowercased first; a null
                // queueName throws here and ends in the catch, which returns false.
                var queue = queueClient.GetQueueReference(queueName.ToLower());
                // The existence check runs on every send, which adds a request each time but lets
                // the first message to a new name succeed.
                await queue.CreateIfNotExistsAsync();
                var queueMessage = new CloudQueueMessage(serializedData);
                // A null longevity or delay leaves the service defaults in place.
                await queue.AddMessageAsync(queueMessage, messageLongevity, messageDelay, options, context);
                return true;
            }
            catch (Exception ex)
            {
                // Every failure, including a bad connection string, is logged together with the
                // payload and turned into false, so callers must check the result.
                _logger.LogError(ex, "Failed to add data: {0} to queue name: {1}", serializedData, queueName);
                return false;
            }
        }

    }
}
