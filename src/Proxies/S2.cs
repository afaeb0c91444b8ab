// Proxy classes: each wraps one real member, its receiver first.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.DB.Macros;
using Autodesk.Revit.UI;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.VisualBasic.CompilerServices;
using alleBex.Core.Revit.Framework;
using View = Autodesk.Revit.DB.View;

namespace alleBex
{
    internal static class SingletonHolder021
    {
        /// <summary>
        /// Read may return fewer than count bytes even before the end, and returns 0 only at end of
        /// stream. Callers needing exactly count bytes must loop.
        /// </summary>
        internal static int Run(Stream stream, byte[] buffer, int offset, int count) => stream.Read(buffer, offset, count);
    }


    internal static class SingletonHolder0215
    {
        internal static bool Invoke<T>(Func<T, bool> predicate, T argument) => predicate(argument);
    }

    internal static class SingletonHolder0216
    {
        internal static AnnotationSymbol Call(ElementContext context) => context.DrivingAnnotation;
        internal static AnnotationSymbol Invoke(ElementContext context) => context.DrivingAnnotation;
    }

    internal static class SingletonHolder0223
    {
        /// <summary>
        /// Set only when the reference points into a linked model. Otherwise it is
        /// InvalidElementId, and the element lives in the host document.
        /// </summary>
        internal static ElementId Invoke(Reference reference) => reference.LinkedElementId;
    }

    internal static class SingletonHolder024
    {
        internal static Autodesk.Revit.Creation.Document Call(Document document) => document.Create;
        internal static Autodesk.Revit.Creation.Document GetCreator(Document document) => document.Create;
        internal static Autodesk.Revit.Creation.Document Invoke(Document document) => document.Create;
    }


    internal static class SingletonHolder0252
    {
        internal static ParameterSpec GetValue() => ParameterSpec.HVACCoefficientOfHeatTransfer;
    }

    internal static class SingletonHolder027
    {
        /// <summary>
        /// Returns null when the name matches no command, so check before posting it.
        /// </summary>
        internal static RevitCommandId Invoke(string name) => RevitCommandId.LookupCommandId(name);
    }

    internal static class SingletonHolder0273
    {
        internal static Type Call(RuntimeTypeHandle handle) => Type.GetTypeFromHandle(handle);
        internal static Type Invoke(RuntimeTypeHandle handle) => Type.GetTypeFromHandle(handle);
        internal static Type ec8891c8d34aaa140386e906e3845576110(RuntimeTypeHandle handle) => Type.GetTypeFromHandle(handle);
    }

    internal static class SingletonHolder0282
    {
        internal static Transform Invoke() => Transform.Identity;
    }

    internal static class SingletonHolder0283
    {
        internal static string Call(SurveyPoint2 point) => point.Name;
    }

    internal static class SingletonHolder0294
    {
        /// <summary>
        /// The Content-Type header gets the encoding's charset, so "application/json" with UTF-8
        /// becomes "application/json; charset=utf-8".
        /// </summary>
        internal static StringContent Call(string content, Encoding encoding, string mediaType) => new StringContent(content, encoding, mediaType);
    }

    internal static class SingletonHolder0322
    {
        internal static ElementId Invoke(Element element) => element.LevelId;
    }

    internal static class SingletonHolder037
    {
        internal static string Invoke() => global::alleBex.Properties.Resources.SingletonHolder037;
    }

    internal static class SingletonHolder0374
    {
        internal static int Invoke(TreeListNodeBase node) => node.ParentId;
    }

    internal static class SingletonHolder0393
    {
        /// <summary>
        /// Starts with an empty category set; categories must be inserted before the binding has
        /// any effect.
        /// </summary>
        internal static TypeBinding Call() => new TypeBinding();
    }

    internal static class SingletonHolder04
    {
        internal static ParameterSpec Get() => ParameterSpec.Integer;
        internal static ParameterSpec GetValue() => ParameterSpec.Integer;
        internal static ParameterSpec Invoke() => ParameterSpec.Integer;
    }

    internal static class SingletonHolder0403
    {
        internal static string Call() => global::alleBex.Properties.Resources.SingletonHolder0403;
    }

    internal static class SingletonHolder0434
    {
        internal static string Invoke(GridColumn column) => column.FieldName;
    }

    internal static class SingletonHolder0442
    {
        internal static void Invoke(Autodesk.Windows.RibbonListButton list, bool value) => list.IsSynchronizedWithCurrentItem = value;
    }

    internal static class SingletonHolder0443
    {
        internal static AppearanceObjectEx Invoke(GridColumn column) => column.AppearanceHeader;
    }

    internal static class SingletonHolder0463
    {
        internal static OptionsColumn Invoke(GridColumn column) => column.OptionsColumn;
    }

    internal static class SingletonHolder048
    {
        internal static string GetValue() => global::alleBex.Properties.Resources.SingletonHolder048;
    }

    internal static class SingletonHolder0482
    {
        /// <summary>
        /// Resolves the element in this document only. For a reference into a linked model, the
        /// element must be looked up in the link's own document by LinkedElementId.
        /// </summary>
        internal static Element Invoke(Document document, Reference reference) => document.GetElement(reference);
    }


    internal static class SingletonHolder0494
    {
        internal static bool Call(MEPConnectorInfo info) => info.IsSecondary;
        internal static bool Invoke(MEPConnectorInfo info) => info.IsSecondary;
        internal static bool IsSecondary(MEPConnectorInfo info) => info.IsSecondary;
    }

    internal static class SingletonHolder05
    {
        internal static double Apply(ConduitSize size) => size.OuterDiameter;
    }

    internal static class SingletonHolder0512
    {
        internal static string Get() => global::alleBex.Properties.Resources.SingletonHolder0512;
    }

    internal static class SingletonHolder0543
    {
        internal static void Invoke(ColumnBinding binding, Action<object, object> setter) => binding.Setter = setter;
    }

    internal static class SingletonHolder0544
    {
        internal static void Invoke(GridColumn column, string fieldName) => column.FieldName = fieldName;
    }

    internal static class SingletonHolder0592
    {
        internal static string Call() => global::alleBex.Properties.Resources.SingletonHolder0592;
    }

    internal static class SingletonHolder06
    {
        /// <summary>
        /// The indexer adds a missing key and silently replaces an existing one. Unlike Add, a
        /// duplicate key never throws. A null key throws ArgumentNullException.
        /// </summary>
        internal static void Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key, TValue value) => dictionary[key] = value;
    }


    // IsNullEntry: the cache keeps its lambdas in source order, and the binder's only column
    // test between its neighbours is Where(x => x.Value.IsSequence) (ColumnGridBinder.Events.cs).
    internal static class SingletonHolder0604
    {
        internal static bool Invoke(ColumnBinding binding) => binding.IsSequence;
    }

    internal static class SingletonHolder0613
    {
        internal static string GetValue() => global::alleBex.Properties.Resources.SingletonHolder0613;
    }

    internal static class SingletonHolder0633
    {
        internal static ParameterSpec GetValue() => ParameterSpec.ElectricalWattage;
    }

    internal static class SingletonHolder0643
    {
        /// <summary>
        /// Indexer assignment: duplicate keys overwrite the earlier value rather than throwing.
        /// </summary>
        internal static void Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key, TValue value) => dictionary[key] = value;
    }

    internal static class SingletonHolder0703
    {
        internal static ParameterSpec GetValue() => ParameterSpec.HVACSlope;
    }

    internal static class SingletonHolder072
    {
        internal static void Apply(View3D view, ViewOrientation3D orientation) => view.SetOrientation(orientation);
    }

    internal static class SingletonHolder0724
    {
        /// <summary>
        /// Compares with Visual Basic '=' semantics rather than Equals, so operands of different
        /// numeric types are converted first: an Integer 1 and a Double 1.0 compare equal. When
        /// textCompare is true, strings compare case-insensitively.
        /// </summary>
        internal static bool Invoke(object left, object right, bool textCompare) => Operators.ConditionalCompareObjectEqual(left, right, textCompare);
    }

    internal static class SingletonHolder074
    {
        internal static object Invoke(BaseEdit editor) => editor.EditValue;
    }


    internal static class SingletonHolder0762
    {
        internal static string Get() => global::alleBex.Properties.Resources.SingletonHolder0762;
    }



    internal static class SingletonHolder0774
    {
        /// <summary>
        /// The ref parameter is handed on as out, so the caller's variable is always overwritten by
        /// Intersect, whatever it held before. Read it only after checking the returned
        /// SetComparisonResult.
        /// </summary>
        internal static SetComparisonResult Call(Curve curve, Curve other, ref IntersectionResultArray results) => curve.Intersect(other, out results);
    }

    internal static class SingletonHolder0783
    {
        internal static string Call() => global::alleBex.Properties.Resources.SingletonHolder0783;
    }

    internal static class SingletonHolder0784
    {
        /// <summary>
        /// The ref only passes the double without a copy; it is never modified. ToString(format)
        /// uses the current culture, so 1.5 with "F2" gives "1.50" under an invariant culture and
        /// "1,50" under a comma-decimal culture.
        /// </summary>
        internal static string Invoke(ref double value, string format) => value.ToString(format);
    }



    internal static class SingletonHolder0832
    {
        internal static string Invoke() => global::alleBex.Properties.Resources.SingletonHolder0832;
    }



    internal static class SingletonHolder0843
    {
        internal static FabricationCustomDataType Call(FabricationConfiguration configuration, int index) => configuration.GetPartCustomDataType(index);
    }

    internal static class SingletonHolder0844
    {
        /// <summary>
        /// Accepts "#RRGGBB" forms and known color names, so "#FF0000" gives red. Text it cannot
        /// interpret throws.
        /// </summary>
        internal static System.Drawing.Color Invoke(string htmlColor) => ColorTranslator.FromHtml(htmlColor);
    }


    internal static class SingletonHolder0873
    {
        internal static Categories Invoke(Settings settings) => settings.Categories;
    }



    internal static class SingletonHolder0913
    {
        /// <summary>
        /// Blocks the calling thread until the task finishes. A faulted task rethrows its error
        /// wrapped in an AggregateException.
        /// </summary>
        internal static string Invoke(Task<string> task) => task.Result;
    }

    internal static class SingletonHolder0914
    {
        internal static Encoding Invoke() => Encoding.UTF8;
    }


    internal static class SingletonHolder0934
    {
        internal static string Invoke(ICommandItem item) => item.HelpLink;
    }

    internal static class SingletonHolder094
    {
        /// <summary>
        /// ToArray takes a snapshot; later changes to the list do not show in the array.
        /// </summary>
        internal static T[] Invoke<T>(List<T> list) => list.ToArray();
    }

    internal static class SingletonHolder0944
    {
        /// <summary>
        /// Current is only meaningful after MoveNext has returned true.
        /// </summary>
        internal static T Invoke<T>(IEnumerator<T> enumerator) => enumerator.Current;
    }


    internal static class SingletonHolder0962
    {
        /// <summary>
        /// A fresh instance carries no overrides until its setters are called.
        /// </summary>
        internal static OverrideGraphicSettings Invoke() => new OverrideGraphicSettings();
    }

    internal static class SingletonHolder0973
    {
        internal static double Call(XYZ point) => point.X;
        internal static double Get(XYZ point) => point.X;
        internal static double Invoke(XYZ point) => point.X;
    }

    internal static class SingletonHolder0974
    {
        internal static string Invoke(DefinitionGroup group) => group.Name;
    }


    internal static class SingletonHolder1010
    {
        /// <summary>
        /// Indexer assignment: duplicate keys overwrite the earlier value rather than throwing.
        /// </summary>
        internal static void Call<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key, TValue value) => dictionary[key] = value;
    }

    internal static class SingletonHolder1017
    {
        internal static int Invoke(FamilySizeTable table) => table.NumberOfRows;
    }

    internal static class SingletonHolder1027
    {
        /// <summary>
        /// Appends the float formatted with the current culture, so 1.5f becomes "1,5" under a
        /// comma-decimal culture.
        /// </summary>
        internal static StringBuilder Invoke(StringBuilder builder, float value) => builder.Append(value);
    }

    internal static class SingletonHolder1033
    {
        internal static NotSupportedException Call() => new NotSupportedException();
        internal static NotSupportedException Create() => new NotSupportedException();
        internal static NotSupportedException Get() => new NotSupportedException();
        internal static NotSupportedException Invoke() => new NotSupportedException();
    }


    internal static class SingletonHolder1039
    {
        /// <summary>
        /// The ref parameter is handed on as out, so TryParse overwrites the caller's Guid even
        /// when it returns false. The caller must test the bool before using the result.
        /// </summary>
        internal static bool Call(string text, ref Guid result) => Guid.TryParse(text, out result);
    }

    internal static class SingletonHolder1043
    {
        internal static ParameterSpec GetValue() => ParameterSpec.HVACDuctInsulationThickness;
    }


    internal static class SingletonHolder1045
    {
        /// <summary>
        /// Alpha is always 255. Each component must lie in 0-255, otherwise ArgumentException is
        /// thrown.
        /// </summary>
        internal static System.Drawing.Color Call(int red, int green, int blue) => System.Drawing.Color.FromArgb(red, green, blue);
    }

    internal static class SingletonHolder105
    {
        /// <summary>
        /// Clear removes all entries but keeps the allocated capacity.
        /// </summary>
        internal static void Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary) => dictionary.Clear();
    }

    internal static class SingletonHolder1069
    {
        internal static double Invoke(Connector connector) => connector.Height;
    }

    internal static class SingletonHolder107
    {
        internal static string Get() => global::alleBex.Properties.Resources.SingletonHolder107;
    }

    internal static class SingletonHolder1072
    {
        internal static bool Invoke(ConfigurationDataBase configuration) => configuration.IsUserSpecific;
    }

    internal static class SingletonHolder1079
    {
        /// <summary>
        /// "7" padded to width 3 with '0' gives "007". Text already at or over totalWidth is
        /// returned unchanged, and a negative width throws.
        /// </summary>
        internal static string Run(string text, int totalWidth, char paddingChar) => text.PadLeft(totalWidth, paddingChar);
    }

    internal static class SingletonHolder1083
    {
        internal static EditorButtonCollection Invoke(RepositoryItemButtonEdit properties) => properties.Buttons;
    }


    internal static class SingletonHolder1087
    {
        internal static void Invoke<T>(List<T> list, IEnumerable<T> collection) => list.AddRange(collection);
    }

    internal static class SingletonHolder1089
    {
        internal static string Get() => global::alleBex.Properties.Resources.SingletonHolder1089;
    }

    internal static class SingletonHolder11
    {
        /// <summary>
        /// A hidden column reports -1 here.
        /// </summary>
        internal static int Invoke(GridColumn column) => column.VisibleIndex;
    }

    internal static class SingletonHolder110
    {
        internal static string Get() => global::alleBex.Properties.Resources.SingletonHolder110;
        internal static string Invoke() => global::alleBex.Properties.Resources.SingletonHolder110;
    }


    internal static class SingletonHolder1112
    {
        /// <summary>
        /// A null value yields default(T), for example 0 for int and false for bool; the caller's
        /// nullable is left unchanged.
        /// </summary>
        internal static T Invoke<T>(ref T? value) where T : struct => value.GetValueOrDefault();
    }

    internal static class SingletonHolder1119
    {
        internal static string Invoke() => global::alleBex.Properties.Resources.SingletonHolder1119;
    }

    internal static class SingletonHolder1134
    {
        internal static bool Invoke(GridOptionsBehavior options) => options.Editable;
    }


    internal static class SingletonHolder1142
    {
        /// <summary>
        /// The caller owns the returned enumerator and should dispose it, as foreach would.
        /// </summary>
        internal static IEnumerator<T> Invoke<T>(IEnumerable<T> enumerable) => enumerable.GetEnumerator();
    }


    internal static class SingletonHolder1146
    {
        internal static IList<FabricationService> Invoke(FabricationConfiguration configuration) => configuration.GetAllServices();
    }

    internal static class SingletonHolder1147
    {
        internal static string Call(SurveyPoint2 point) => point.Layer;
    }

    internal static class SingletonHolder1148
    {
        internal static string Call(FamilyEntry entry) => entry.HotKey;
        internal static string Invoke(FamilyEntry entry) => entry.HotKey;
    }

    internal static class SingletonHolder1152
    {
        /// <summary>
        /// Disabling a control also disables every child control it contains.
        /// </summary>
        internal static void Invoke(Control control, bool enabled) => control.Enabled = enabled;
    }

    internal static class SingletonHolder1154
    {
        /// <summary>
        /// Value joins the text of all descendant nodes, not just the element's direct text.
        /// </summary>
        internal static string Invoke(XElement element) => element.Value;
    }

    // Cancels the editor of the focused point row: a row marked for deletion, as the grid's
    // read-only predicate HasTrackedChanges reads it.
    internal static class SingletonHolder1155
    {
        /// <summary>
        /// True only for the Deleted state; every other tracker state gives false.
        /// </summary>
        internal static bool Invoke(global::alleBex.Core.Revit.UI.ChangeTracker tracker) => tracker.ChangeTrackerState == global::alleBex.Core.Revit.UI.ChangeTrackerState.Deleted;
    }

    internal static class SingletonHolder1158
    {
        internal static TKey Invoke<TKey, TValue>(ref KeyValuePair<TKey, TValue> pair) => pair.Key;
    }

    internal static class SingletonHolder1164
    {
        /// <summary>
        /// The delegate is returned without being called; the caller invokes it once per Document.
        /// </summary>
        internal static Func<Document, global::alleBex.Core.Revit.HangerPlacement.HangerFamiliesConfigurationDataBase> Invoke() => global::alleBex.Core.Revit.HangerPlacement.HangerFamiliesConfigurationDataBase.Instance;
    }



    internal static class SingletonHolder1184
    {
        internal static void Call<T>(List<T> list, T item) => list.Add(item);
        internal static void Invoke<T>(List<T> list, T item) => list.Add(item);
    }

    internal static class SingletonHolder1195
    {
        internal static ParameterSpec GetValue() => ParameterSpec.ElectricalFrequency;
    }


    internal static class SingletonHolder1211
    {
        internal static FabricationFilter Invoke() => FabricationFilter.Hangers;
    }

    internal static class SingletonHolder1214
    {
        internal static ParameterSpec GetValue() => ParameterSpec.PipingTemperature;
    }

    internal static class SingletonHolder1217
    {
        internal static string Get() => global::alleBex.Properties.Resources.SingletonHolder1217;
    }



    internal static class SingletonHolder1223
    {
        internal static void Get<T>(List<T> list, T item) => list.Add(item);
    }


    internal static class SingletonHolder1233
    {
        /// <summary>
        /// Moving focus to another column raises the view's FocusedColumnChanged event.
        /// </summary>
        internal static void Invoke(GridView view, GridColumn column) => view.FocusedColumn = column;
    }

    internal static class SingletonHolder1243
    {
        internal static void Call(FamilyBrowserRememberedData data, HotKeyBinding[] hotKeys) => data.HotKeys = hotKeys;
    }

    internal static class SingletonHolder1247
    {
        internal static XtraInputBoxArgs Invoke(IWin32Window owner, string prompt, string caption, object defaultResponse) => new XtraInputBoxArgs(owner, prompt, caption, defaultResponse);
    }

    internal static class SingletonHolder1256
    {
        /// <summary>
        /// The vector points from the view plane towards the viewer.
        /// </summary>
        internal static XYZ Apply(View view) => view.ViewDirection;
        internal static XYZ Invoke(View view) => view.ViewDirection;
    }

    internal static class SingletonHolder1283
    {
        internal static string Invoke() => global::alleBex.Properties.Resources.SingletonHolder1283;
    }

    internal static class SingletonHolder129
    {
        internal static string Invoke() => global::alleBex.Properties.Resources.SingletonHolder129;
    }

    internal static class SingletonHolder13
    {
        internal static GridViewMenu Invoke(PopupMenuShowingEventArgs e) => e.Menu;
    }

    internal static class SingletonHolder131
    {
        internal static string Invoke() => global::alleBex.Properties.Resources.SingletonHolder131;
    }

    internal static class SingletonHolder1313
    {
        /// <summary>
        /// The document is already closed when this event fires, so only its id is left. Match it
        /// against the id recorded in the closing event.
        /// </summary>
        internal static int Call(DocumentClosedEventArgs e) => e.DocumentId;
    }

    internal static class SingletonHolder1325
    {
        internal static Plane Invoke(XYZ point1, XYZ point2, XYZ point3) => Plane.CreateByThreePoints(point1, point2, point3);
    }

    /// <summary>
    /// Throws when the three points are collinear or coincide, since they then define no plane.
    /// </summary>
    internal static class SingletonHolder1336
    {
        internal static XYZ Add(XYZ point, XYZ other) => point.Add(other);
        internal static XYZ Call(XYZ point, XYZ other) => point.Add(other);
        internal static XYZ Invoke(XYZ point, XYZ other) => point.Add(other);
    }

    internal static class SingletonHolder1343
    {
        internal static Assembly[] Call(AppDomain domain) => domain.GetAssemblies();
    }

    internal static class SingletonHolder137
    {
        internal static string Call() => global::alleBex.Properties.Resources.SingletonHolder137;
    }

    internal static class SingletonHolder14
    {
        internal static string Get() => global::alleBex.Properties.Resources.SingletonHolder14;
    }


    internal static class SingletonHolder152
    {
        internal static ElementParameterFilter Call(FilterRule rule) => new ElementParameterFilter(rule);
    }

    internal static class SingletonHolder154
    {
        internal static Plane Get(ReferencePlane referencePlane) => referencePlane.GetPlane();
        internal static Plane Invoke(ReferencePlane referencePlane) => referencePlane.GetPlane();
    }

    internal static class SingletonHolder156
    {
        /// <summary>
        /// The caller owns the returned enumerator and should dispose it, as foreach would.
        /// </summary>
        internal static IEnumerator<T> Invoke<T>(IEnumerable<T> enumerable) => enumerable.GetEnumerator();
    }




    internal static class SingletonHolder216
    {
        internal static ParameterSpec GetValue() => ParameterSpec.Area;
    }

    internal static class SingletonHolder222
    {
        /// <summary>
        /// An index outside 0 to Count - 1 throws ArgumentOutOfRangeException.
        /// </summary>
        internal static T Execute<T>(List<T> list, int index) => list[index];
    }

    internal static class SingletonHolder223
    {
        internal static string Invoke() => global::alleBex.Properties.Resources.SingletonHolder223;
    }

    internal static class SingletonHolder23
    {
        internal static ParameterSpec GetValue() => ParameterSpec.HVACFactor;
    }


    internal static class SingletonHolder24
    {
        internal static string Invoke(FabricationServiceButton button) => button.Name;
    }

    internal static class SingletonHolder253
    {
        internal static object Invoke(DefinitionBindingMapIterator iterator) => iterator.Current;
    }



    internal static class SingletonHolder302
    {
        internal static void Call<T>(Action<T> action, T arg) => action(arg);
    }

    internal static class SingletonHolder313
    {
        internal static object Invoke(XtraInputBoxArgs args) => XtraInputBox.Show(args);
    }

    internal static class SingletonHolder316
    {
        /// <summary>
        /// Parses with the current culture. Non-digit text throws FormatException, and a negative
        /// number or anything above 18446744073709551615 throws OverflowException.
        /// </summary>
        internal static ulong Invoke(string text) => ulong.Parse(text);
    }


    internal static class SingletonHolder333
    {
        internal static CultureInfo Call() => CultureInfo.InvariantCulture;
        /// <summary>
        /// Culture-independent formatting and parsing, so text written under one locale reads back
        /// under another.
        /// </summary>
        internal static CultureInfo Invoke() => CultureInfo.InvariantCulture;
    }


    internal static class SingletonHolder343
    {
        /// <summary>
        /// Returns the assembly holding this code, not the host application's entry assembly.
        /// </summary>
        internal static Assembly Call() => Assembly.GetExecutingAssembly();
        internal static Assembly Create() => Assembly.GetExecutingAssembly();
        internal static Assembly Get() => Assembly.GetExecutingAssembly();
        internal static Assembly GetInstance() => Assembly.GetExecutingAssembly();
        internal static Assembly GetValue() => Assembly.GetExecutingAssembly();
        internal static Assembly Invoke() => Assembly.GetExecutingAssembly();
    }

    internal static class SingletonHolder355
    {
        internal static ParameterSpec GetValue() => ParameterSpec.Acceleration;
    }

    internal static class SingletonHolder356
    {
        internal static string Call(Document document) => document.Title;
    }

    internal static class SingletonHolder36
    {
        /// <summary>
        /// Narrows the collector itself and returns the same instance, so a collector reused after
        /// this call stays filtered.
        /// </summary>
        internal static FilteredElementCollector Call(FilteredElementCollector collector) => collector.WhereElementIsNotElementType();
        internal static FilteredElementCollector Get(FilteredElementCollector collector) => collector.WhereElementIsNotElementType();
        internal static FilteredElementCollector Invoke(FilteredElementCollector collector) => collector.WhereElementIsNotElementType();
    }

    internal static class SingletonHolder37
    {
        internal static string Call() => global::alleBex.Properties.Resources.SingletonHolder37;
    }


    internal static class SingletonHolder39
    {
        internal static StringBuilder Invoke(StringBuilder builder, ushort value) => builder.Append(value);
    }

    internal static class SingletonHolder394
    {
        internal static string Invoke(MemberInfo member) => member.Name;
    }


    internal static class SingletonHolder404
    {
        internal static string Get() => global::alleBex.Properties.Resources.SingletonHolder404;
    }

    internal static class SingletonHolder426
    {
        internal static string Call() => global::alleBex.Properties.Resources.SingletonHolder426;
    }

    internal static class SingletonHolder44
    {
        internal static FilterStringRuleEvaluator Invoke() => new FilterStringBeginsWith();
    }

    internal static class SingletonHolder443
    {
        /// <summary>
        /// Max is expressed in the box's own coordinate system. Apply box.Transform to get model
        /// coordinates.
        /// </summary>
        internal static XYZ Apply(BoundingBoxXYZ box) => box.Max;
        internal static XYZ Call(BoundingBoxXYZ box) => box.Max;
        internal static XYZ Invoke(BoundingBoxXYZ box) => box.Max;
    }

    internal static class SingletonHolder45
    {
        internal static string Invoke() => global::alleBex.Properties.Resources.SingletonHolder45;
    }


    internal static class SingletonHolder46
    {
        /// <summary>
        /// The caller owns the returned enumerator and should dispose it, as foreach would.
        /// </summary>
        internal static IEnumerator<T> Invoke<T>(IEnumerable<T> enumerable) => enumerable.GetEnumerator();
    }

    internal static class SingletonHolder463
    {
        internal static ParameterSpec GetValue() => ParameterSpec.HVACEnergy;
    }

    internal static class SingletonHolder493
    {
        /// <summary>
        /// Revit reports lengths in internal feet, whatever the project's display units.
        /// </summary>
        internal static double Call(Level level) => level.Elevation;
        internal static double Get(Level level) => level.Elevation;
        internal static double Invoke(Level level) => level.Elevation;
    }





    internal static class SingletonHolder553
    {
        internal static string Invoke() => global::alleBex.Properties.Resources.SingletonHolder553;
    }


    internal static class SingletonHolder56
    {
        internal static string Invoke(FabricationConfiguration configuration, int serviceId) => configuration.GetServiceName(serviceId);
    }


    internal static class SingletonHolder593
    {
        /// <summary>
        /// Check this before adjusting the end length at that connector.
        /// </summary>
        internal static bool Invoke(FabricationPart part, Connector connector) => part.CanAdjustEndLength(connector);
    }



    internal static class SingletonHolder66
    {
        /// <summary>
        /// Commit returns a status instead of always succeeding. A failure during commit can roll
        /// the transaction back, so callers must check for Committed.
        /// </summary>
        internal static TransactionStatus Run(Transaction transaction) => transaction.Commit();
    }


    internal static class SingletonHolder665
    {
        /// <summary>
        /// Creates a new element, so it needs an open transaction on the document. The reference
        /// must be to a planar face.
        /// </summary>
        internal static SketchPlane Invoke(Document document, Reference reference) => SketchPlane.Create(document, reference);
    }

    internal static class SingletonHolder672
    {
        /// <summary>
        /// Add appends to any values already stored under the name instead of replacing them. It
        /// throws when the name is not valid for this header collection or the value is malformed.
        /// </summary>
        internal static void Invoke(HttpHeaders headers, string name, string value) => headers.Add(name, value);
    }

    internal static class SingletonHolder683
    {
        internal static string Invoke() => global::alleBex.Properties.Resources.SingletonHolder683;
    }

    internal static class SingletonHolder685
    {
        internal static string Invoke(UserFormConfigurationData configuration) => configuration.Name;
    }

    internal static class SingletonHolder704
    {
        /// <summary>
        /// Length in Revit internal feet.
        /// </summary>
        internal static double Call(FabricationPart part) => part.CenterlineLength;
        internal static double Invoke(FabricationPart part) => part.CenterlineLength;
    }

    internal static class SingletonHolder715
    {
        /// <summary>
        /// Current is only meaningful after MoveNext has returned true.
        /// </summary>
        internal static T Invoke<T>(IEnumerator<T> enumerator) => enumerator.Current;
    }

    internal static class SingletonHolder723
    {
        internal static alleBex.Core.Revit.MultiRun.MultiRunActionModes Apply(MultiRunConfiguration configuration) => configuration.PlacementMode;
        internal static alleBex.Core.Revit.MultiRun.MultiRunActionModes Call(MultiRunConfiguration configuration) => configuration.PlacementMode;
    }

    internal static class SingletonHolder745
    {
        internal static string Get() => global::alleBex.Properties.Resources.SingletonHolder745;
    }


    internal static class SingletonHolder78
    {
        internal static string Invoke() => global::alleBex.Properties.Resources.SingletonHolder78;
    }

    internal static class SingletonHolder803
    {
        /// <summary>
        /// Throws HttpRequestException for any status outside 200-299. On success it returns the
        /// same response, so calls can be chained.
        /// </summary>
        internal static HttpResponseMessage Invoke(HttpResponseMessage response) => response.EnsureSuccessStatusCode();
    }

    internal static class SingletonHolder804
    {
        internal static bool Invoke(FabricationPart part) => part.IsStraight();
        internal static bool IsStraight(FabricationPart part) => part.IsStraight();
    }

    internal static class SingletonHolder812
    {
        internal static string Call() => global::alleBex.Properties.Resources.SingletonHolder812;
    }


    internal static class SingletonHolder832
    {
        internal static ArgumentException Invoke(string message) => new ArgumentException(message);
    }

    internal static class SingletonHolder833
    {
        /// <summary>
        /// Only the method reference is returned; nothing runs until the caller invokes it with a
        /// Document.
        /// </summary>
        internal static Func<Document, string[]> Get() => SleeveBuilder.GetStatusSelections;
    }

    internal static class SingletonHolder835
    {
        /// <summary>
        /// Converts with Visual Basic conversion rules, which allow more than Convert.ChangeType. A
        /// value that cannot be converted throws instead of returning null.
        /// </summary>
        internal static object Invoke(object value, Type type) => Conversions.ChangeType(value, type);
        internal static object ec8891c8d34aaa140386e906e3845576110(object value, Type type) => Conversions.ChangeType(value, type);
    }


    internal static class SingletonHolder843
    {
        /// <summary>
        /// The direction must be non-zero. The line has no ends, so it suits intersection tests
        /// rather than element geometry.
        /// </summary>
        internal static Line Apply(XYZ origin, XYZ direction) => Line.CreateUnbound(origin, direction);
        internal static Line Call(XYZ origin, XYZ direction) => Line.CreateUnbound(origin, direction);
        internal static Line Get(XYZ origin, XYZ direction) => Line.CreateUnbound(origin, direction);
        internal static Line Invoke(XYZ origin, XYZ direction) => Line.CreateUnbound(origin, direction);
    }

    internal static class SingletonHolder845
    {
        internal static Assembly Call(string assemblyFile) => Assembly.LoadFrom(assemblyFile);
    }

    internal static class SingletonHolder85
    {
        internal static ElementId Invoke(FabricationPart part) => part.InsulationSpecification;
    }

    internal static class SingletonHolder852
    {
        internal static string Invoke(object value) => Conversions.ToString(value);
        internal static string ec8891c8d34aaa140386e906e3845576110(object value) => Conversions.ToString(value);
    }

    internal static class SingletonHolder864
    {
        /// <summary>
        /// A form shown modally is not disposed when it closes, so the caller still has to dispose
        /// it.
        /// </summary>
        internal static string Call(string path1, string path2) => Path.Combine(path1, path2);
        internal static string Invoke(string path1, string path2) => Path.Combine(path1, path2);
    }

    internal static class SingletonHolder865
    {
        internal static int Apply<T>(ICollection<T> collection) => collection.Count;
    }

    internal static class SingletonHolder874
    {
        /// <summary>
        /// The group has to be started and then assimilated, committed or rolled back. Disposing it
        /// while still started rolls back everything inside it.
        /// </summary>
        internal static TransactionGroup Call(Document document, string name) => new TransactionGroup(document, name);
        internal static TransactionGroup Invoke(Document document, string name) => new TransactionGroup(document, name);
    }

    internal static class SingletonHolder875
    {
        /// <summary>
        /// Assigning a plain T always leaves the caller's nullable with HasValue true.
        /// </summary>
        internal static void Invoke<T>(ref T? target, T value) where T : struct => target = value;
    }


    internal static class SingletonHolder9
    {
        internal static string Get() => global::alleBex.Properties.Resources.SingletonHolder9;
        internal static string Invoke() => global::alleBex.Properties.Resources.SingletonHolder9;
    }

    internal static class SingletonHolder904
    {
        internal static DialogResult Call(Form form, IWin32Window owner) => form.ShowDialog(owner);
        internal static DialogResult Invoke(Form form, IWin32Window owner) => form.ShowDialog(owner);
    }


    internal static class SingletonHolder915
    {
        /// <summary>
        /// Setting Position on a stream whose CanSeek is false throws NotSupportedException.
        /// </summary>
        internal static void Run(Stream stream, long position) => stream.Position = position;
    }

    internal static class SingletonHolder932
    {
        internal static ParameterSpec GetValue() => ParameterSpec.HVACAreaDividedByHeatingLoad;
    }


    internal static class SingletonHolder982
    {
        internal static string Invoke() => global::alleBex.Properties.Resources.SingletonHolder982;
    }

    internal static class SingletonHolder99
    {
        internal static DevExpress.XtraGrid.Views.Base.ColumnViewOptionsSelection Invoke(DevExpress.XtraGrid.Views.Base.ColumnView view) => view.OptionsSelection;
    }

    internal static class SingletonHolder993
    {
        internal static void Call(FabricationRodInfo rodInfo, bool value) => rodInfo.CanRodsBeHosted = value;
    }

    internal static class SingletonHolder995
    {
        internal static bool Call(ElementId id, ElementId other) => id != other;
        internal static bool Invoke(ElementId id, ElementId other) => id != other;
    }



    internal static class SleeveParametersCaster
    {
        /// <summary>
        /// Returns null instead of throwing when the value does not implement ISleeveParameters.
        /// </summary>
        internal static alleBex.Core.Revit.Sleeves.Forms.ISleeveParameters AsSleeveParameters(object value) => value as alleBex.Core.Revit.Sleeves.Forms.ISleeveParameters;
    }



    internal static class Slot001
    {
        internal static void Call(FamilyBrowserRememberedData data, string[] favorites) => data.Favorites = favorites;
    }

    internal static class Slot010
    {
        internal static string Invoke(XAttribute attribute) => attribute.Value;
    }

    internal static class Slot011
    {
        /// <summary>
        /// The returned transform is owned by the caller and should be disposed after use.
        /// </summary>
        internal static ICryptoTransform Run(SymmetricAlgorithm algorithm, byte[] key, byte[] iv) => algorithm.CreateEncryptor(key, iv);
    }

    internal static class Slot020
    {
        internal static bool Invoke(FabricationServiceButton button) => button.IsAHanger;
    }




    internal static class Slot038
    {
        /// <summary>
        /// Creating the dimension changes the model and needs an open transaction.
        /// </summary>
        internal static Autodesk.Revit.DB.Dimension Create(Autodesk.Revit.Creation.Document creator, Autodesk.Revit.DB.View view, Reference first, Reference second) => creator.NewAlignment(view, first, second);
    }

    internal static class Slot039
    {
        internal static string Call(FamilyEntry entry) => entry.Category;
    }

    internal static class Slot041
    {
        internal static string Call() => global::alleBex.Properties.Resources.Slot041;
        internal static string Get() => global::alleBex.Properties.Resources.Slot041;
    }

    internal static class Slot044
    {
        /// <summary>
        /// Returns null when no element with that unique id exists in this document.
        /// </summary>
        internal static Element Call(Document document, string uniqueId) => document.GetElement(uniqueId);
    }

    internal static class Slot057
    {
        internal static SketchPlane Call(View view) => view.SketchPlane;
        internal static SketchPlane Invoke(View view) => view.SketchPlane;
    }

    internal static class Slot071
    {
        /// <summary>
        /// The id recorded here lets the later closed event be matched to this document.
        /// </summary>
        internal static int Call(DocumentClosingEventArgs e) => e.DocumentId;
    }

    internal static class Slot073
    {
        /// <summary>
        /// Runs the collector's filters once and materializes the matching elements into a list.
        /// </summary>
        internal static IList<Element> Invoke(FilteredElementCollector collector) => collector.ToElements();
    }

    internal static class Slot077
    {
        /// <summary>
        /// A null array throws ArgumentNullException.
        /// </summary>
        internal static string Call(string[] values) => string.Concat(values);
        internal static string Invoke(string[] values) => string.Concat(values);
    }

    internal static class Slot080
    {
        internal static MacroStatus Invoke(MacroModule module) => module.Status;
    }

    internal static class Slot097
    {
        internal static ConnectorDomainType Invoke(FabricationPart part) => part.Domain;
    }

    internal static class Slot101
    {
        internal static LogicalAndFilter Call(ElementFilter filter1, ElementFilter filter2) => new LogicalAndFilter(filter1, filter2);
    }



    internal static class Slot127
    {
        internal static void Execute<T>(List<T> list, T item) => list.Add(item);
    }
}
