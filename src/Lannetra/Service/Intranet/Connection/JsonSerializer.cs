using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;

namespace Lannetra.Service.Intranet.Connection
{
    /// <summary>
    /// Data-contract JSON of the inbox contents; a value is written as its runtime type.
    /// </summary>
    internal static class JsonSerializer
    {
        public static string Serialize<T>(T value)
        {
            using (var stream = new MemoryStream())
            {
                new DataContractJsonSerializer(value.GetType()).WriteObject(stream, value);
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }

        public static T Deserialize<T>(string json)
        {
            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(json)))
            {
                return (T)new DataContractJsonSerializer(typeof(T)).ReadObject(stream);
            }
        }
    }
}
