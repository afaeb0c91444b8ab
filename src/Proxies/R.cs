// Proxies: each class calls the one real member that its call sites imply, its receiver first.
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using alleBex.Core.Revit.Utilities;

namespace alleBex
{
    internal static class RadiusSetter
    {
        internal static void Invoke(Connector connector, double radius) => connector.Radius = radius;
    }


    internal static class RateLimiter
    {
        /// <summary>
        /// The constructor throws on a null or empty method and keeps any other token as given, so
        /// a custom verb passes through unchanged.
        /// </summary>
        internal static System.Net.Http.HttpMethod Call(string method) => new System.Net.Http.HttpMethod(method);
    }

    internal static class RebarMapper
    {
        internal static string Invoke() => alleBex.Properties.Resources.RebarMapper;
    }


    internal static class RecordArrayLength
    {
        /// <summary>
        /// Length counts every element over all dimensions: a 3 by 4 array gives 12.
        /// </summary>
        internal static int GetLength(Array array) => array.Length;
    }


    internal static class RedoStack2
    {
        /// <summary>
        /// Reads UTF-16 characters up to the first null character; IntPtr.Zero gives null rather
        /// than a string.
        /// </summary>
        internal static string Invoke(IntPtr pointer) => System.Runtime.InteropServices.Marshal.PtrToStringUni(pointer);
    }

    internal static class RedwoodHolder
    {
        internal static alleBex.Core.Revit.RunAlignment.AlignmentType Invoke(alleBex.Core.Revit.RunAlignment.AlignmentAndSpacingPreferences preferences) => preferences.ElevationAlignmentType;
    }


    internal static class ReferenceFactory
    {
        internal static Reference Get(Element element) => new Reference(element);
    }

    internal static class ReferencePlaneDirectCaster
    {
        /// <summary>
        /// A direct cast: an element of another class throws InvalidCastException instead of giving
        /// null, while a null element stays null.
        /// </summary>
        internal static ReferencePlane CastToReferencePlane(Element element) => (ReferencePlane)element;
    }


    internal static class RepositoryItemHolder
    {
        internal static DevExpress.XtraEditors.Repository.RepositoryItem RepositoryItem => null;
    }

    internal static class RequestUriReader
    {
        /// <summary>
        /// RequestUri stays null on a request built without one.
        /// </summary>
        internal static Uri Invoke(System.Net.Http.HttpRequestMessage request) => request.RequestUri;
    }


    internal static class ResetExceptionFactory
    {
        internal static NotSupportedException Invoke() => new NotSupportedException();
    }

    internal static class ResourceTextSource
    {
        internal static string Execute(string text) => text.ToUpperInvariant();
        internal static string Invoke(string text) => text.ToUpperInvariant();
        internal static string Normalize(string text) => text.ToUpperInvariant();
    }

    internal static class RetryScheduler
    {
        /// <summary>
        /// The view overload gathers only elements visible in that view; a collector needs at least
        /// one filter before it can be iterated.
        /// </summary>
        internal static FilteredElementCollector Call(Document document, ElementId viewId) => new FilteredElementCollector(document, viewId);
        internal static FilteredElementCollector GetElements(Document document, ICollection<ElementId> elementIds) => new FilteredElementCollector(document, elementIds);
        internal static FilteredElementCollector Invoke(Document document, ElementId viewId) => new FilteredElementCollector(document, viewId);
    }


    internal static class RevisionTracker
    {
        internal static System.Windows.Forms.Form Call(DevExpress.XtraEditors.XtraMessageShowingArgs args) => args.Form;

        internal static System.Windows.Forms.Form Execute(DevExpress.XtraEditors.XtraMessageShowingArgs args) => args.Form;

        internal static System.Windows.Forms.Form Invoke(DevExpress.XtraEditors.XtraMessageShowingArgs args) => args.Form;
    }

    internal static class RiverbedAtlas
    {
        internal static string GetTitle() => global::alleBex.Properties.Resources.RiverbedAtlas;
    }

    internal static class RotorHub
    {
        internal static ConduitSizeSettings Invoke(Document document) => ConduitSizeSettings.GetConduitSizeSettings(document);
    }

    internal static class RouteTable
    {
        /// <summary>
        /// Contains uses the collection's own equality: a HashSet honours its comparer, a List
        /// calls Equals item by item.
        /// </summary>
        internal static bool Call<T>(ICollection<T> collection, T item) => collection.Contains(item);
        internal static bool Invoke<T>(ICollection<T> collection, T item) => collection.Contains(item);
    }

    internal static class RowDataArrayFactory
    {
        /// <summary>
        /// Every slot holds the type's default until assigned; a negative length throws
        /// OverflowException.
        /// </summary>
        internal static DocumentState[] CreateRowDataArray(int length) => new DocumentState[length];
    }


    internal static class RuleArrayLength
    {
        internal static int GetLength(Array array) => array.Length;
    }



    internal static class RunbookLibrary
    {
        /// <summary>
        /// Formatting follows the current culture, which sets the negative sign; 12345 gives
        /// "12345" with no group separator.
        /// </summary>
        internal static string Invoke(ref int value) => value.ToString();
    }

    internal static class ReportBuilder
    {
        internal static Element[] Call(ConnectivityAnalyzer analyzer) => analyzer.InitialSelection;

        internal static Element[] Apply(ConnectivityAnalyzer analyzer) => analyzer.InitialSelection;
    }

    internal static class RunRegistryHolder
    {
        internal static Dictionary<ElementId, RunPlacement> Get(ConnectivityAnalyzer analyzer) => analyzer.PlacementDataByElement;
    }

    internal static class ReceiptPrinter
    {
        internal static Document Call(FabricationJoiner joiner) => joiner.Document;
    }

    internal static class ReefHolder
    {
        internal static PropertiesPanelConfigurationData Invoke() => new PropertiesPanelConfigurationData();
    }

    internal static class ReturnDesk
    {
        internal static void Invoke(RunPathFinder finder, double offset) => finder.CurrentOffset = offset;
    }

    internal static class RunOriginHolder
    {
        internal static XYZ Call(ElementCluster cluster) => cluster.CenterPoint;
    }

    internal static class RowEntryArrayFactory
    {
        internal static ConnectorPair[] CreateArray(int length) => new ConnectorPair[length];
    }

    internal static class RecordSizeSetter
    {
        internal static void Invoke(SheetRecord record, string titleBlockType) => record.TitleBlockType = titleBlockType;
    }

    internal static class RampartSextant
    {
        internal static List<alleBex.Core.Revit.LorbenixApi.Responses.Location> Call() => new List<alleBex.Core.Revit.LorbenixApi.Responses.Location>();
    }

    internal static class RequestValidator
    {
        internal static bool Call(QueuedEvent queuedEvent) => queuedEvent.IsValid;
    }
}
