/*
 * Wraps a byte array as a Xamarin.Forms image source whose stream factory makes a new MemoryStream
 * over the same array each time it is invoked.
 */
using System.IO;
using Xamarin.Forms;

namespace ZenneVio.Core.Helpers
{
    public static class ByteArrayExtensions
    {
        public static ImageSource ToImageSource(this byte[] array)
        {
            return ImageSource.FromStream(() => new MemoryStream(array));
        }
    }
}
