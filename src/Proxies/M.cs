// Proxies: each class calls the one real member that its call sites imply, its receiver first.
using System;
using System.Collections.Generic;
using System.IO;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class MEPCurveCast
    {
        /// <summary>
        /// Null for elements that are not MEP curves.
        /// </summary>
        internal static MEPCurve AsMEPCurve(Element element) => element as MEPCurve;
    }



    internal static class Marker021
    {
        /// <summary>
        /// Read through the generated resource manager on each call.
        /// </summary>
        internal static string Invoke() => alleBex.Properties.Resources.Marker021;
    }

    internal static class Marker026
    {
        internal static ParameterSpec GetValue() => ParameterSpec.Length;
    }


    internal static class Marker042
    {
        internal static LocationPoint Invoke(ElementContext context) => context.End;
    }

    internal static class Marker045
    {
        internal static void Invoke(ElementContext context, string value) => context.TemplateName = value;
    }


    internal static class Marker054
    {
        internal static string Create() => alleBex.Properties.Resources.Marker054;

        internal static string Invoke() => alleBex.Properties.Resources.Marker054;
    }


    internal static class Marker058
    {
        internal static System.Windows.Forms.ImageList.ImageCollection Invoke(System.Windows.Forms.ImageList list) => list.Images;
    }

    internal static class Marker070
    {
        internal static string Invoke() => alleBex.Core.Revit.Sheets.SheetsResources.ViewSheetSetNameRequiredError;
    }


    internal static class Marker088
    {
        /// <summary>
        /// Each call returns a new empty list, so callers never share one.
        /// </summary>
        internal static List<string> Get() => new List<string>();

        internal static List<string> Invoke() => new List<string>();

        internal static List<string> Create() => new List<string>();
    }

    internal static class Marker091
    {
        internal static string Get() => alleBex.Properties.Resources.Marker091;
    }

    internal static class Marker093
    {
        internal static ChangeTracker Invoke(IStatusProvider data) => data.StatusInfo;
    }

    internal static class Marker096
    {
        internal static ParameterSpec GetValue() => ParameterSpec.ReinforcementSpacing;
    }

    internal static class Marker098
    {
        /// <summary>
        /// Sets the area inside borders and title bar, so the outer size ends up larger.
        /// </summary>
        internal static void Invoke(System.Windows.Forms.Control control, System.Drawing.Size size) => control.ClientSize = size;
    }

    internal static class Marker103
    {
        internal static string Invoke() => alleBex.Properties.Resources.Marker103;
    }

    internal static class Marker104
    {
        /// <summary>
        /// Disposing a group that was neither committed nor assimilated rolls it back. Both methods
        /// do the same.
        /// </summary>
        internal static void Invoke(TransactionGroup group) => group.Dispose();

        internal static void Call(TransactionGroup group) => group.Dispose();
    }


    internal static class Marker115
    {
        /// <summary>
        /// Parses with the current culture. On failure it returns false and result becomes
        /// DateTime.MinValue, not the value passed in.
        /// </summary>
        internal static bool Invoke(string text, ref DateTime result) => DateTime.TryParse(text, out result);
    }

    internal static class Marker127
    {
        /// <summary>
        /// Accepts duplicates, and null for reference types.
        /// </summary>
        internal static void Invoke<T>(List<T> list, T item) => list.Add(item);
    }

    internal static class Marker132
    {
        internal static void Invoke(DevExpress.XtraGrid.Columns.GridColumn column, DevExpress.Data.UnboundColumnType type) => column.UnboundType = type;
    }

    internal static class MaterialSwatcher
    {
        /// <summary>
        /// The task completes for any HTTP status; only transport failures fault it. A request
        /// message can be sent only once.
        /// </summary>
        internal static System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> Invoke(System.Net.Http.HttpClient client, System.Net.Http.HttpRequestMessage request) => client.SendAsync(request);
    }

    internal static class MaterialsBatchElementLength
    {
        /// <summary>
        /// Counts every element across all dimensions.
        /// </summary>
        internal static int GetLength(Array array) => array.Length;
    }

    internal static class MatteLayer
    {
        internal static string GetMessage() => alleBex.Properties.Resources.MatteLayer;
    }

    internal static class MemberInfoHolder
    {
        internal static System.Reflection.MemberInfo Member => null;
    }

    internal static class MemoryStreamFactory
    {
        /// <summary>
        /// Starts empty at position zero and grows as written; the caller owns and disposes it.
        /// </summary>
        internal static MemoryStream Invoke() => new MemoryStream();
    }

    internal static class MenuBuilder
    {
        /// <summary>
        /// Clipboard access needs an STA thread. Null or empty text throws ArgumentNullException.
        /// </summary>
        internal static void Invoke(string text) => System.Windows.Forms.Clipboard.SetText(text);
    }

    internal static class MenuClickSubscriber
    {
        /// <summary>
        /// Each call adds another subscription, so calling it twice runs the handler twice per
        /// click.
        /// </summary>
        internal static void Invoke(DevExpress.Utils.Menu.DXMenuItem item, EventHandler handler) => item.Click += handler;
    }

    internal static class MenuItemTagReader
    {
        internal static object Invoke(DevExpress.Utils.Menu.DXMenuItem item) => item.Tag;
    }

    internal static class MessageFormatter
    {
        /// <summary>
        /// A rooted later part drops everything before it; for example "a", "b", "\c", "d" gives
        /// "\c\d".
        /// </summary>
        internal static string Get(string path1, string path2, string path3, string path4) => Path.Combine(path1, path2, path3, path4);
    }

    internal static class MessageRouter
    {
        /// <summary>
        /// Runs synchronously on the caller's thread, and exceptions propagate. A null action
        /// throws NullReferenceException.
        /// </summary>
        internal static void Execute(Action action) => action();

        internal static void Invoke(Action action) => action();

        internal static void Call(Action action) => action();
    }

    internal static class MessageShowingSubscriber
    {
        /// <summary>
        /// Each call adds another subscription, so repeated calls run the handler more than once.
        /// </summary>
        internal static void Execute(DevExpress.XtraEditors.XtraInputBoxArgs args, DevExpress.XtraEditors.XtraMessageShowingEventHandler handler) => args.Showing += handler;
    }

    internal static class MessageSource
    {
        internal static string Invoke() => alleBex.Properties.Resources.MessageSource;
    }

    internal static class MethodInfoCaster
    {
        /// <summary>
        /// Throws for constructors, which are a MethodBase but not a MethodInfo.
        /// </summary>
        internal static System.Reflection.MethodInfo CastToMethodInfo(System.Reflection.MethodBase method) => (System.Reflection.MethodInfo)method;
    }

    internal static class MetricsCollector2
    {
        internal static int ec7a59ad40f5a883eaa70a722c8e5266cb0(ElementId id) => id.IntegerValue;
    }


    internal static class ModelTextTypeHandleProvider
    {
        internal static RuntimeTypeHandle GetModelTextTypeHandle() => typeof(ModelText).TypeHandle;
    }


    internal static class ModuleActivator
    {
        /// <summary>
        /// Appends at the end; the order of the collection is the order the items show in.
        /// </summary>
        internal static void Invoke(DevExpress.XtraEditors.Controls.RadioGroupItemCollection items, DevExpress.XtraEditors.Controls.RadioGroupItem item) => items.Add(item);
    }

    internal static class MossPrelude
    {
        internal static string Get() => alleBex.Properties.Resources.MossPrelude;
    }

    internal static class ModelTypeHandleProvider
    {
        internal static RuntimeTypeHandle GetModelTypeHandle() => typeof(RevitProfileExport.ElementParameterNames).TypeHandle;
    }

    internal static class MapperAccessor
    {
        internal static FabricationJoiner Invoke(ScheduleItem item) => item.Mapper;
    }

    internal static class Marker014
    {
        internal static double Invoke(AssignLocationCommand.SpatialNode node) => node.Volume;
    }

    internal static class Marker051
    {
        internal static ScheduleItem Invoke(ConnectorPair2 pair) => pair.Owner;
    }

    internal static class Marker084
    {
        internal static double Call(RunPlacement run) => run.PlacementEnd;
    }

    internal static class Marker055
    {
        internal static Curve Invoke(PartGeometry geometry) => geometry.Curve;
    }

    internal static class Marker109
    {
        internal static string Invoke() => LoginCommand.HelpLinkUrl;
    }

    internal static class Marker029
    {
        internal static int Execute(alleBex.Core.Revit.GlobalUserSettingsDataBase settings) => settings.StartupCount;
    }

    internal static class ModelPurger
    {
        internal static double Call(alleBex.Core.Revit.GlobalUserSettingsDataBase settings) => settings.LastUsedRotationAngle;

        internal static double Invoke(alleBex.Core.Revit.GlobalUserSettingsDataBase settings) => settings.LastUsedRotationAngle;
    }
}
