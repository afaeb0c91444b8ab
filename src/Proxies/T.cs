// Proxy classes: each wraps one real member, its receiver first.
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using alleBex.Core.Revit.HangerPlacement;
using alleBex.Core.Revit.ProductInfo;
using alleBex.Core.Revit.Sleeves;
using Binding = Autodesk.Revit.DB.Binding;

namespace alleBex
{

    internal static class TableIndexer
    {
        /// <summary>
        /// Returns the menu's own collection, so adding to it changes the menu.
        /// </summary>
        internal static DXMenuItemCollection Invoke(DXPopupMenu menu) => menu.Items;
    }




    internal static class TamarackHolder
    {
        internal static void Call(HotKeyBinding binding, string familyId) => binding.FamilyId = familyId;
    }

    internal static class TaskNameKeys
    {
        internal static string AssemblySpool() => global::alleBex.Properties.Resources.TaskNameKeys;
    }

    internal static class TaskScheduler2
    {
        /// <summary>
        /// Returns false and leaves the set unchanged when the item is already present.
        /// </summary>
        internal static bool Invoke<T>(HashSet<T> set, T item) => set.Add(item);
    }


    internal static class TetherCord
    {
        internal static void Call(HotKeyBinding binding, string key) => binding.Key = key;
    }

    internal static class TextCheck
    {
        /// <summary>
        /// True for null as well as for a zero-length string.
        /// </summary>
        internal static bool IsEmpty(string text) => string.IsNullOrEmpty(text);
    }

    internal static class TextMatcher
    {
        internal static bool Invoke(string text, string value, StringComparison comparisonType) => text.StartsWith(value, comparisonType);
    }

    internal static class TextTokenizer
    {
        internal static string Invoke() => global::alleBex.Properties.Resources.TextTokenizer;
    }

    internal static class ThemeManager
    {
        internal static ParameterSpec GetValue() => ParameterSpec.AreaForce;
    }


    internal static class ThreadContext
    {
        internal static int Invoke() => Environment.CurrentManagedThreadId;
    }


    internal static class TimeSlicer
    {
        internal static bool IsMatch(ForgeTypeId forgeTypeId) => Category.IsBuiltInCategory(forgeTypeId);
    }

    internal static class TimeZoneMap
    {
        /// <summary>
        /// May return null when no new process is started, for example when an existing one is
        /// reused.
        /// </summary>
        internal static Process Invoke(string fileName) => Process.Start(fileName);
    }

    internal static class TimerFactory
    {
        /// <summary>
        /// The timer ticks on the UI message loop, and the caller owns it and must dispose it.
        /// </summary>
        internal static System.Windows.Forms.Timer Invoke() => new System.Windows.Forms.Timer();
    }

    internal static class TimerPool
    {
        internal static ParameterSpec GetValue() => ParameterSpec.HVACViscosity;
    }

    internal static class TimerService
    {
        internal static ParameterSpec GetValue() => ParameterSpec.Slope;
    }

    internal static class Token001
    {
        internal static GridColumn Invoke(ColumnBinding binding) => binding.Column;
    }

    internal static class Token011
    {
        /// <summary>
        /// On .NET Core string hashes are randomized per process, so the value must not be
        /// persisted or compared across runs.
        /// </summary>
        internal static int GetHash(string text) => text.GetHashCode();
    }



    internal static class Token018
    {
        internal static string Invoke() => global::alleBex.Properties.Resources.Token018;
    }

    internal static class Token020
    {
        internal static bool Execute(NotificationInfo info) => info.IncludeNormalInIndicator;
    }

    internal static class Token028
    {
        /// <summary>
        /// In Write mode the final block is written only by FlushFinalBlock or Dispose, and by
        /// default disposing the CryptoStream also disposes the wrapped stream.
        /// </summary>
        internal static CryptoStream Invoke(Stream stream, ICryptoTransform transform, CryptoStreamMode mode) => new CryptoStream(stream, transform, mode);
    }

    internal static class Token030
    {
        /// <summary>
        /// Returns false on a duplicate; the set is not modified then.
        /// </summary>
        internal static bool Invoke<T>(HashSet<T> set, T item) => set.Add(item);
    }

    internal static class Token031
    {
        internal static string Call() => global::alleBex.Properties.Resources.Token031;
    }

    internal static class Token032
    {
        internal static ParameterSpec GetValue() => ParameterSpec.HVACPressure;
    }

    internal static class Token042
    {
        /// <summary>
        /// Replaces any existing Authorization header, and assigning null removes it.
        /// </summary>
        internal static void Invoke(HttpRequestHeaders headers, AuthenticationHeaderValue value) => headers.Authorization = value;
    }


    internal static class Token049
    {
        internal static GridOptionsBehavior Invoke(GridView view) => view.OptionsBehavior;
    }

    internal static class Token052
    {
        internal static string Invoke() => global::alleBex.Properties.Resources.Token052;
    }

    internal static class Token057
    {
        /// <summary>
        /// Returns the smaller argument, for example (3, 7) gives 3.
        /// </summary>
        internal static int Call(int a, int b) => Math.Min(a, b);
        internal static int Invoke(int a, int b) => Math.Min(a, b);
    }


    internal static class Token060
    {
        internal static bool Apply(Element element) => element.Pinned;
        internal static bool Invoke(Element element) => element.Pinned;
    }

    internal static class Token061
    {
        internal static bool Invoke(ElementContext context) => context.IsSchedule;
    }

    internal static class Token089
    {
        internal static ParameterSpec GetValue() => ParameterSpec.SectionModulus;
    }





    internal static class Token114
    {
        internal static MEPConnectorInfo Apply(Connector connector) => connector.GetMEPConnectorInfo();
        internal static MEPConnectorInfo Call(Connector connector) => connector.GetMEPConnectorInfo();
        internal static MEPConnectorInfo GetConnectorInfo(Connector connector) => connector.GetMEPConnectorInfo();
        internal static MEPConnectorInfo Invoke(Connector connector) => connector.GetMEPConnectorInfo();
    }



    internal static class Token135
    {
        /// <summary>
        /// Valid only after MoveNext has returned true; before that or past the end the value is
        /// undefined.
        /// </summary>
        internal static T Invoke<T>(IEnumerator<T> enumerator) => enumerator.Current;
    }

    internal static class Token137
    {
        /// <summary>
        /// Replaces every occurrence and returns a new string; the input is unchanged.
        /// </summary>
        internal static string Invoke(string text, char oldChar, char newChar) => text.Replace(oldChar, newChar);
    }

    internal static class TooltipCache
    {
        /// <summary>
        /// Returns the same sequence instance and only narrows the static type, so no copy is made.
        /// </summary>
        internal static IEnumerable<string> Invoke(IEnumerable<string> linkedModelNames) => linkedModelNames.AsEnumerable();
    }

    internal static class TooltipText
    {
        internal static string Get() => global::alleBex.Properties.Resources.TooltipText;
    }

    internal static class TooltipTextHolder
    {
        internal static string Call() => global::alleBex.Properties.Resources.TooltipTextHolder;
    }

    internal static class TransactionGroupHolder
    {
        internal static TransactionGroup Group => null;
    }

    internal static class TransactionGroupRollback
    {
        /// <summary>
        /// Undoes every transaction committed since the group started, so the group must be
        /// started.
        /// </summary>
        internal static TransactionStatus Invoke(TransactionGroup group) => group.RollBack();
    }

    internal static class TransactionGroupStarter
    {
        /// <summary>
        /// A group that is already started cannot be started again; the transactions committed
        /// inside it are later assimilated or rolled back together.
        /// </summary>
        internal static TransactionStatus Call(TransactionGroup group) => group.Start();
        internal static TransactionStatus Invoke(TransactionGroup group) => group.Start();
        internal static TransactionStatus Run(TransactionGroup group) => group.Start();
    }

    internal static class TransactionNameProvider
    {
        internal static Selection Apply(UIDocument uiDocument) => uiDocument.Selection;
        internal static Selection Call(UIDocument uiDocument) => uiDocument.Selection;
        internal static Selection Get(UIDocument uiDocument) => uiDocument.Selection;
        internal static Selection Invoke(UIDocument uiDocument) => uiDocument.Selection;
    }

    internal static class TransactionNameSource
    {
        internal static string Invoke() => global::alleBex.Properties.Resources.TransactionNameSource;
    }

    internal static class TransformAxisHolder
    {
        /// <summary>
        /// The image of the X axis under the transform, without the origin offset.
        /// </summary>
        internal static XYZ Apply(Transform transform) => transform.BasisX;
        internal static XYZ Call(Transform transform) => transform.BasisX;
    }

    internal static class TransformAxisReader
    {
        /// <summary>
        /// The image of the Z axis under the transform, without the origin offset.
        /// </summary>
        internal static XYZ Invoke(Transform transform) => transform.BasisZ;
    }

    internal static class TransformBuilder
    {
        /// <summary>
        /// Revit rejects an up direction that is not perpendicular to the forward direction.
        /// </summary>
        internal static ViewOrientation3D Invoke(XYZ eyePosition, XYZ upDirection, XYZ forwardDirection) => new ViewOrientation3D(eyePosition, upDirection, forwardDirection);
    }

    internal static class TransformHolder
    {
        /// <summary>
        /// Returns a new transform. For a pure translation by (1,2,3), the inverse translates by
        /// (-1,-2,-3).
        /// </summary>
        internal static Transform Call(Transform transform) => transform.Inverse;
        /// <summary>
        /// Origin (0,0,0) with basis vectors (1,0,0), (0,1,0), (0,0,1).
        /// </summary>
        internal static Transform Matrix => Transform.Identity;
    }

    internal static class TransformOriginHolder
    {
        internal static XYZ Invoke(Transform transform) => transform.Origin;
    }

    internal static class TypeArrayFactory
    {
        /// <summary>
        /// Every element starts as null. A negative length throws OverflowException.
        /// </summary>
        internal static Type[] CreateArray(int length) => new Type[length];
    }

    internal static class TypeArrayHolder
    {
        internal static Type[] Types => null;
    }

    internal static class TypeBindingCaster
    {
        /// <summary>
        /// Null for any binding that is not a TypeBinding, such as an InstanceBinding.
        /// </summary>
        internal static TypeBinding AsTypeBinding(Binding binding) => binding as TypeBinding;
    }


    internal static class TypedElementArrayLengthHelper
    {
        internal static int GetTypedElementArrayLength<T>(T[] array) => array.Length;
    }

    internal static class Token120
    {
        internal static FamilySymbol[] Invoke(HangerPlacementBase hanger) => hanger.Symbols;
    }

    internal static class TableDefinitionHolder
    {
        internal static RunPlacement DefaultTableDefinition => null;
    }

    internal static class Token093
    {
        internal static Document Invoke(SheetSetPrinter printer) => printer.Document;
    }

    internal static class Token045
    {
        internal static void Call(SpoolSheetManager.SpoolSheetTask task, string messageId) => task.MessageId = messageId;
    }

    internal static class Token058
    {
        internal static bool Invoke(SheetCreator creator) => creator.AssignTemplate;
    }

    internal static class TypeDuplicator
    {
        internal static SleevePlacementDefinition Invoke(SleevePlacement placement) => placement.Definition;
    }

    internal static class TagPlacer
    {
        internal static void Invoke(RibbonCommandBase command) => global::alleBex.Core.Revit.ParameterSync.Forms.ParameterSyncConfiguration<global::alleBex.Core.Revit.ParameterSync.MacroExecutionData>.DisplaySettings.SourceCommand = command;
    }

    internal static class TestRuleGetter
    {
        internal static global::alleBex.Core.Revit.Utilities.PowerShellTestRule Invoke() => PowerShellScriptCommand.TestRule;
    }

    internal static class Token017
    {
        internal static string Invoke() => SelectionFilterCommand.HelpLinkUrl;
    }

    internal static class Token102
    {
        internal static Func<Autodesk.Revit.DB.Connector[], Autodesk.Revit.DB.Connector[], bool> GetValue() => TrimConnectorsCommand.MultiTrimExtension;
    }

    internal static class Token016
    {
        internal static double Get(HangerPlacementConfigurationData configuration) => configuration.DistanceBelowLevel;
    }

    internal static class Token092
    {
        internal static UnitSettings GetUnit(UnitFieldHandler handler) => handler.Unit;
    }

    internal static class Token122
    {
        internal static InsulationSegment[] Get(LineElements line) => line.Elements;
        internal static InsulationSegment[] Invoke(LineElements line) => line.Elements;
    }

    internal static class Token104
    {
        internal static string Invoke(alleBex.Core.Revit.LorbenixApi.Responses.Location location) => location.locationIdentifier;
    }

    internal static class Token126
    {
        internal static string Get() => ResourceSource.RevitVersion;
    }

    internal static class TableRow
    {
        internal static alleBex.Core.Revit.LorbenixApi.Responses.Location[] Invoke(alleBex.Core.Revit.LorbenixApi.Responses.Locations page) => page.data;
    }

    internal static class TagStyleCaster
    {
        /// <summary>
        /// Throws InvalidCastException when value is not a ValidatedForm; ThirdPartyAsCaster
        /// returns null instead.
        /// </summary>
        internal static ValidatedForm CastToTagStyle(object value) => (ValidatedForm)value;
    }

    internal static class ThirdPartyAsCaster
    {
        internal static ValidatedForm AsThirdParty(object value) => value as ValidatedForm;
    }

    internal static class Tier1Selector
    {
        internal static StrutTierData Call(HangerFamiliesConfigurationProfileBase profile) => profile.StrutTier1;
    }
}
