/*
 * Writes streams or text to block blobs in one container and builds blob URLs. Initialise must run
 * before any other call, because every method parses the stored connection string and uses the
 * stored container name each time. Failures surface as exceptions, so the true result carries no
 * further information.
 */
using ZenneVio.Infrastructure.Interfaces;
using ZenneVio.Infrastructure.Logging.Abstract;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Blob;
using System.IO;
using System.Threading.Tasks;

namespace ZenneVio.Infrastructure.Helpers
{
    public class BlobUploader: IBlobUploader
    {
        private string _container;
        private string _azureStorageConnection;
        private ILogger<BlobUploader> _logger;
        public BlobUploader(ILogFactory loggerFactory)
        {         
            _logger = loggerFactory.CreateLogger<BlobUploader>();
        }
        public void Initialise(string container, string azureStorageConnection)
        {
            _container = container;
            _azureStorageConnection = azureStorageConnection;
        }
        /// <summary>
        /// Uploading replaces any existing blob of the same name. The stream is read from its
        /// current position, and the container must already exist because none is created here.
        /// </summary>
        public async Task<bool> UploadFileAsync(Stream fileStream, string fileName)
        {  
            var storageAccount = CloudStorageAccount.Parse(_azureStorageConnection);
            var blobClient = storageAccount.CreateCloudBlobClient();
            var container = blobClient.GetContainerReference(_container);
            var blob = container.GetBlockBlobReference(fileName);
            await blob.UploadFromStreamAsync(fileStream);
            return await Task.FromResult( true);
        }
        /// <summary>
        /// Same steps as the stream overload, but the blob content is the given text, written by
        /// the storage library as UTF-8.
        /// </summary>
        public async Task<bool> UploadFileAsync(string text, string fileName)
        {
            var storageAccount = CloudStorageAccount.Parse(_azureStorageConnection);
            var blobClient = storageAccount.CreateCloudBlobClient();
            var container = blobClient.GetContainerReference(_container);
            var blob = container.GetBlockBlobReference(fileName);
            await blob.UploadTextAsync(text);
            return await Task.FromResult(true);
        }

        /// <summary>
        /// The URL is composed locally from the account, container and file name without any
        /// request, so it is returned whether or not the blob exists.
        /// </summary>
        public string GetFileUrl(string fileName)
        {
            var storageAccount = CloudStorageAccount.Parse(_azureStorageConnection);
            var blobClient = storageAccount.CreateCloudBlobClient();
            var container = blobClient.GetContainerReference(_container);
            var blob = container.GetBlockBlobReference(fileName);
            return blob.Uri.ToString();
        }

    }
}
