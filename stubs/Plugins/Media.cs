/*
 * Stands in for Plugin.Media (CrossMedia.Current, IMedia, MediaFile and the options), which NuGet
 * does not serve: the device's camera and photo library, fed from the terminal.
 *
 * Device input: CrossMedia.GivePhoto(string path) hands in an image file (the host's
 * "photo <path>"); the next TakePhotoAsync or PickPhotoAsync returns it, waiting for it if none was
 * given yet. A null path is the person cancelling: that call returns null, as the plugin does.
 * The file is returned as given: the size options are taken but not applied (no image codec here).
 */
using System.IO;
using System.Threading.Tasks;
using Plugin.Media.Abstractions;

namespace Plugin.Media.Abstractions
{
    public enum PhotoSize
    {
        Full,
        MaxWidthHeight
    }

    public class StoreCameraMediaOptions
    {
        public PhotoSize PhotoSize { get; set; }

        public int? MaxWidthHeight { get; set; }

        public int CompressionQuality { get; set; } = 100;
    }

    public class PickMediaOptions
    {
        public PhotoSize PhotoSize { get; set; }

        public int? MaxWidthHeight { get; set; }

        public int CompressionQuality { get; set; } = 100;
    }

    public class MediaFile
    {
        private readonly string _path;

        public MediaFile(string path)
        {
            _path = path;
        }

        public Stream GetStreamWithImageRotatedForExternalStorage() => File.OpenRead(_path);
    }

    public interface IMedia
    {
        Task<bool> Initialize();

        bool IsCameraAvailable { get; }

        bool IsTakePhotoSupported { get; }

        bool IsPickPhotoSupported { get; }

        Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options);

        Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null);
    }
}

namespace Plugin.Media
{
    public static class CrossMedia
    {
        public static IMedia Current { get; } = new TerminalMedia();

        public static void GivePhoto(string path)
        {
            if (path != null && !File.Exists(path))
                throw new FileNotFoundException("No such image file.", path);
            ((TerminalMedia)Current).Give(path == null ? null : new MediaFile(path));
        }
    }

    internal class TerminalMedia : IMedia
    {
        private readonly object _gate = new object();
        private TaskCompletionSource<MediaFile> _next = new TaskCompletionSource<MediaFile>(TaskCreationOptions.RunContinuationsAsynchronously);

        public bool IsCameraAvailable => true;

        public bool IsTakePhotoSupported => true;

        public bool IsPickPhotoSupported => true;

        public Task<bool> Initialize() => Task.FromResult(true);

        public void Give(MediaFile file)
        {
            lock (_gate)
            {
                if (_next.Task.IsCompleted)
                    _next = new TaskCompletionSource<MediaFile>(TaskCreationOptions.RunContinuationsAsynchronously);
                _next.SetResult(file);
            }
        }

        public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options) => NextAsync();

        public Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null) => NextAsync();

        private async Task<MediaFile> NextAsync()
        {
            Task<MediaFile> next;
            lock (_gate)
                next = _next.Task;

            var file = await next;
            lock (_gate)
            {
                if (_next.Task == next)
                    _next = new TaskCompletionSource<MediaFile>(TaskCreationOptions.RunContinuationsAsynchronously);
            }
            return file;
        }
    }
}
