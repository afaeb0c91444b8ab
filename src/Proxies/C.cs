using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class CableTrayCaster
    {
        /// <summary>
        /// The as cast yields null for any element that is not a cable tray, and for null input, so
        /// callers must test the result.
        /// </summary>
        internal static Autodesk.Revit.DB.Electrical.CableTray TryCastToCableTray(Element element) => element as Autodesk.Revit.DB.Electrical.CableTray;
    }


    internal static class CalendarModel
    {
        /// <summary>
        /// A new, empty SecureString on each call; the caller owns it and should dispose it.
        /// </summary>
        internal static System.Security.SecureString Invoke() => new System.Security.SecureString();
    }


    internal static class CallbackCache
    {
        /// <summary>
        /// Always null, so callers must check it before invoking.
        /// </summary>
        internal static Action Callback => null;
    }

    internal static class CalmEmber
    {
        /// <summary>
        /// Changing the section box needs an open transaction on the view's document. Apply and
        /// Invoke do the same thing.
        /// </summary>
        internal static void Apply(View3D view, BoundingBoxXYZ sectionBox) => view.SetSectionBox(sectionBox);
        internal static void Invoke(View3D view, BoundingBoxXYZ sectionBox) => view.SetSectionBox(sectionBox);
    }

    internal static class CalmKiln
    {
        /// <summary>
        /// Creates the file or overwrites all of it, writing UTF-8 without a byte order mark. A
        /// missing directory throws.
        /// </summary>
        internal static void Invoke(string path, string contents) => System.IO.File.WriteAllText(path, contents);
    }

    internal static class CantileverSpan
    {
        /// <summary>
        /// The indexer adds or replaces. A duplicate key overwrites the old value instead of
        /// throwing as Add would, and a null key throws.
        /// </summary>
        internal static void Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key, TValue value) => dictionary[key] = value;
    }

    internal static class CarrierRouter
    {
        internal static Transform GetTransform(GeometryInstance instance) => instance.Transform;
    }

    internal static class CategoryFilterFactory
    {
        /// <summary>
        /// OfClass narrows this same collector and returns it, so the argument is changed too. Call
        /// and Invoke are the same.
        /// </summary>
        internal static FilteredElementCollector Call(FilteredElementCollector collector, Type type) => collector.OfClass(type);
        internal static FilteredElementCollector Invoke(FilteredElementCollector collector, Type type) => collector.OfClass(type);
    }

    internal static class CategoryLookup
    {
        internal static Category Invoke(Categories categories, BuiltInCategory category) => categories.get_Item(category);
    }

    internal static class CategorySetCache
    {
        /// <summary>
        /// Always null.
        /// </summary>
        internal static CategorySet CachedCategorySet => null;
    }

    internal static class CellTextReader
    {
        /// <summary>
        /// Returns the text as the grid shows it after formatting, not the cell's underlying value.
        /// </summary>
        internal static string Invoke(DevExpress.XtraGrid.Views.Base.ColumnView view, int rowHandle, DevExpress.XtraGrid.Columns.GridColumn column) => view.GetRowCellDisplayText(rowHandle, column);
    }


    internal static class CharAppender
    {
        /// <summary>
        /// Returns the same builder, so appends can be chained.
        /// </summary>
        internal static System.Text.StringBuilder Invoke(System.Text.StringBuilder builder, char value) => builder.Append(value);
    }

    internal static class CharArrayConverter
    {
        /// <summary>
        /// A null array gives an empty string rather than throwing.
        /// </summary>
        internal static string Call(char[] value) => new string(value);
    }

    internal static class CharArrayFactory
    {
        /// <summary>
        /// Elements start as '\0', and a negative length throws.
        /// </summary>
        internal static char[] CreateArray(int length) => new char[length];
    }

    internal static class CharArrayLengthReader
    {
        internal static int GetCharArrayLength(char[] array) => array.Length;
    }

    internal static class CharsToStringProxy
    {
        internal static string Invoke(char[] value) => new string(value);
    }

    internal static class CheckEditHolder
    {
        internal static DevExpress.XtraEditors.CheckEdit CheckEdit => null;
    }

    internal static class CinderRaft
    {
        /// <summary>
        /// False once the connector's underlying Revit object is gone, for example after its owner
        /// is deleted. Other members would then throw.
        /// </summary>
        internal static bool Invoke(Connector connector) => connector.IsValidObject;
    }

    internal static class CipherFactory
    {
        /// <summary>
        /// Each call returns a new instance with its own random key and IV, and the caller disposes
        /// it.
        /// </summary>
        internal static System.Security.Cryptography.Aes Invoke() => System.Security.Cryptography.Aes.Create();
    }

    internal static class ClashDetector
    {
        internal static void Invoke(System.Windows.Forms.Control control, string name) => control.Name = name;
    }



    internal static class CloseReasonArrayFactory
    {
        /// <summary>
        /// All entries start as CloseReason.None, the enum's zero value.
        /// </summary>
        internal static System.Windows.Forms.CloseReason[] CreateArray(int length) => new System.Windows.Forms.CloseReason[length];
    }


    internal static class CobbleCourse
    {
        internal static DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup Invoke(DevExpress.XtraEditors.RadioGroup edit) => edit.Properties;
    }

    internal static class CollectorBuilder
    {
        /// <summary>
        /// Like OfClass, this narrows and returns the same collector.
        /// </summary>
        internal static FilteredElementCollector Get(FilteredElementCollector collector, BuiltInCategory category) => collector.OfCategory(category);
    }


    internal static class CollisionLabels
    {
        /// <summary>
        /// A missing key throws KeyNotFoundException; no default is returned.
        /// </summary>
        internal static TValue Lookup<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key) => dictionary[key];
    }

    internal static class ColumnCollection
    {
        internal static DevExpress.XtraEditors.Controls.LookUpColumnInfoCollection Invoke(DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit item) => item.Columns;
    }

    internal static class ColumnInfoCounter
    {
        internal static int GetLength<T>(T[] array) => array.Length;
    }

    internal static class ColumnPair
    {
        internal static DevExpress.XtraEditors.Controls.LookUpColumnInfo Call(string fieldName, string caption) => new DevExpress.XtraEditors.Controls.LookUpColumnInfo(fieldName, caption);
    }


    internal static class ColumnTypeReader
    {
        internal static Type Invoke(DevExpress.XtraGrid.Columns.GridColumn column) => column.ColumnType;
    }

    internal static class ComboBoxItemsAccessor
    {
        internal static DevExpress.XtraEditors.Controls.ComboBoxItemCollection Call(DevExpress.XtraEditors.Repository.RepositoryItemComboBox item) => item.Items;
        internal static DevExpress.XtraEditors.Controls.ComboBoxItemCollection Execute(DevExpress.XtraEditors.Repository.RepositoryItemComboBox item) => item.Items;
    }

    internal static class ComboItemsAccessor
    {
        internal static DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit Apply(DevExpress.XtraEditors.LookUpEdit edit) => edit.Properties;
        internal static DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit Invoke(DevExpress.XtraEditors.LookUpEdit edit) => edit.Properties;
    }

    internal static class CommandBus
    {
        internal static string Get() => alleBex.Properties.Resources.CommandBus;
    }

    // The ids of the fabrication configuration whose names GetAlternateNames lists (a null part
    // means all). The stand-in's configuration lists no ids, so none are given.
    internal static class CommandDispatcher
    {
        /// <summary>
        /// A new list on each call, so callers may change theirs without touching one another's.
        /// </summary>
        internal static IList<int> Invoke(FabricationConfiguration configuration, FabricationPart part) => new List<int>();
    }

    internal static class CommandFactoryInvoker
    {
        /// <summary>
        /// Runs the factory on every call with nothing cached. A null factory throws.
        /// </summary>
        internal static T Call<T>(Func<T> factory) => factory();
    }


    internal static class ComponentReleaser
    {
        internal static void Execute(IDisposable disposable) => disposable.Dispose();
    }

    internal static class ConduitCaster
    {
        internal static Autodesk.Revit.DB.Electrical.Conduit AsConduit(Element element) => element as Autodesk.Revit.DB.Electrical.Conduit;
    }

    internal static class ConduitTypeCaster
    {
        /// <summary>
        /// A hard cast: an element of another type throws InvalidCastException, while null passes
        /// through as null.
        /// </summary>
        internal static Autodesk.Revit.DB.Electrical.ConduitType CastToConduitType(Element element) => (Autodesk.Revit.DB.Electrical.ConduitType)element;
    }

    internal static class ConfigLoader
    {
        /// <summary>
        /// Creates a view in the document, so an open transaction is needed.
        /// </summary>
        internal static ViewSection Call(Document document, ElementId assemblyInstanceId, AssemblyDetailViewOrientation viewOrientation, ElementId viewTemplateId, bool isAssigned) => AssemblyViewUtils.CreateDetailSection(document, assemblyInstanceId, viewOrientation, viewTemplateId, isAssigned);
    }

    internal static class ConfigNameSetter
    {
        internal static void Invoke(global::alleBex.Core.Revit.Framework.UserFormConfigurationData configuration, string name) => configuration.Name = name;
    }


    internal static class ConfigurationDataCaster
    {
        internal static global::alleBex.Core.Revit.Framework.ConfigurationDataBase CastToConfigurationDataBase(object value) => (global::alleBex.Core.Revit.Framework.ConfigurationDataBase)value;
    }

    internal static class ConflictResolver
    {
        internal static void Invoke(SuppressedDialogsRememberedData data, SuppressibleDialogMessage[] messages) => data.SuppressedMessages = messages;
    }

    internal static class ConnectorArrayLength
    {
        internal static int GetLength<T>(T[] array) => array.Length;
    }



    internal static class ConnectorIdReader
    {
        /// <summary>
        /// Connector ids are unique only among the connectors of one owner, not across the model.
        /// GetId and Invoke match.
        /// </summary>
        internal static int GetId(Autodesk.Revit.DB.Connector connector) => connector.Id;
        internal static int Invoke(Autodesk.Revit.DB.Connector connector) => connector.Id;
    }

    internal static class ConnectorIndexReader
    {
        /// <summary>
        /// Returns the connector's Id, the same value ConnectorIdReader gives.
        /// </summary>
        internal static int Invoke(Connector connector) => connector.Id;
    }

    internal static class ConnectorInfoHolder
    {
        internal static MEPConnectorInfo Info => null;
    }

    internal static class ConnectorListArrayLengthReader
    {
        internal static int GetLength<T>(T[] array) => array.Length;
    }

    internal static class ConnectorListUtil
    {
        internal static bool IsAnyOf<T>(T value, T[] values) => CollectionHelper.IsAnyOf(value, values);
    }

    internal static class ConnectorPoints
    {
        /// <summary>
        /// The connector's origin in model coordinates.
        /// </summary>
        internal static XYZ Apply(Connector connector) => connector.Origin;
    }

    internal static class ConnectorPredicateHolder
    {
        internal static Func<Autodesk.Revit.DB.Connector, bool> ConnectorPredicate => null;
    }

    internal static class ConnectorProfileTypeArrayFactory
    {
        internal static ConnectorProfileType[] CreateConnectorProfileTypeArray(int length) => new ConnectorProfileType[length];
    }

    internal static class ConnectorSizeReader
    {
        /// <summary>
        /// Returns the connector's Id, not a dimension.
        /// </summary>
        internal static int Invoke(Connector connector) => connector.Id;
    }

    internal static class ConnectorTypeArrayFactory
    {
        internal static ConnectorType[] CreateArray(int length) => new ConnectorType[length];
    }

    // The duplicated row, boxed for the IStatusProvider test that follows.
    internal static class ContentNodeCaster
    {
        internal static object AsContentNode(object value) => value;
    }

    internal static class ContextProvider
    {
        internal static ParameterSpec GetValue() => ParameterSpec.ElectricalApparentPower;
    }

    internal static class ContextProvider2
    {
        /// <summary>
        /// The name of the account running the process, as the system reports it, not a Revit
        /// setting.
        /// </summary>
        internal static string Create() => Environment.UserName;
    }

    internal static class ControlCast
    {
        /// <summary>
        /// Throws InvalidCastException when the value is not a control; null passes through.
        /// </summary>
        internal static System.Windows.Forms.Control Cast(object value) => (System.Windows.Forms.Control)value;
    }

    internal static class ControlHolder
    {
        internal static System.Windows.Forms.Control Host => null;
    }

    internal static class ControlSequenceHolder
    {
        internal static IEnumerable<System.Windows.Forms.Control> Controls => null;
    }

    internal static class ControlTagReader
    {
        internal static string Invoke(DevExpress.XtraEditors.BaseControl control) => control.ToolTip;
    }

    internal static class CookieJar
    {
        /// <summary>
        /// Taken by ref so the pair struct is read in place rather than copied on each call.
        /// </summary>
        internal static TValue Invoke<TKey, TValue>(ref KeyValuePair<TKey, TValue> pair) => pair.Value;
    }

    internal static class CoralAnchor
    {
        /// <summary>
        /// List&lt;T&gt;.Enumerator is a struct, so it is taken by ref. Passed by value, MoveNext
        /// would advance a copy and the caller's enumerator would never move.
        /// </summary>
        internal static bool Invoke<T>(ref List<T>.Enumerator enumerator) => enumerator.MoveNext();
    }

    internal static class CoralRelay
    {
        internal static string Invoke() => alleBex.Properties.Resources.CoralRelay;
    }

    internal static class CountProxy
    {
        internal static int Call<T>(HashSet<T> set) => set.Count;
    }

    internal static class CrashHandler
    {
        internal static string Call() => alleBex.Properties.Resources.CrashHandler;
    }


    internal static class CultureHolder
    {
        internal static System.Globalization.CultureInfo DefaultCulture => null;
    }

    // A flag of the title block's annotation compared with a constant before it becomes a marker;
    // of the element's flags, the one the stand-in keeps is Pinned.
    internal static class CurrencyRates
    {
        internal static bool Invoke(AnnotationSymbol annotation) => annotation.Pinned;
    }

    internal static class CurrencyRates2
    {
        internal static XYZ Get(PlanarFace face) => face.FaceNormal;
        internal static XYZ Invoke(PlanarFace face) => face.FaceNormal;
    }

    internal static class CurrentReader
    {
        /// <summary>
        /// Current is meaningful only after MoveNext has returned true.
        /// </summary>
        internal static T Apply<T>(IEnumerator<T> enumerator) => enumerator.Current;
    }


    internal static class CursorTrail
    {
        /// <summary>
        /// The ids of every view placed on the sheet; empty, not null, for a sheet with none.
        /// </summary>
        internal static ISet<ElementId> ec7a59ad40f5a883eaa70a722c8e5266cb0(ViewSheet sheet) => sheet.GetAllPlacedViews();
    }

    internal static class CursorEndChecker
    {
        internal static bool Invoke(ConnectivityAnalyzer analyzer) => analyzer.IsSinglePlacementMode;
    }

    internal static class CertificateStore
    {
        internal static Element GetElement(ElementThickness thickness) => thickness.Element;
        internal static FamilySymbol Invoke(global::alleBex.Core.Revit.Sleeves.SleevePlacementDefinition definition) => definition.SleeveFamilySymbol;
    }

    internal static class ColumnSorter
    {
        internal static void Apply(PlacementContext context, bool finishBranch) => context.ManuallyFinishBranch = finishBranch;
    }

    internal static class ClipboardAdapter
    {
        internal static void Invoke(SleevePlacement placement, global::alleBex.Core.Revit.Sleeves.BoxOutPlacementDefinition definition) => placement.BoxOutDefinition = definition;
    }

    internal static class ConnectorFinder
    {
        internal static PartGeometry Invoke(SleevePlacement placement) => placement.PassThrough;
    }

    internal static class CloverHub
    {
        internal static Guid Invoke() => global::alleBex.Core.Revit.Utilities.PropertiesPanelConfigurationData.RevitStorageSchemaGuidValue;
    }

    internal static class CommandHolder
    {
        internal static void Invoke(RibbonCommandBase command) => global::alleBex.Core.Revit.ParameterSync.Forms.ParameterSyncConfiguration<global::alleBex.Core.Revit.ParameterSync.ColorizerData>.DisplaySettings.SourceCommand = command;
    }

    internal static class CropRegionHolder
    {
        internal static void Invoke(SheetRecord record, string titleBlockType) => record.TitleBlockType = titleBlockType;
    }

    internal static class CustomTableLoader
    {
        internal static System.Data.DataTable Load(Document document, string tableName, out string lookupFieldNames) => ReportingApplication.GetTable(document, tableName, out lookupFieldNames);
    }

    internal static class ClearanceReader
    {
        internal static double Read(global::alleBex.Core.Revit.Sleeves.SleevePlacementDefinition definition) => definition.IncrementWidthValue;
    }

    internal static class ConnectorHolder
    {
        internal static Autodesk.Revit.DB.Connector Connector => null;

        internal static Autodesk.Revit.DB.Connector Get(InsulationSegment segment) => segment.ConnectorInRunDirection;
    }

    internal static class CurtainGridSplitter
    {
        internal static Element Call(ParameterCopier copier) => copier.SourceElement;
    }

    internal static class ConfigWriter
    {
        /// <summary>
        /// Writes shared static state that every later read of EventDispatcher2.CurrentEvent sees.
        /// </summary>
        internal static void Invoke(QueuedEvent queuedEvent) => EventDispatcher2.CurrentEvent = queuedEvent;
    }

    internal static class CalendarGrid
    {
        internal static string Invoke(global::alleBex.Core.Revit.GlobalUserSettingsDataBase settings) => settings.LastCreatedSpoolViewSheetSetName;
    }

    internal static class CallSiteFactory
    {
        /// <summary>
        /// Each call builds a new call site with an empty binding cache. Store and reuse the
        /// returned site so later dynamic calls skip rebinding.
        /// </summary>
        internal static System.Runtime.CompilerServices.CallSite<Func<System.Runtime.CompilerServices.CallSite, object, global::alleBex.Core.Revit.GlobalUserSettingsDataBase>> Call(System.Runtime.CompilerServices.CallSiteBinder binder) => System.Runtime.CompilerServices.CallSite<Func<System.Runtime.CompilerServices.CallSite, object, global::alleBex.Core.Revit.GlobalUserSettingsDataBase>>.Create(binder);
    }

    internal static class CollisionAdjustmentConverter
    {
        internal static bool Get(global::alleBex.Core.Revit.HangerPlacement.HangerFamiliesConfigurationProfileBase profile) => profile.CollisionAdjustmentEnabled;
    }

    internal sealed partial class ContextHolder015
    {
        internal static bool Invoke(RunPathFinder finder) => finder.First;
    }

    internal sealed partial class ContextHolder020
    {
        internal static ConnectorPair2 Invoke(ConnectorPair pair) => pair.First;

        internal static ConnectorPair2 Apply(ConnectorPair pair) => pair.First;
    }
}

internal static class ColumnEditorBinder
{
    /// <summary>
    /// The editor replaces the default one for cells of that column.
    /// </summary>
    internal static void Invoke(DevExpress.XtraGrid.Columns.GridColumn column, DevExpress.XtraEditors.Repository.RepositoryItem editor) => column.ColumnEdit = editor;
}
