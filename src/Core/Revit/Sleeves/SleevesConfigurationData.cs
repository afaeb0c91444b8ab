/*
 * Holds sleeve and box-out placement definitions, a placement status, linked-model source names,
 * placement options and the last manual sleeve family and dimensions, stored in Revit under a
 * fixed schema GUID and field name. The schema builder comes from SleevesConfigurationSchema, and
 * HasLinkedModelIssues compares the stored sources against the document's loaded links.
 */
using System;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Framework;

namespace alleBex.Core.Revit.Sleeves
{
    [Serializable]
    public class SleevesConfigurationData : ConfigurationDataBase
    {

        public SleevePlacementDefinition[] PlacementDefinitions { get; set; } = [];

        public BoxOutPlacementDefinition[] BoxOutPlacementDefinitions { get; set; } = [];

        public string PlacementStatus { get; set; } = "";

        /// <summary>
        /// The empty-array initializer lets HasLinkedModelIssues enumerate the sources without a
        /// null check; with no sources it returns false.
        /// </summary>
        public string[] LinkedModelSources { get; set; } = [];

        public SleevesConfigurationData()
        {
        }

        public bool UseSourceElementLevelForSleeve { get; set; }

        public bool IncludePrimaryModelAsSource { get; set; }
        public bool PlaceAlignmentLocks { get; set; }

        internal override Guid RevitStorageSchemaGuid => new("6F3A4B8D-7C2E-4A91-B5D6-8E1F03C7A924");
        internal override string RevitFieldName => "SleevesConfigurationData";

        /// <summary>
        /// Storage counts as user-specific only when Constants.SlotsPerUserAndGlobal is nonzero.
        /// </summary>
        internal override bool IsUserSpecific => Constants.SlotsPerUserAndGlobal != 0;
        internal override ICommandItem GetSchemaBuilder()
        {
            return SleevesConfigurationSchema.Create();
        }

        /// <summary>
        /// The defaults are a fresh instance, serialized.
        /// </summary>
        internal override string DefaultConfigurationData => ConfigUIHelper.SerializedObject<SleevesConfigurationData>().XmlContent;

        /// <summary>
        /// True when a source in LinkedModelSources is not among the document's loaded linked
        /// models; false when LinkedModelSources is empty. Each source re-reads the linked models.
        /// </summary>
        public bool HasLinkedModelIssues(Document document)
        {
            return LinkedModelSources.Any(IsIssue);

            bool IsIssue(string source)
            {
                var linkedModels = document.GetAllLinkedDocuments().Values;

                // Matching uses the exact linked document Title, so a source "MEP" matches only a
                // link titled "MEP".
                return !linkedModels.Any(x => x.Document.Title == source);
            }
        }

        /// <summary>
        /// Unlike the arrays and status, these have no initializers, so a fresh instance has null
        /// names and zero dimensions.
        /// </summary>
        public string LastManualFamilyName { get; set; }
        public string LastManualFamilyType { get; set; }

        public double LastManualWidth { get; set; }
        public double LastManualLength { get; set; }
        public double LastManualHeight { get; set; }
    }
}
