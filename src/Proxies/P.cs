// Proxies: each class calls the one real member that its call sites imply, its receiver first.
using System;
using System.Collections.Generic;
using System.IO;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Sleeves;
using alleBex.Core.Revit.Utilities;

namespace alleBex
{

    internal static class PacketSink
    {
        /// <summary>
        /// Exceptions from the function propagate unchanged. A null function throws
        /// NullReferenceException.
        /// </summary>
        internal static TResult Invoke<T1, T2, TResult>(Func<T1, T2, TResult> function, T1 arg1, T2 arg2) => function(arg1, arg2);
    }

    internal static class PairKeyAccessor
    {
        /// <summary>
        /// Taken by reference so the struct is not copied; only the key is read.
        /// </summary>
        internal static TKey Invoke<TKey, TValue>(ref KeyValuePair<TKey, TValue> pair) => pair.Key;
    }




    internal static class PaleAnchor
    {
        internal static void Execute(alleBex.Core.Revit.ProductInfo.NotificationInfo info, double value) => info.CheckInterval = value;
    }

    internal static class PaleMarker
    {
        /// <summary>
        /// Searches only the top folder, and a missing folder throws DirectoryNotFoundException. A
        /// three-letter extension pattern such as "*.txt" also matches longer extensions such as
        /// ".txta".
        /// </summary>
        internal static string[] Invoke(string path, string searchPattern) => Directory.GetFiles(path, searchPattern);
    }

    internal static class PalmHolder
    {
        /// <summary>
        /// Null when no resource has that name. Names are case-sensitive, and the caller disposes
        /// the stream.
        /// </summary>
        internal static Stream Invoke(System.Reflection.Assembly assembly, string name) => assembly.GetManifestResourceStream(name);
    }

    internal static class PanelTitleFormat
    {
        internal static string Invoke() => alleBex.Properties.Resources.PanelTitleFormat;
    }

    internal static class ParameterBinder
    {
        internal static object Invoke(DevExpress.XtraGrid.Views.Base.ColumnView view) => view.DataSource;
    }

    internal static class ParameterCheckHolder
    {
        internal static bool Call(FabricationPart part, int customId) => part.HasCustomData(customId);
    }

    internal static class ParameterElementCaster
    {
        /// <summary>
        /// Throws InvalidCastException for any other element type.
        /// </summary>
        internal static ParameterElement CastToParameterElement(Element element) => (ParameterElement)element;
    }

    internal static class ParameterExpressionArrayFactory
    {
        /// <summary>
        /// Entries start null.
        /// </summary>
        internal static System.Linq.Expressions.ParameterExpression[] CreateParameterExpressionArray(int length) => new System.Linq.Expressions.ParameterExpression[length];
    }

    internal static class ParameterSetter
    {
        /// <summary>
        /// Must run inside an open transaction. The value is in Revit internal units, for example
        /// feet for lengths.
        /// </summary>
        internal static bool Invoke(Parameter parameter, double value) => parameter.Set(value);
    }

    internal static class ParameterValidator
    {
        /// <summary>
        /// Pressing Esc throws OperationCanceledException.
        /// </summary>
        internal static Reference Invoke(Autodesk.Revit.UI.Selection.Selection selection, Autodesk.Revit.UI.Selection.ObjectType objectType, string statusPrompt) => selection.PickObject(objectType, statusPrompt);
    }

    internal static class PartEnumeratorFactory
    {
        /// <summary>
        /// The caller owns the enumerator and must dispose it.
        /// </summary>
        internal static IEnumerator<T> Invoke<T>(IEnumerable<T> source) => source.GetEnumerator();
    }

    internal static class PauseHolder
    {
        /// <summary>
        /// Blocks the calling thread, so on the UI thread the window stops responding. Zero only
        /// yields, -1 waits forever, and other negative values throw.
        /// </summary>
        internal static void Invoke(int milliseconds) => System.Threading.Thread.Sleep(milliseconds);
    }

    internal static class PhaseFilterBuilder
    {
        /// <summary>
        /// Throws InvalidOperationException when no value is set.
        /// </summary>
        internal static T Invoke<T>(ref T? value) where T : struct => value.Value;
    }

    internal static class PictureEditImageSetter
    {
        internal static void Invoke(DevExpress.XtraEditors.PictureEdit pictureEdit, System.Drawing.Image image) => pictureEdit.Image = image;
    }

    internal static class PinBoard
    {
        internal static DevExpress.XtraGrid.Columns.GridColumn Invoke(DevExpress.XtraGrid.Views.Base.ColumnView view) => view.FocusedColumn;
    }

    internal static class PipeCaster
    {
        /// <summary>
        /// Null for any element that is not a pipe.
        /// </summary>
        internal static Autodesk.Revit.DB.Plumbing.Pipe AsPipe(Element element) => element as Autodesk.Revit.DB.Plumbing.Pipe;
    }

    internal static class PipingBasisHolder
    {
        /// <summary>
        /// With normalized true the parameter runs from 0 to 1 over a bound curve, so 0.5 is the
        /// midpoint. With false it is the curve's raw parameter.
        /// </summary>
        internal static XYZ Get(Curve curve, double parameter, bool normalized) => curve.Evaluate(parameter, normalized);
    }





    internal static class PlainPacket
    {
        internal static string Invoke(DevExpress.XtraGrid.Columns.GridColumn column) => column.Caption;
    }

    internal static class PlainRelay
    {
        internal static ParameterSpec GetValue() => ParameterSpec.MassPerUnitArea;
    }


    internal static class PluginHost3
    {
        internal static string Invoke(FabricationServiceButton button) => button.Name;
    }

    internal static class PointGetter
    {
        internal static LocationPoint Invoke(ElementContext context) => context.Start;
    }

    internal static class PointXReader
    {
        internal static double Call(SurveyPoint2 point) => point.X;
    }

    internal static class PondHolder
    {
        /// <summary>
        /// Adds or replaces; unlike Add it never throws on a duplicate key.
        /// </summary>
        internal static void Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key, TValue value) => dictionary[key] = value;
    }

    internal static class PoplarHolder
    {
        /// <summary>
        /// Ticks arrive on the UI thread's message loop. Starting a timer that is already running
        /// changes nothing.
        /// </summary>
        internal static void Execute(System.Windows.Forms.Timer timer) => timer.Start();
    }

    internal static class PostCommandName
    {
        internal static string Invoke() => alleBex.Properties.Resources.PostCommandName;
    }

    internal static class PostCommandToolTip
    {
        internal static string Invoke() => alleBex.Properties.Resources.PostCommandToolTip;
    }

    internal static class PostMethodHolder
    {
        internal static System.Net.Http.HttpMethod Call() => System.Net.Http.HttpMethod.Post;
    }

    internal static class PresenceBeacon
    {
        internal static Connector Call(ElementRecord record) => record.Connector;
    }

    internal static class PrimarySectionFactory
    {
        /// <summary>
        /// Must run inside an open transaction on the document.
        /// </summary>
        internal static ViewSection Invoke(Document document, ElementId viewFamilyTypeId, BoundingBoxXYZ sectionBox) => ViewSection.CreateSection(document, viewFamilyTypeId, sectionBox);
    }

    internal static class PrintRangeSetter
    {
        internal static void Execute(PrintManager printManager, PrintRange range) => printManager.PrintRange = range;
    }

    internal static class ProfileCard
    {
        /// <summary>
        /// Taken by reference so the struct is not copied; it is only read.
        /// </summary>
        internal static TValue Call<TKey, TValue>(ref KeyValuePair<TKey, TValue> pair) => pair.Value;
    }




    internal static class PromptCaption
    {
        internal static string Invoke() => alleBex.Properties.Resources.PromptCaption;
    }

    internal static class PromptHolder
    {
        internal static string GetValue() => alleBex.Properties.Resources.PromptHolder;
    }



    internal static class ProxyResolver
    {
        /// <summary>
        /// Exceptions from the function propagate unchanged. A null function throws
        /// NullReferenceException.
        /// </summary>
        internal static TResult Invoke<T, TResult>(Func<T, TResult> function, T arg) => function(arg);
    }

    internal static class PushButtonFlagSetter
    {
        internal static void Invoke(Autodesk.Revit.UI.RibbonItem item, bool visible) => item.Visible = visible;
    }

    internal static class PairListReader
    {
        internal static ConnectorPair[] Invoke(ScheduleItem item) => item.IntersectionTests;
    }

    internal static class PairsReader
    {
        internal static ConnectorPair[] Call(FabricationJoiner joiner) => joiner.Pairs;
    }

    internal static class PlateauHolder
    {
        internal static Document Invoke(AssemblySheetBuilder builder) => builder.Document;
    }

    internal static class PlacementAccessor
    {
        internal static PartGeometry Invoke(SleevePlacement placement) => placement.PassThrough;
    }

    internal static class PlacementGeometryHolder
    {
        internal static PartGeometry Invoke(SleevePlacement placement) => placement.PassThrough;
    }

    internal static class PlacementInstanceSetter
    {
        internal static void Set(SleevePlacement placement, FamilyInstance instance) => placement.PlacedSleeve = instance;
    }

    internal static class PairSecondReader
    {
        internal static ConnectorPair2 Invoke(ConnectorPair pair) => pair.Second;
    }

    internal static class ProfileMapHolder
    {
        /// <summary>
        /// Always null.
        /// </summary>
        internal static ProfileMap Profiles => null;
    }

    internal static class PackageTagger
    {
        internal static void Invoke(SheetRecord record, string titleBlockType) => record.TitleBlockType = titleBlockType;
    }

    internal static class PropertiesPanelProfileDataTypeHandle
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(PropertiesPanelProfileData).TypeHandle;
    }

    internal static class ProviderTypeHandle
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(LoginCommand).TypeHandle;
    }

    internal static class PlacementNameReader
    {
        internal static string Invoke(BoxOutPlacementDefinition definition) => definition.RuleName;
    }

    internal static class ProfileNameAccessor
    {
        internal static string Invoke(alleBex.Core.Revit.HangerPlacement.HangerFamiliesConfigurationProfileBase profile) => profile.Name;

        internal static string Apply(alleBex.Core.Revit.HangerPlacement.HangerFamiliesConfigurationProfileBase profile) => profile.Name;

        /// <summary>
        /// All three methods return the same name.
        /// </summary>
        internal static string GetName(alleBex.Core.Revit.HangerPlacement.HangerFamiliesConfigurationProfileBase profile) => profile.Name;
    }

    internal static class ProfileNameWriter
    {
        internal static void SetName(global::alleBex.Core.Revit.HangerPlacement.HangerFamiliesConfigurationProfileBase profile, string name) => profile.Name = name;
    }
}
