/*
 * Thin wrappers over Newtonsoft.Json that use its default settings.
 */
using Newtonsoft.Json;

namespace Obbera.Helper
{
    public static class JSONHelper
    {
        public static string Serialize<T>(T value) => JsonConvert.SerializeObject(value);

        public static T Deserialize<T>(string text) => JsonConvert.DeserializeObject<T>(text);
    }
}
