using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.Spooling
{
    /// <summary>
    /// What a spool run makes: the name of the next spool (a template that may name parameters),
    /// the title block of its sheets and whether sheets are made, opened and exported.
    /// </summary>
    internal class SpoolPackage
    {
        public SpoolPackage(string name, string titleBlockName, string titleBlockType, bool createSheets, bool openSheets)
        {
            Name = name;
            TitleBlockName = titleBlockName;
            TitleBlockType = titleBlockType;
            CreateSheets = createSheets;
            OpenSheets = openSheets;
        }

        public string Name { get; private set; }

        public string TitleBlockName { get; }

        public string TitleBlockType { get; }

        public bool CreateSheets { get; }

        public bool OpenSheets { get; }

        public bool ExportSheets { get; set; }

        /// <summary>
        /// The template with the parameter values of the elements filled in.
        /// </summary>
        internal string ResolveName(IEnumerable<Element> elements, string template)
        {
            return RevitExtensions.GetParameterValues(elements, template);
        }

        /// <summary>
        /// The name of a spool made of the elements; the fallback when the name resolves to nothing.
        /// </summary>
        internal string GetSpoolName(IEnumerable<Element> elements, string fallback)
        {
            return ResolveName(elements, Name).OrIfEmpty(fallback);
        }

        /// <summary>
        /// Counts the number at the end of the name up.
        /// </summary>
        internal void IncrementNumber()
        {
            Name = NameCounter.Next(Name);
        }

        /// <summary>
        /// Keeps the name and title block in the document as the defaults of the next spool.
        /// </summary>
        internal void Save(Document document, string comment)
        {
            SpoolGenerationData configuration = DocumentStorageExtensions.GetConfiguration<SpoolGenerationData>(document);
            configuration.NextSpoolName = Name;
            configuration.LastSelectedTitleBlock = TitleBlockName.OrIfEmpty(configuration.LastSelectedTitleBlock);
            configuration.LastSelectedTitleBlockType = TitleBlockType.OrIfEmpty(configuration.LastSelectedTitleBlockType);
            DocumentStorageExtensions.StoreConfigurationData(document, configuration);
        }
    }
}
