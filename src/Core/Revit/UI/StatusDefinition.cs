/*
 * Describes a named, colored status that can be XML-serialized and validated in bound editors.
 * Color is kept out of XML and travels through the ColorValue string instead. The constructor
 * wires a ChangeTracker to GetValidationError, so a missing Name is reported by its display name.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using alleBex.Core.Revit.Utility.Extensions;

namespace alleBex.Core.Revit.UI
{
    [Serializable]
    public class StatusDefinition : INamedColor, IStatusProvider, INotifyPropertyChanged
    {
        public virtual string Name { get; set; }

        [XmlIgnore]
        public Color Color { get; set; } = Color.Transparent;

        /// <summary>
        /// XML carries the color through this string: reading converts Color to its description
        /// text, and assigning parses such text back into Color.
        /// </summary>
        public string ColorValue
        {
            get { return Color.ToNet().GetDescription(); }
            set { Color = value.GetColorFromDesignation(); }
        }

        public ChangeTracker StatusInfo
        {
            get { return _statusInfoBindingList; }
        }

        /// <summary>
        /// Excluded from serialization and assigned only in the constructor.
        /// </summary>
        [NonSerialized]
        private readonly ChangeTracker _statusInfoBindingList;

        public StatusDefinition()
        {
            _statusInfoBindingList = new ChangeTracker(true, GetValidationError);
        }

        protected virtual string GetValidationError()
        {
            // An empty or null Name yields the Name property's display name as the error text; any
            // set Name yields null, meaning valid.
            if (Name.IsNullOrEmpty())
            {
                return string.Concat(string.Empty, GridBinder.GetDisplayName(this, s => s.Name));
            }

            return null;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Tells bound editors that the named property has a new value.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
