/*
 * Serializable records of saved window layouts: one entry per form, named by Name, with its
 * position, width, height and maximized flag, gathered in an array tagged with the add-in version
 * that wrote them.
 */
using System;

namespace alleBex.Core.Revit.Framework
{
    [Serializable]
    public class UserFormConfigurations
    {
        public UserFormConfigurationData[] Data { get; set; }
        public string Version { get; set; }

        /// <summary>
        /// The add-in's version; stored layouts of another version are dropped.
        /// </summary>
        public static string CurrentVersion => typeof(UserFormConfigurations).Assembly.GetName().Version.ToString();

    }

    [Serializable]
    public class UserFormConfigurationData
    {
        public string Name { get; set; }

        public int LocationX { get; set; }

        public int LocationY { get; set; }

        public bool SizeIsMaximized { get; set; }

        public int SizeHeight { get; set; }

        public int SizeWidth { get; set; }
    }
}
