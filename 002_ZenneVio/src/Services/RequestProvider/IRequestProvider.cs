/*
 * Typed async GET and POST calls, each with an optional token that defaults to empty, plus a raw
 * byte download.
 */
using System.Threading.Tasks;

namespace ZenneVio.Services.RequestProvider
{
    public interface IRequestProvider
    {
        Task<TResult> GetAsync<TResult>(string uri, string token = "");

        Task<TResult> PostAsync<TResult>(string uri, object data, string token = "");

        Task<byte[]> GetBytesAsync(string uri);
    }
}
