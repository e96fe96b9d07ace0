/*
 * Converts an object to DataContractSerializer XML bytes using its runtime type;
 * Deserialization.FromByteArrayToObject reverses the conversion.
 */
using System.IO;
using System.Runtime.Serialization;

namespace ZenneVio.Infrastructure.Helpers
{
    public static class Serialization
    {
        public static byte[] FromObjectToByteArray(object obj)
        {
            // Null gives an empty array, which Deserialization cannot read back, so null does not
            // survive a round trip.
            if (obj == null)
                return new byte[] { };

            var serializer = new DataContractSerializer(obj.GetType());

            using (var memoryStream = new MemoryStream())
            {
                serializer.WriteObject(memoryStream, obj);
                return memoryStream.ToArray();
            }
        }
    }
}
