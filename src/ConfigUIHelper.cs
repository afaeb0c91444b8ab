namespace alleBex
{
    internal static class ConfigUIHelper
    {
        internal sealed class SerializedConfiguration
        {
            internal SerializedConfiguration(string content)
            {
                XmlContent = content;
            }

            /// <summary>
            /// The serialized text, in the form that the configuration storage reads.
            /// </summary>
            internal string XmlContent { get; }
        }

        /// <summary>
        /// A fresh instance of the type, serialized: the defaults of a configuration.
        /// </summary>
        internal static SerializedConfiguration SerializedObject<T>() where T : new()
        {
            return new SerializedConfiguration(JsonHelper.Serialize(new T()));
        }
    }
}
