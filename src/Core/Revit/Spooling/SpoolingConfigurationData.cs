using System;
using System.Collections.Generic;
using System.Linq;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.Spooling
{
    /// <summary>
    /// The spool statuses of a project and the title block types offered for spool sheets.
    /// </summary>
    [Serializable]
    public class SpoolingConfigurationData : ConfigurationDataBase, IRecordSource
    {
        public StatusDefinition[] Statuses { get; set; } = Array.Empty<StatusDefinition>();

        public string[] TitleBlockTypes { get; set; } = Array.Empty<string>();

        INamedColor[] IRecordSource.Records => Statuses;

        string IRecordSource.Title => RevitFieldName;

        /// <summary>
        /// One status per tag, keeping the colour of a status that is already there.
        /// </summary>
        void IRecordSource.ApplyTags(IEnumerable<string> tags)
        {
            Statuses = tags.Select(tag => Statuses.FirstOrDefault(status => status.Name == tag) ?? new StatusDefinition { Name = tag }).ToArray();
        }

        void IRecordSource.UpdateTitleBlockTypes(string[] titleBlockTypes)
        {
            TitleBlockTypes = titleBlockTypes;
        }

        internal override Guid RevitStorageSchemaGuid => new Guid("3D0B6A52-8C1E-4F5A-9B27-6E4C1D8A7F30");

        internal override string RevitFieldName => "SpoolingSettings";

        internal override ICommandItem GetSchemaBuilder()
        {
            return null;
        }

        internal override string DefaultConfigurationData => "{}";
    }
}
