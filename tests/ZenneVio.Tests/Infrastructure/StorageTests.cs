/*
 * Exercises blob upload, settings read from blob metadata, and queue messages against a storage
 * emulator. The connection comes from Azure__AzureStorageConnection, or development storage if
 * that is unset. Each test creates its own uniquely named container or queue, so tests share no
 * storage state and can run in any order. Nothing is deleted afterwards.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Extensions.Options;
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Blob;
using ZenneVio.Infrastructure.Configuration;
using ZenneVio.Infrastructure.Helpers;
using ZenneVio.Infrastructure.Logging.Concrete;
using Xunit;

namespace ZenneVio.Tests.Infrastructure
{
    // Against azurite, which .ci/azurite starts and points Azure__AzureStorageConnection at.
    public class StorageTests
    {
        static readonly string Connection =
            Environment.GetEnvironmentVariable("Azure__AzureStorageConnection") ?? "UseDevelopmentStorage=true";
        static readonly LogFactory Logs = new LogFactory(NullLoggerFactory.Instance);

        /// <summary>
        /// The name is "c" plus 32 lowercase hex digits: 33 characters that start with a letter,
        /// which fits container naming rules. Blob-level public access lets a plain HttpClient read
        /// the uploads anonymously.
        /// </summary>
        static async Task<CloudBlobContainer> NewContainerAsync()
        {
            var container = CloudStorageAccount.Parse(Connection).CreateCloudBlobClient()
                .GetContainerReference("c" + Guid.NewGuid().ToString("N"));
            await container.CreateAsync(BlobContainerPublicAccessType.Blob, null, null);
            return container;
        }

        [Fact]
        public async Task UploadedStreamsAndTextAreServedAtTheirUrl()
        {
            var container = await NewContainerAsync();
            var uploader = new BlobUploader(Logs);
            // The uploader must be initialised with a container and connection before it can
            // upload or build URLs.
            uploader.Initialise(container.Name, Connection);

            // Covers both overloads, a stream and a string. The slash in "a/photo.jpg" is kept as
            // part of the blob name.
            Assert.True(await uploader.UploadFileAsync(new MemoryStream(Encoding.UTF8.GetBytes("photo")), "a/photo.jpg"));
            Assert.True(await uploader.UploadFileAsync("Ward 3", "note.txt"));

            using (var http = new HttpClient())
            {
                // GetFileUrl returns an absolute URL that can be fetched without credentials,
                // thanks to the container's public access.
                Assert.Equal("photo", await http.GetStringAsync(uploader.GetFileUrl("a/photo.jpg")));
                Assert.Equal("Ward 3", await http.GetStringAsync(uploader.GetFileUrl("note.txt")));
            }
        }

        [Fact]
        public async Task UploadingToAMissingContainerThrows()
        {
            var uploader = new BlobUploader(Logs);
            // This container is never created.
            uploader.Initialise("missing" + Guid.NewGuid().ToString("N"), Connection);
            // A missing container makes the upload throw StorageException instead of returning
            // false.
            await Assert.ThrowsAsync<StorageException>(() => uploader.UploadFileAsync("x", "x.txt"));
        }

        [Fact]
        public async Task SettingsComeFromTheBlobsMetadata()
        {
            var container = await NewContainerAsync();
            var blob = container.GetBlockBlobReference("surveys/branding/organisations");
            // The metadata is set before the upload so that UploadTextAsync stores it with the
            // empty blob.
            blob.Metadata["LoginLogo"] = "logo.png";
            await blob.UploadTextAsync("");

            var loader = new BlobMetaDataLoader(Logs, container.Name, blob.Name, Connection);
            Assert.True(await loader.LoadBlobMetaDataAsync());
            Assert.Equal("logo.png", loader.GetSettingValue("LoginLogo"));
            // An unknown key gives string.Empty, not null.
            Assert.Equal(string.Empty, loader.GetSettingValue("colour"));
        }

        [Fact]
        public async Task AMissingContainerOrBlobLoadsNoSettings()
        {
            var container = await NewContainerAsync();
            // A missing blob or a missing container makes the load return false instead of
            // throwing.
            Assert.False(await new BlobMetaDataLoader(Logs, container.Name, "missing", Connection).LoadBlobMetaDataAsync());
            Assert.False(await new BlobMetaDataLoader(Logs, "missing" + Guid.NewGuid().ToString("N"), "settings", Connection).LoadBlobMetaDataAsync());
        }

        [Fact]
        public async Task AMessageReachesTheQueueNamedInLowercase()
        {
            var settings = Options.Create(new AzureSettings { AzureStorageConnection = Connection });
            var queueStorage = new QueueStorage(settings, NullLoggerFactory.Instance);
            // The mixed-case name checks lowercasing. The queue is read back below as
            // name.ToLower(), so that is where the message must have landed.
            var name = "Surveys-" + Guid.NewGuid().ToString("N");

            Assert.True(await queueStorage.AddStringMessageToQueue("{\"EntityId\":\"7\"}", name, null, null, null, null));

            var queue = CloudStorageAccount.Parse(Connection).CreateCloudQueueClient().GetQueueReference(name.ToLower());
            // The JSON body comes back unchanged as the message string.
            Assert.Equal("{\"EntityId\":\"7\"}", (await queue.GetMessageAsync()).AsString);
            // Characters like "_" and "!" aren't valid in queue names even after lowercasing, so
            // the add returns false and does not throw.
            Assert.False(await queueStorage.AddStringMessageToQueue("x", "bad_name!", null, null, null, null));
        }
    }
}
