/*
 * Holds user-specific hanger placement settings and tells ConfigurationDataBase where to store
 * them through the overridden schema GUID and field name. It also turns stored references back
 * into Revit elements. Linked models match when the stored LinkedDocumentKey contains a candidate
 * document's key. Reference planes are looked up by their stored element id.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.HangerPlacement.Forms;
using alleBex.Core.Revit.MultiRun;

namespace alleBex.Core.Revit.HangerPlacement;

[Serializable]
public class HangerPlacementConfigurationData : ConfigurationDataBase
{
    private static Guid revitStorageSchemaGuidValue;

    public MultiRunActionModes PlacementMode { get; set; } = MultiRunActionModes.Single;

    public RodLengthOption AttachRodTo { get; set; } = RodLengthOption.ToStructureAbove;

    internal static Guid RevitStorageSchemaGuidValue
    {
        get => revitStorageSchemaGuidValue;
        set => revitStorageSchemaGuidValue = value;
    }

    internal override Guid RevitStorageSchemaGuid => new Guid("A55E149E-228D-4536-90A1-2908F2720F97");

    internal override string RevitFieldName => "HangerPlacementConfigurationData";

    internal override bool IsUserSpecific => true;

    internal override ICommandItem GetSchemaBuilder()
    {
        var document = ResourceSource.ActiveDocument;
        // Builds the dialog against whichever document is active at call time.
        return HangerPlacementDialog.Instance(document);
    }

    internal override string DefaultConfigurationData =>
        HangerPlacementConfigurationDataTemplate.Instance().ConfigurationDataString;

    public string PlacementProfileName { get; set; }

    public double DistanceBelowLevel { get; set; }

    public string LinkedDocumentKey { get; set; }

    internal Document FindLinkedDocument(Document currentDocument)
    {
        // The document is the second item of each linked-document tuple. The result is null when
        // no linked document matches.
        return currentDocument.GetAllLinkedDocuments().Values.Select(t => t.Item2)
            .FirstOrDefault(d => IsReferencingDocument(d));
    }

    internal RevitLinkInstance FindLinkInstance(Document currentDocument)
    {
        // Without a stored key there is nothing to match, so link instances are not scanned.
        if (LinkedDocumentKey.IsNullOrEmpty())
        {
            return null;
        }

        return new FilteredElementCollector(currentDocument).OfClass(typeof(RevitLinkInstance))
            .OfCategory(BuiltInCategory.OST_RevitLinks).Cast<RevitLinkInstance>()
            .FirstOrDefault(i => IsReferencingInstance(i));
    }

    public string ReferencePlaneId { get; set; }

    internal ReferencePlane FindReferencePlane(Document currentDocument)
    {
        // A null id becomes an empty string before lookup. The as cast yields null when the
        // element found is not a ReferencePlane.
        return currentDocument.GetElement(ReferencePlaneId ?? string.Empty) as ReferencePlane;
    }

    private bool IsReferencingDocument(Document candidateDocument)
    {
        // This is a containment test, not equality, so a key found anywhere inside
        // LinkedDocumentKey counts as a match.
        return LinkedDocumentKey.ContainsInvariant(candidateDocument.DocumentKey());
    }

    private bool IsReferencingInstance(RevitLinkInstance candidateInstance)
    {
        var candidateDocument = candidateInstance.GetLinkDocument();
        // When the link has no loaded document, a fixed message stands in as the key, so the
        // containment test still runs.
        var candidateKey = candidateDocument is null ? "LinkedDocument is null." : candidateDocument.DocumentKey();
        return LinkedDocumentKey.ContainsInvariant(candidateKey);
    }
}
