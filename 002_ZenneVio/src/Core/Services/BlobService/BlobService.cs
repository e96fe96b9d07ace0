using System;
using System.Threading.Tasks;

namespace ZenneVio.Core.Services.BlobService
{
    /// <summary>
    /// Turns a section image into the text that is sent as its answer value: the image's bytes in base 64.
    /// </summary>
    public class BlobService : IBlobService
    {
        public Task<string> SaveSectionImageAsync(byte[] image)
        {
            return Task.FromResult(Convert.ToBase64String(image));
        }
    }
}
