using System.IO;
using System.Xml.Serialization;

namespace alleBex
{
    /// <summary>
    /// Helpers for the configuration forms' data.
    /// </summary>
    internal static class ConfigUIHelper
    {
        /// <summary>
        /// A new, empty configuration of type T written as XML, as the default stored data.
        /// </summary>
        internal static SerializedConfiguration SerializedObject<T>() where T : new()
        {
            using (var writer = new StringWriter())
            {
                new XmlSerializer(typeof(T)).Serialize(writer, new T());
                return new SerializedConfiguration(writer.ToString());
            }
        }

        internal class SerializedConfiguration
        {
            internal SerializedConfiguration(string xmlContent)
            {
                XmlContent = xmlContent;
            }

            internal string XmlContent { get; }
        }
    }
}
