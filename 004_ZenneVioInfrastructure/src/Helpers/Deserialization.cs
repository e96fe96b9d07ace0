/*
 * Reads DataContractSerializer XML bytes back into a T, the reverse of
 * Serialization.FromObjectToByteArray; null data makes the MemoryStream constructor throw.
 */
using System.IO;
using System.Runtime.Serialization;

namespace ZenneVio.Infrastructure.Helpers
{
    public static class Deserialization
    {
        public static T FromByteArrayToObject<T>(byte[] data)
        {
            using (var memStream = new MemoryStream(data))
            {
                var serializer = new DataContractSerializer(typeof(T));
                return (T)serializer.ReadObject(memStream);
            }
        }
    }
}
