using System;

using Autodesk.Revit.DB;

using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.Settings.Forms;

namespace alleBex.Core.Revit.Settings
{
    /// <summary>
    /// The selection configuration, kept in each document.
    /// </summary>
    internal sealed class SelectionConfiguration
    {
        internal static SelectionConfiguration Load()
        {
            return new SelectionConfiguration();
        }

        internal SelectionConfigurationDataBase ForDocument(Document document)
        {
            return DocumentStorageExtensions.GetConfiguration<SelectionConfigurationData>(document);
        }
    }

    /// <summary>
    /// The selection filters stored for each feature, edited in the selection configuration dialog.
    /// </summary>
    [Serializable]
    public class SelectionConfigurationData : SelectionConfigurationDataBase
    {
        internal override Guid RevitStorageSchemaGuid => new Guid("256F75FC-E7A9-4FE3-9724-D47EAA0EE1E3");

        internal override ICommandItem GetSchemaBuilder() => new SelectionConfigurationDialog<SelectionConfigurationData>();

        internal override string DefaultConfigurationData => "{}";
    }
}
