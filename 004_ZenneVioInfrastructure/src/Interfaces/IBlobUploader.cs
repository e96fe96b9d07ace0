/*
 * Contract for storing a file as a blob, from either a stream or a string, and for getting a
 * file's URL from its name.
 */
using System.IO;
using System.Threading.Tasks;

namespace ZenneVio.Infrastructure.Interfaces
{
	public interface IBlobUploader
	{
		Task<bool> UploadFileAsync(Stream fileStream, string fileName);

		Task<bool> UploadFileAsync(string text, string fileName);

		string GetFileUrl(string fileName);

		void Initialise(string container, string azureStorageConnection);
	}
}
