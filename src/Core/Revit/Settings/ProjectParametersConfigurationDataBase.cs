/*
 * Holds project-parameter settings: a generic base keeps an array of per-parameter entries, and
 * each ProjectParameterData entry stores a parameter name and two display flags. Each entry
 * creates its own ChangeTracker and hands it a callback that reports a problem only while the name
 * is null or empty. Derived configurations supply name pairs through GetParameterNames.
 */
using Autodesk.Revit.UI;

using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.UI;

using System;
using System.Xml.Serialization;

namespace alleBex.Core.Revit.Settings
{
    public abstract class ProjectParametersConfigurationDataBase<TParameterData>
                                        : ConfigurationDataBase
    {
        /// <summary>
        /// Starts as an empty array so readers see no entries rather than null until a caller
        /// assigns through ParameterData.
        /// </summary>
        private TParameterData[] _ParameterData = Array.Empty<TParameterData>();

        internal abstract (string, string)[] GetParameterNames();

        protected ProjectParametersConfigurationDataBase()
        { }

        public TParameterData[] ParameterData { get => _ParameterData; set => _ParameterData = value; }
    }

    public class ProjectParameterData : IStatusProvider
    {
        private string _ParameterName;
        private bool _ShowInSpoolManager;
        private bool _ShowInLocationBreakdown;

        [field: NonSerialized]
        private readonly ChangeTracker _ChangeTracker;

        public ProjectParameterData()
        {
            _ChangeTracker = new ChangeTracker(false, getUntrackedChangeDescription);
        }

        public string ParameterName { get => _ParameterName; set => _ParameterName = value; }
        public bool ShowInSpoolManager { get => _ShowInSpoolManager; set => _ShowInSpoolManager = value; }
        /// <summary>
        /// Read and written in XML under the element name ShowInKitManager, so stored files keep
        /// that name while code uses ShowInLocationBreakdown.
        /// </summary>
        [XmlElement(ElementName = "ShowInKitManager")]
        public bool ShowInLocationBreakdown { get => _ShowInLocationBreakdown; set => _ShowInLocationBreakdown = value; }

        public ChangeTracker StatusInfo => _ChangeTracker;

        /// <summary>
        /// Passed to ChangeTracker as its description callback; for example, ParameterName ""
        /// yields the adjusted "Parameter Name" label, while "Length" yields null, meaning nothing
        /// to report.
        /// </summary>
        private string getUntrackedChangeDescription()
        {
            if (StringExtensions.IsNullOrEmpty(ParameterName))
            {
                return "Parameter Name".ToAdjustedLabelText(nameof(ProjectParameterData.ParameterName), (ProjectParameterData parameterData) => parameterData.ParameterName);

            }
            return null;
        }
    }
}
