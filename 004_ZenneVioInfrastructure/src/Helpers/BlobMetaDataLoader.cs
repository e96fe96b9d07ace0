/*
 * Loads key/value settings from the metadata of one blob and serves them by key. The constructor
 * only records the container, blob name and connection string. LoadBlobMetaDataAsync must complete
 * before GetSettingValue is called, because BlobSettings stays null until a load finds the blob. A
 * failed load leaves any earlier settings in place.
 */
using ZenneVio.Infrastructure.Logging.Abstract;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Blob;

namespace ZenneVio.Infrastructure.Helpers
{
    public class BlobMetaDataLoader
    {
        private string _container;
        private string _blob;
        private string _azureStorageConnection;
        private ILogger<BlobMetaDataLoader> _logger;

        public IDictionary<string, string> BlobSettings { get; private set; }

        public BlobMetaDataLoader(ILogFactory loggerFactory, string container, string blobName, string azureStorageConnection)
        {
            _logger = loggerFactory.CreateLogger<BlobMetaDataLoader>();
            _container = container;
            _blob = blobName;
            _azureStorageConnection = azureStorageConnection;
        }
        /// <summary>
        /// A missing key and a key stored with an empty value both return string.Empty, so callers
        /// cannot tell them apart.
        /// </summary>
        public string GetSettingValue(string key)
        {
            if (BlobSettings.ContainsKey(key))
                return BlobSettings[key];
            else return string.Empty;
        }

        public async Task<bool> LoadBlobMetaDataAsync()
        {
            try
            {
                _logger.LogInformation("Loading blob : {0}/{1}", _container, _blob);
                var settingsBlob = await GetBlobAsync(_container, _blob);
                if (settingsBlob != null)
                {
                    // This is reached only when the container exists; when it is missing the blob
                    // is null and BlobSettings keeps its previous value.
                    this.BlobSettings = settingsBlob.Metadata;
                    _logger.LogInformation("Blob settings set using : {0}/{1} . Blob settings count: {2}", _container, _blob, this.BlobSettings.Count);
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error loading blob : {0}/{1} ", _container, _blob);
            }

            // True only when some settings are held, e.g. false after a first load that finds no
            // container, throws, or reads a blob with no metadata.
            return this.BlobSettings != null && this.BlobSettings.Any();
        }

        private async Task<ICloudBlob> GetBlobAsync(string containerName, string blobName)
        {
            ICloudBlob blob = null;

            var storageAccount = CloudStorageAccount.Parse(_azureStorageConnection);
            var blobStorageClient = storageAccount.CreateCloudBlobClient();
            var blobContainer = blobStorageClient.GetContainerReference(containerName);

            // A missing container is not treated as an error: the method returns null and logs
            // nothing.
            if (await blobContainer.ExistsAsync())
            {
                blob = await blobContainer.GetBlobReferenceFromServerAsync(blobName);

                if (await blob.ExistsAsync())
                {
                    // FetchAttributesAsync loads the blob's properties and metadata from the
                    // service, which is what fills Metadata for the caller.
                    await blob.FetchAttributesAsync();
                }
                else
                {
                    _logger.LogInformation("Blob : {0}/{1} doesn't exist" , containerName, blobName);
                }

            }

            return blob;

        }
    }
}
