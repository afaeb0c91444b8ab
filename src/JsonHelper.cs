using System;
using System.IO;

using Newtonsoft.Json;

namespace alleBex
{
    /// <summary>
    /// Reads and writes objects as JSON text and files with Json.NET; XML text is read too. On read, throwOnError decides
    /// whether a failure throws or gives the default value, and strict rejects members that the
    /// type does not have.
    /// </summary>
    internal static class JsonHelper
    {
        #region Writing

        public static string Serialize<T>(T value)
        {
            return JsonConvert.SerializeObject(value, typeof(T), Formatting.Indented, new JsonSerializerSettings());
        }

        /// <summary>
        /// Writes the value as JSON to the file.
        /// </summary>
        public static void Serialize<T>(T value, string path)
        {
            File.WriteAllText(path, Serialize(value));
        }

        public static void WriteToFile<T>(T value, string path) => Serialize(value, path);

        /// <summary>
        /// Writes JSON text that is already serialized to the file.
        /// </summary>
        public static void WriteToFile(string path, string json)
        {
            File.WriteAllText(path, json);
        }

        public static void WriteFile<T>(T value, string path) => Serialize(value, path);

        public static void SaveToFile<T>(T value, string path) => Serialize(value, path);

        public static void Save<T>(T value, string path) => Serialize(value, path);

        #endregion

        #region Reading

        /// <summary>
        /// Reads a value from JSON text, or from the file when the text names an existing file.
        /// </summary>
        public static object Deserialize(string textOrPath, Type type, bool throwOnError = true, bool strict = false)
        {
            try
            {
                string json = File.Exists(textOrPath) ? File.ReadAllText(textOrPath) : textOrPath;
                return Parse(json, type, strict);
            }
            catch (Exception) when (!throwOnError)
            {
                return null;
            }
        }

        public static T Deserialize<T>(string textOrPath, bool throwOnError = true, bool strict = false)
        {
            return (T)(Deserialize(textOrPath, typeof(T), throwOnError, strict) ?? default(T));
        }

        /// <summary>
        /// Reads a value from a JSON file.
        /// </summary>
        public static T ReadFile<T>(string path, bool throwOnError = true, bool strict = false)
        {
            try
            {
                return (T)(Parse(File.ReadAllText(path), typeof(T), strict) ?? default(T));
            }
            catch (Exception) when (!throwOnError)
            {
                return default;
            }
        }

        public static T ReadFromFile<T>(string path, bool throwOnError = true, bool strict = false) => ReadFile<T>(path, throwOnError, strict);

        public static T LoadFromFile<T>(string path, bool throwOnError = true, bool strict = false) => ReadFile<T>(path, throwOnError, strict);

        public static T Load<T>(string path, bool throwOnError = true, bool strict = false) => ReadFile<T>(path, throwOnError, strict);

        private static object Parse(string json, Type type, bool strict)
        {
            // The built-in defaults of several configurations are XML (ColorizerData, WorksetManagerData, ...).
            if (json != null && json.TrimStart().StartsWith("<"))
            {
                return new System.Xml.Serialization.XmlSerializer(type).Deserialize(new StringReader(json));
            }
            JsonSerializerSettings settings = new JsonSerializerSettings
            {
                MissingMemberHandling = strict ? MissingMemberHandling.Error : MissingMemberHandling.Ignore
            };
            return JsonConvert.DeserializeObject(json, type, settings);
        }

        #endregion
    }
}
