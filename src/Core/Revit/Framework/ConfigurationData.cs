using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace alleBex.Core.Revit.Framework
{
    /// <summary>
    /// Settings of the user kept in an XML file named after the type in the user's configuration
    /// folder; one instance of each type is shared until it is reloaded.
    /// </summary>
    [Serializable]
    public abstract class ConfigurationData
    {
        private static readonly Dictionary<Type, ConfigurationData> loaded = new Dictionary<Type, ConfigurationData>();

        internal static T Get<T>() where T : ConfigurationData, new()
        {
            if (!loaded.TryGetValue(typeof(T), out ConfigurationData data))
            {
                data = Read(typeof(T)) ?? new T();
                loaded[typeof(T)] = data;
            }
            return (T)data;
        }

        private static string GetFilePath(Type type)
        {
            return Path.Combine(ResourceSource.UserConfigurationDataPath ?? "", type.Name + ".xml");
        }

        private static ConfigurationData Read(Type type)
        {
            string path = GetFilePath(type);
            if (!File.Exists(path))
            {
                return null;
            }
            using (FileStream stream = File.OpenRead(path))
            {
                return (ConfigurationData)new XmlSerializer(type).Deserialize(stream);
            }
        }

        internal void Save()
        {
            string path = GetFilePath(GetType());
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            using (FileStream stream = File.Create(path))
            {
                new XmlSerializer(GetType()).Serialize(stream, this);
            }
        }

        /// <summary>
        /// Reads the stored file again, so the next Get returns what was saved.
        /// </summary>
        internal void Reload()
        {
            loaded[GetType()] = Read(GetType()) ?? this;
        }
    }
}
