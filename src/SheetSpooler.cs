using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Spooling;

namespace alleBex
{
    /// <summary>
    /// Makes spool sheets one pick at a time; the name of the next sheet comes from the spool
    /// settings of the document and counts up after each pick.
    /// </summary>
    internal class SheetSpooler
    {
        private readonly Document document;
        private readonly SpoolGenerationData configuration;

        public SheetSpooler(Document document, SpoolGenerationData configuration, SpoolingRememberedData settings)
        {
            this.document = document;
            this.configuration = configuration;
            Package = new SpoolPackage(configuration.NextSpoolName ?? "", configuration.LastSelectedTitleBlock, configuration.LastSelectedTitleBlockType, true, settings != null && settings.OpenSheetsOnCreation);
        }

        internal SpoolPackage Package { get; }

        /// <summary>
        /// The name of the next sheet; empty when the document names none.
        /// </summary>
        internal string GetStatusText()
        {
            return Package.Name;
        }

        /// <summary>
        /// One sheet record named after the pick, holding the picked elements and assemblies.
        /// </summary>
        internal IEnumerable<SheetRecord> CreateSheets(IEnumerable<Element> elements, string name)
        {
            var record = new SheetRecord();
            record.Name = name;
            record.TitleBlock = Package.TitleBlockName;
            record.TitleBlockType = Package.TitleBlockType;
            record.AssignElements(elements.Concat(elements.Select(element => document.GetElement(element.AssemblyInstanceId)).OfType<AssemblyInstance>()).Distinct());
            return new[] { record };
        }

        /// <summary>
        /// Moves on to the next name and keeps it in the document.
        /// </summary>
        internal void Reset()
        {
            Package.IncrementNumber();
            configuration.NextSpoolName = Package.Name;
            DocumentStorageExtensions.StoreConfigurationData(document, configuration);
        }
    }
}
