/*
 * Saves the bytes of a section image asynchronously and returns a string.
 */
using System.Threading.Tasks;

namespace ZenneVio.Core.Services.BlobService
{
    public interface IBlobService
    {
        Task<string> SaveSectionImageAsync(byte[] image);
    }
}
