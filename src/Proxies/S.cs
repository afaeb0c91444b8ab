// Proxy classes: each wraps one real member, its receiver first.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.VisualBasic.CompilerServices;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.RunAlignment;
using View = Autodesk.Revit.DB.View;

namespace alleBex
{
    internal static class SaveFileDialogTypeHandleProvider
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(XtraSaveFileDialog).TypeHandle;
    }

    internal static class ScheduleSheetInstanceTypeHandleProvider
    {
        internal static RuntimeTypeHandle GetScheduleSheetInstanceTypeHandle() => typeof(ScheduleSheetInstance).TypeHandle;
    }



    internal static class SchemaCatalog
    {
        internal static void Apply(MultiRunConfiguration configuration, double spacing) => configuration.Spacing = spacing;
    }

    internal static class ScopeManager
    {
        internal static void Invoke(FabricationPart part, Connector connector, double length, bool flag) => part.AdjustEndLength(connector, length, flag);
    }

    internal static class ScrollAnchor
    {
        internal static GridMenuType Invoke(PopupMenuShowingEventArgs e) => e.MenuType;
    }

    internal static class SecondFlagSetter
    {
        internal static void Invoke(ElementContext context, bool isSchedule) => context.IsSchedule = isSchedule;
    }

    internal static class SecondTextSetter
    {
        internal static void Invoke(ElementContext context, string scheduleType) => context.ScheduleType = scheduleType;
    }

    internal static class SectionMarker
    {
        internal static void Invoke(ColumnView view, string filePath) => view.ExportToXlsx(filePath);
    }

    internal static class SecureStringMarshaller
    {
        /// <summary>
        /// The text is copied as plain UTF-16 into unmanaged memory the caller owns; it stays there
        /// until freed with Marshal.ZeroFreeGlobalAllocUnicode.
        /// </summary>
        internal static IntPtr Invoke(SecureString secure) => Marshal.SecureStringToGlobalAllocUnicode(secure);
    }



    internal static class SegmentSource
    {
        internal static TResult Apply<T1, T2, TResult>(Func<T1, T2, TResult> function, T1 arg1, T2 arg2) => function(arg1, arg2);
    }

    internal static class SelectionChangedArgsHolder
    {
        internal static Autodesk.Revit.UI.Events.SelectionChangedEventArgs SelectionChangedArgs => null;
    }

    internal static class SelectionFilterHolder2
    {
        internal static ISelectionFilter SelectionFilter => null;
    }


    internal static class SelectionPrompt
    {
        /// <summary>
        /// Properties.Resources looks the string up for the current UI culture and falls back to
        /// the neutral resources when none is localised.
        /// </summary>
        internal static string Invoke() => global::alleBex.Properties.Resources.SelectionPrompt;
    }

    internal static class SelectionPromptHolder
    {
        internal static string Get() => global::alleBex.Properties.Resources.SelectionPromptHolder;
    }

    internal static class SelectionSetter
    {
        /// <summary>
        /// SetElementIds replaces the whole current selection rather than adding to it.
        /// </summary>
        internal static void Call(Selection selection, ICollection<ElementId> elementIds) => selection.SetElementIds(elementIds);
    }

    internal static class SelfHolder01
    {
        /// <summary>
        /// The index runs from 0 to Length, outside it ArgumentOutOfRangeException: "ab" with index
        /// 1 and 'x' gives "axb".
        /// </summary>
        internal static StringBuilder Run(StringBuilder builder, int index, char value) => builder.Insert(index, value);
    }


    internal static class SelfHolder103
    {
        internal static string Call() => global::alleBex.Properties.Resources.SelfHolder103;
    }

    internal static class SelfHolder104
    {
        /// <summary>
        /// Items are appended in enumeration order; a null collection throws ArgumentNullException.
        /// </summary>
        internal static void Invoke<T>(List<T> list, IEnumerable<T> collection) => list.AddRange(collection);
    }

    internal static class SelfHolder105
    {
        internal static string Invoke() => global::alleBex.Properties.Resources.SelfHolder105;
    }

    internal static class SelfHolder112
    {
        internal static string Invoke() => global::alleBex.Properties.Resources.SelfHolder112;
    }

    internal static class SelfHolder118
    {
        internal static string Call() => global::alleBex.Properties.Resources.SelfHolder118;
    }

    internal static class SelfHolder129
    {
        /// <summary>
        /// Hiding changes the view, so it runs inside an open transaction.
        /// </summary>
        internal static void Apply(View view, ICollection<ElementId> elementIds) => view.HideElements(elementIds);
        internal static void Invoke(View view, ICollection<ElementId> elementIds) => view.HideElements(elementIds);
    }

    internal static class SelfHolder132
    {
        /// <summary>
        /// This exception takes the parameter name first, the reverse of ArgumentException's
        /// message-then-name order.
        /// </summary>
        internal static ArgumentOutOfRangeException Invoke(string paramName, string message) => new ArgumentOutOfRangeException(paramName, message);
    }

    internal static class SelfHolder14
    {
        /// <summary>
        /// Matches elements whose parameter has a value; SessionToken builds the opposite rule.
        /// </summary>
        internal static FilterRule Call(ElementId parameterId) => ParameterFilterRuleFactory.CreateHasValueParameterRule(parameterId);
    }

    internal static class SelfHolder35
    {
        /// <summary>
        /// The view that was active when the external command started.
        /// </summary>
        internal static View Apply(ExternalCommandData commandData) => commandData.View;
        internal static View Call(ExternalCommandData commandData) => commandData.View;
    }



    internal static class SelfHolder43
    {
        internal static void Invoke(AlignmentAndSpacingPreferences preferences, int id) => preferences.SelectedReferencePlaneElementId = id;
    }

    // The colour of the back outlines in ViewGridCommand; no call site tells which, so a plain one.
    internal static class SelfHolder44
    {
        internal static System.Drawing.Color Get() => System.Drawing.Color.Green;
    }

    internal static class SelfHolder45
    {
        /// <summary>
        /// The iterator starts before the first binding, so MoveNext must return true before Key or
        /// Current is read; false means the map is exhausted.
        /// </summary>
        internal static bool Invoke(DefinitionBindingMapIterator iterator) => iterator.MoveNext();
    }

    internal static class SelfHolder49
    {
        internal static ElementId Invoke(ScheduleField field) => field.ParameterId;
    }

    internal static class SelfHolder73
    {
        internal static void Invoke<T>(List<T> list) => list.Clear();
    }

    internal static class SelfHolder75
    {
        internal static string Get() => global::alleBex.Properties.Resources.SelfHolder75;
    }

    internal static class SelfHolder80
    {
        internal static UnitSettings Call() => UnitSettings.UT_Length;
        internal static UnitSettings Get() => UnitSettings.UT_Length;
        internal static UnitSettings GetUnit() => UnitSettings.UT_Length;
        internal static UnitSettings GetUnitType() => UnitSettings.UT_Length;
        internal static UnitSettings Invoke() => UnitSettings.UT_Length;
    }

    internal static class SelfHolder84
    {
        internal static string Call() => global::alleBex.Properties.Resources.SelfHolder84;
    }

    internal static class SelfHolder90
    {
        internal static string Invoke() => global::alleBex.Properties.Resources.SelfHolder90;
    }

    internal static class SelfHolder91
    {
        /// <summary>
        /// ElementId overloads ==, so two instances naming the same element compare equal.
        /// </summary>
        internal static bool Call(ElementId id, ElementId other) => id == other;
        internal static bool Invoke(ElementId id, ElementId other) => id == other;
    }

    internal static class SelfHolder96
    {
        /// <summary>
        /// Creates every missing parent folder and returns the existing directory without error
        /// when it is already there.
        /// </summary>
        internal static DirectoryInfo Call(string path) => Directory.CreateDirectory(path);
        internal static DirectoryInfo Invoke(string path) => Directory.CreateDirectory(path);
    }

    internal static class Sentinel001
    {
        internal static Line Get(LineSegment segment) => segment.Line;
        internal static Line Invoke(LineSegment segment) => segment.Line;
    }

    internal static class Sentinel012
    {
        /// <summary>
        /// Narrows to the nearest float without a range check: 0.1 becomes 0.100000001490116, and
        /// values beyond float range become infinity.
        /// </summary>
        internal static float Apply(double value) => Convert.ToSingle(value);
    }

    internal static class Sentinel013
    {
        internal static string Call() => global::alleBex.Properties.Resources.Sentinel013;
    }

    internal static class Sentinel016
    {
        /// <summary>
        /// It changes the model, so it needs an open transaction.
        /// </summary>
        internal static void Call(Document document, Connector connector, Connector fixedConnector, double rotation) => FabricationPart.AlignPartByConnectors(document, connector, fixedConnector, rotation);
    }

    internal static class Sentinel032
    {
        internal static ViewSet Invoke() => new ViewSet();
    }

    internal static class Sentinel035
    {
        internal static double Call(FabricationPart part, FabricationDimensionDefinition definition) => part.GetDimensionValue(definition);
    }

    internal static class Sentinel036
    {
        internal static string Call() => global::alleBex.Properties.Resources.Sentinel036;
    }

    internal static class Sentinel048
    {
        /// <summary>
        /// Enum.GetValues lists values by numeric magnitude, not declaration order, and repeats a
        /// value once for each name that aliases it.
        /// </summary>
        internal static ScheduleFilterType[] Create() => (ScheduleFilterType[])Enum.GetValues(typeof(ScheduleFilterType));
    }

    internal static class Sentinel051
    {
        internal static string Get() => global::alleBex.Properties.Resources.Sentinel051;
    }

    internal static class Sentinel052
    {
        /// <summary>
        /// Taking the pair by ref reads the caller's KeyValuePair in place instead of copying the
        /// struct.
        /// </summary>
        internal static TValue Call<TKey, TValue>(ref KeyValuePair<TKey, TValue> pair) => pair.Value;
    }

    internal static class Sentinel054
    {
        /// <summary>
        /// False once the element is deleted or its document closed; reading other members after
        /// that throws.
        /// </summary>
        internal static bool Call(Element element) => element.IsValidObject;
        internal static bool Get(Element element) => element.IsValidObject;
        internal static bool Invoke(Element element) => element.IsValidObject;
    }

    internal static class Sentinel056
    {
        internal static string Invoke() => global::alleBex.Properties.Resources.Sentinel056;
    }


    internal static class Sentinel066
    {
        /// <summary>
        /// Current is undefined before the first MoveNext and after MoveNext returns false.
        /// </summary>
        internal static T Invoke<T>(IEnumerator<T> enumerator) => enumerator.Current;
    }

    internal static class Sentinel072
    {
        /// <summary>
        /// Starts interactive placement; pressing Escape ends it by throwing
        /// Autodesk.Revit.Exceptions.OperationCanceledException.
        /// </summary>
        internal static void Invoke(UIDocument uiDocument, FamilySymbol symbol) => uiDocument.PromptForFamilyInstancePlacement(symbol);
    }

    internal static class Sentinel079
    {
        internal static ParameterSpec GetValue() => ParameterSpec.HVACHeatGain;
    }

    internal static class Sentinel096
    {
        internal static int Get<T>(ICollection<T> collection) => collection.Count;
    }


    internal static class Sentinel103
    {
        internal static string Call() => global::alleBex.Properties.Resources.Sentinel103;
    }

    internal static class Sentinel104
    {
        internal static string GetValue() => global::alleBex.Properties.Resources.Sentinel104;
    }


    internal static class Sentinel109
    {
        /// <summary>
        /// Characters above 0x7F encode as '?', so "é" becomes one 0x3F byte.
        /// </summary>
        internal static ASCIIEncoding Invoke() => new ASCIIEncoding();
    }


    internal static class Sentinel125
    {
        /// <summary>
        /// Null when nothing passes the collector's filters.
        /// </summary>
        internal static Element Invoke(FilteredElementCollector collector) => collector.FirstElement();
    }

    internal static class Sentinel131
    {
        /// <summary>
        /// GetDefaultStatus is read through its type, so it is static; the delegate runs it only
        /// when invoked.
        /// </summary>
        internal static Func<string> Invoke() => SpoolSheetsCommand.GetDefaultStatus;
    }

    internal static class Sentinel132
    {
        /// <summary>
        /// Set for error statuses too; the response throws for them only if EnsureSuccessStatusCode
        /// is called.
        /// </summary>
        internal static HttpStatusCode Invoke(HttpResponseMessage response) => response.StatusCode;
    }


    internal static class SentinelHolder012
    {
        /// <summary>
        /// Matches anywhere in the input unless the pattern is anchored: "b" matches "abc"; an
        /// invalid pattern throws ArgumentException.
        /// </summary>
        internal static bool Invoke(string input, string pattern, RegexOptions options) => Regex.IsMatch(input, pattern, options);
    }


    internal static class SentinelHolder022
    {
        /// <summary>
        /// Output length is fixed by the algorithm, 32 bytes for SHA256; one HashAlgorithm instance
        /// must not be shared across threads.
        /// </summary>
        internal static byte[] Invoke(HashAlgorithm algorithm, byte[] buffer) => algorithm.ComputeHash(buffer);
    }

    internal static class SentinelHolder026
    {
        internal static ParameterSpec GetValue() => ParameterSpec.HVACCoolingLoad;
    }

    internal static class SentinelHolder030
    {
        internal static PrintManager Execute(Document document) => document.PrintManager;
    }


    internal static class SentinelHolder05
    {
        internal static string Invoke() => global::alleBex.Properties.Resources.SentinelHolder05;
    }

    internal static class SentinelHolder052
    {
        /// <summary>
        /// For a reference into a linked model this is the link instance's id; the linked element's
        /// own id is LinkedElementId.
        /// </summary>
        internal static ElementId Invoke(Reference reference) => reference.ElementId;
    }

    internal static class SentinelHolder058
    {
        /// <summary>
        /// string.Concat treats null as empty: Concat(null, "a") gives "a".
        /// </summary>
        internal static string Append(string a, string b) => string.Concat(a, b);
        internal static string Call(string a, string b) => string.Concat(a, b);
        internal static string Create(string a, string b) => string.Concat(a, b);
        internal static string Invoke(string a, string b) => string.Concat(a, b);
        internal static string Invoke(string a, string b, string c) => string.Concat(a, b, c);
    }

    internal static class SentinelHolder059
    {
        /// <summary>
        /// Writing the crop flag edits the view and needs an open transaction.
        /// </summary>
        internal static void Apply(View view, bool active) => view.CropBoxActive = active;
    }

    internal static class SentinelHolder066
    {
        /// <summary>
        /// Rounds half to even: 2.5 gives 2, 3.5 gives 4, -2.5 gives -2.
        /// </summary>
        internal static double Invoke(double value) => Math.Round(value);
    }


    internal static class SentinelHolder077
    {
        internal static string GetText() => global::alleBex.Properties.Resources.SentinelHolder077;
    }


    internal static class SentinelHolder09
    {
        internal static bool Invoke(FabricationPart part) => part.HasInsulation;
    }

    internal static class SentinelHolder090
    {
        /// <summary>
        /// Returns an iterator positioned before the first binding.
        /// </summary>
        internal static DefinitionBindingMapIterator Invoke(BindingMap map) => map.ForwardIterator();
    }

    internal static class SentinelHolder1002
    {
        internal static string Get() => global::alleBex.Properties.Resources.SentinelHolder1002;
    }

    internal static class SentinelHolder104
    {
        /// <summary>
        /// Scales to length 1 keeping direction: (3, 4, 0) becomes (0.6, 0.8, 0).
        /// </summary>
        internal static XYZ Call(XYZ vector) => vector.Normalize();
        internal static XYZ Get(XYZ vector) => vector.Normalize();
        internal static XYZ Invoke(XYZ vector) => vector.Normalize();
    }

    internal static class SentinelHolder106
    {
        internal static string Invoke() => global::alleBex.Properties.Resources.SentinelHolder106;
    }

    internal static class SentinelHolder1062
    {
        internal static ParameterSpec GetValue() => ParameterSpec.PipingFlow;
    }

    internal static class SentinelHolder110
    {
        /// <summary>
        /// Length counts UTF-16 code units, so a character outside the Basic Multilingual Plane,
        /// such as an emoji, counts 2.
        /// </summary>
        internal static int Get(string text) => text.Length;
        internal static int Invoke(string text) => text.Length;
        internal static int Run(string text) => text.Length;
        internal static int ec7a59ad40f5a883eaa70a722c8e5266cb0(string text) => text.Length;
    }


    internal static class SentinelHolder1122
    {
        internal static double Apply(MultiRunConfiguration configuration) => configuration.EndDistance;
    }

    internal static class SentinelHolder1132
    {
        /// <summary>
        /// The translation is in Revit internal units, feet, and the move needs an open
        /// transaction.
        /// </summary>
        internal static void Call(Document document, ElementId elementId, XYZ translation) => ElementTransformUtils.MoveElement(document, elementId, translation);
    }

    internal static class SentinelHolder114
    {
        /// <summary>
        /// If either argument is NaN the result is NaN.
        /// </summary>
        internal static double Apply(double a, double b) => Math.Max(a, b);
        internal static double Call(double a, double b) => Math.Max(a, b);
    }

    internal static class SentinelHolder1192
    {
        /// <summary>
        /// A symbol must be activated before instances of it are placed; false means Activate has
        /// not run.
        /// </summary>
        internal static bool Call(FamilySymbol symbol) => symbol.IsActive;
    }

    internal static class SentinelHolder1202
    {
        /// <summary>
        /// Edits connectivity in the model, so an open transaction is needed.
        /// </summary>
        internal static void Apply(Connector connector, Connector other) => connector.DisconnectFrom(other);
    }

    internal static class SentinelHolder121
    {
        /// <summary>
        /// Stores the value and returns the old one atomically: location 0 and value 1 return 0 and
        /// leave 1.
        /// </summary>
        internal static int Get(ref int location, int value) => Interlocked.Exchange(ref location, value);
    }

    internal static class SentinelHolder1252
    {
        /// <summary>
        /// DefaultBoolean has a third state, Default, which leaves the choice to the grid, so this
        /// is not a plain bool.
        /// </summary>
        internal static DefaultBoolean Invoke(GridOptionsBehavior options) => options.AllowAddRows;
    }

    internal static class SentinelHolder127
    {
        internal static string Invoke() => global::alleBex.Properties.Resources.SentinelHolder127;
    }

    // The previously used statuses of the sleeves configuration: the hook SleeveBuilder.GetStatusSelections
    // (SingletonHolder833) run on the document; null when no hook is assigned.
    internal static class SentinelHolder1272
    {
        internal static string[] Invoke(Func<Document, string[]> getStatusSelections, Document document) => getStatusSelections?.Invoke(document);
    }

    internal static class SentinelHolder21
    {
        internal static void Invoke(CancelEventArgs e, bool cancel) => e.Cancel = cancel;
    }


    internal static class SentinelHolder32
    {
        internal static TKey Invoke<TKey, TValue>(ref KeyValuePair<TKey, TValue> pair) => pair.Key;
    }

    internal static class SentinelHolder33
    {
        /// <summary>
        /// With inverted true, the filter keeps the elements that fail the rule.
        /// </summary>
        internal static ElementParameterFilter Call(FilterRule rule, bool inverted) => new ElementParameterFilter(rule, inverted);
    }



    internal static class SentinelHolder49
    {
        internal static string Call(FamilyEntry entry) => entry.TypeName;
    }

    internal static class SentinelHolder59
    {
        /// <summary>
        /// Visual Basic comparison: null counts as empty, and textCompare true ignores case, so "a"
        /// against "A" gives 0.
        /// </summary>
        internal static int Invoke(string left, string right, bool textCompare) => Operators.CompareString(left, right, textCompare);
        internal static int ec8891c8d34aaa140386e906e3845576110(string left, string right, bool textCompare) => Operators.CompareString(left, right, textCompare);
    }

    internal static class SentinelHolder65
    {
        internal static bool Invoke(FabricationServiceButton button, FabricationPartType partType) => button.ContainsFabricationPartType(partType);
    }

    internal static class SentinelHolder66
    {
        /// <summary>
        /// Row handles are not list indexes; group rows and the new-item row have negative handles.
        /// </summary>
        internal static int Invoke(CellValueChangedEventArgs e) => e.RowHandle;
    }

    internal static class SentinelHolder67
    {
        /// <summary>
        /// Accepts any Unicode letter or decimal digit, not just ASCII: 'é' passes.
        /// </summary>
        internal static bool Invoke(char c) => char.IsLetterOrDigit(c);
    }

    internal static class SentinelHolder68
    {
        internal static string Invoke() => global::alleBex.Properties.Resources.SentinelHolder68;
    }


    internal static class SentinelHolder72
    {
        internal static string Invoke(DevExpress.XtraEditors.NavigatorCustomButton button) => button.Hint;
    }

    internal static class SentinelHolder73
    {
        /// <summary>
        /// A missing key throws KeyNotFoundException.
        /// </summary>
        internal static TValue Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key) => dictionary[key];
    }

    internal static class SentinelHolder75
    {
        /// <summary>
        /// No sign and at most 20 digits: ulong.MaxValue gives "18446744073709551615".
        /// </summary>
        internal static string Invoke(ref ulong value) => value.ToString();
    }

    internal static class SentinelHolder76
    {
        /// <summary>
        /// Each 4 characters decode to at most 3 bytes; a bad length or character throws
        /// FormatException.
        /// </summary>
        internal static byte[] Invoke(string text) => Convert.FromBase64String(text);
    }

    internal static class SentinelHolder80
    {
        internal static void Invoke(XtraFolderBrowserDialog dialog, string path) => dialog.SelectedPath = path;
    }

    internal static class SentinelHolder81
    {
        internal static HttpMethod Call() => HttpMethod.Get;
    }

    internal static class SentinelHolder82
    {
        /// <summary>
        /// The size the layout was designed at; controls scale by the current size over this one,
        /// so with AutoScaleMode Dpi a form designed at 96 grows by 1.5 at 144.
        /// </summary>
        internal static void Invoke(ContainerControl control, SizeF dimensions) => control.AutoScaleDimensions = dimensions;
    }

    internal static class SentinelHolder90
    {
        internal static string GetValue() => global::alleBex.Properties.Resources.SentinelHolder90;
    }

    internal static class SentinelHolder98
    {
        internal static TValue Invoke<TKey, TValue>(ref KeyValuePair<TKey, TValue> pair) => pair.Value;
    }

    internal static class SeparatorHolder
    {
        /// <summary>
        /// "\r\n" on Windows.
        /// </summary>
        internal static string Invoke() => Environment.NewLine;
    }

    internal static class SequenceIterator
    {
        /// <summary>
        /// IEnumerator&lt;T&gt; is IDisposable; a caller walking it by hand must dispose it, as
        /// foreach would.
        /// </summary>
        internal static IEnumerator<T> Apply<T>(IEnumerable<T> enumerable) => enumerable.GetEnumerator();
    }

    internal static class SequoiaHolder
    {
        internal static string Invoke(RepositoryItemLookUpEdit properties) => properties.DisplayMember;
    }

    internal static class SessionStore
    {
        internal static Element Call(Connector connector) => connector.Owner;
        internal static Element Invoke(Connector connector) => connector.Owner;
        internal static Element ec7a59ad40f5a883eaa70a722c8e5266cb0(Connector connector) => connector.Owner;
    }

    internal static class SessionToken
    {
        internal static FilterRule Call(ElementId parameterId) => ParameterFilterRuleFactory.CreateHasNoValueParameterRule(parameterId);
    }



    internal static class ShaftOpener
    {
        internal static string Invoke() => global::alleBex.Properties.Resources.ShaftOpener;
    }

    internal static class ShapeRenderer
    {
        internal static string GetText(FabricationPart part, int index) => part.GetProductListEntryName(index);
    }

    internal static class SharedHolder02
    {
        /// <summary>
        /// Null unless something assigned a Tag.
        /// </summary>
        internal static object GetTag(Control control) => control.Tag;
        internal static object Invoke(Control control) => control.Tag;
    }

    internal static class SharedHolder03
    {
        internal static TKey Call<TKey, TElement>(IGrouping<TKey, TElement> group) => group.Key;
    }


    internal static class SharedHolder100
    {
        internal static int Invoke(FabricationRodInfo rodInfo) => rodInfo.RodCount;
    }

    internal static class SharedHolder1002
    {
        /// <summary>
        /// Close disposes the stream; a second Close does nothing, but reads or writes afterwards
        /// throw ObjectDisposedException.
        /// </summary>
        internal static void Invoke(Stream stream) => stream.Close();
    }


    internal static class SharedHolder1112
    {
        internal static void Invoke(DevExpress.XtraEditors.BaseControl control, string text) => control.ToolTip = text;
    }

    internal static class SharedHolder114
    {
        internal static IEnumerator<T> Invoke<T>(IEnumerable<T> enumerable) => enumerable.GetEnumerator();
    }

    internal static class SharedHolder1142
    {
        /// <summary>
        /// Every value contains a zero flag, so HasFlag of a 0 member is always true; a flag of
        /// another enum type throws ArgumentException.
        /// </summary>
        internal static bool Invoke(Enum value, Enum flag) => value.HasFlag(flag);
    }

    internal static class SharedHolder1152
    {
        /// <summary>
        /// Names are atomised: the same string always yields the same XNamespace instance, so ==
        /// compares them.
        /// </summary>
        internal static XNamespace Call(string namespaceName) => XNamespace.Get(namespaceName);
    }

    internal static class SharedHolder116
    {
        internal static List<int> Call() => new List<int>();
    }

    internal static class SharedHolder117
    {
        internal static IEnumerator<T> Invoke<T>(IEnumerable<T> enumerable) => enumerable.GetEnumerator();
    }

    internal static class SharedHolder126
    {
        internal static bool Invoke(FabricationServiceButton button) => button.IsStraight;
    }

    internal static class SharedHolder1262
    {
        internal static bool Run<TKey, TValue>(IReadOnlyDictionary<TKey, TValue> dictionary, TKey key) => dictionary.ContainsKey(key);
    }


    internal static class SharedHolder129
    {
        internal static bool Call(MEPConnectorInfo info) => info.IsPrimary;
        internal static bool Invoke(MEPConnectorInfo info) => info.IsPrimary;
        internal static bool IsPrimary(MEPConnectorInfo info) => info.IsPrimary;
    }

    internal static class SharedHolder1293
    {
        /// <summary>
        /// Appends "True" or "False", capitalised.
        /// </summary>
        internal static StringBuilder Invoke(StringBuilder builder, bool value) => builder.Append(value);
    }

    internal static class SharedHolder132
    {
        internal static int GetStart(FabricationPart part) => part.ProductListEntry;
        internal static int Invoke(FabricationPart part) => part.ProductListEntry;
    }

    internal static class SharedHolder18
    {
        internal static string Invoke() => global::alleBex.Properties.Resources.SharedHolder18;
    }


    internal static class SharedHolder282
    {
        /// <summary>
        /// Hides or shows the panel where users drag column headers to group rows.
        /// </summary>
        internal static void Apply(GridOptionsView options, bool show) => options.ShowGroupPanel = show;
    }

    internal static class SharedHolder283
    {
        internal static TKey Invoke<TKey, TElement>(IGrouping<TKey, TElement> group) => group.Key;
    }


    internal static class SharedHolder3
    {
        internal static string Get() => global::alleBex.Properties.Resources.SharedHolder3;
    }

    internal static class SharedHolder31
    {
        internal static ParameterSpec GetValue() => ParameterSpec.WarpingConstant;
    }

    internal static class SharedHolder32
    {
        internal static bool Invoke(DefinitionBindingMap map, Definition definition) => map.Contains(definition);
    }

    internal static class SharedHolder37
    {
        /// <summary>
        /// A null value gives default(T), 0 for an int?.
        /// </summary>
        internal static T Call<T>(ref T? value) where T : struct => value.GetValueOrDefault();
    }

    internal static class SharedHolder392
    {
        /// <summary>
        /// Gives the UTF-16 code unit: 'A' becomes 65.
        /// </summary>
        internal static int Invoke(char value) => Convert.ToInt32(value);
    }


    internal static class SharedHolder41
    {
        internal static StringBuilder Invoke(StringBuilder builder, short value) => builder.Append(value);
    }

    internal static class SharedHolder412
    {
        internal static Dictionary<string, IEnumerable<Element>> Get() => new Dictionary<string, IEnumerable<Element>>();
    }

    internal static class SharedHolder453
    {
        internal static void Invoke(Connector connector, double height) => connector.Height = height;
    }

    internal static class SharedHolder472
    {
        internal static ParameterSpec GetValue() => ParameterSpec.SectionDimension;
    }

    internal static class SharedHolder483
    {
        internal static InstanceBinding Invoke(Autodesk.Revit.Creation.Application creator, CategorySet categories) => creator.NewInstanceBinding(categories);
    }

    internal static class SharedHolder50
    {
        /// <summary>
        /// The angle is in radians, as Revit measures angles internally: a quarter turn is π/2,
        /// about 1.5708.
        /// </summary>
        internal static void Call(Autodesk.Revit.Creation.FamilyInstanceCreationData data, double angle) => data.RotateAngle = angle;
    }


    internal static class SharedHolder503
    {
        internal static T3 Run<T1, T2, T3>(OrientationPair<T1, T2, T3> pair) => pair.Item3;
    }

    internal static class SharedHolder51
    {
        internal static string Invoke() => global::alleBex.Properties.Resources.SharedHolder51;
    }

    internal static class SharedHolder563
    {
        /// <summary>
        /// Unlike a Dictionary, a missing key gives null instead of throwing; a null key throws
        /// ArgumentNullException.
        /// </summary>
        internal static object Invoke(Hashtable table, object key) => table[key];
    }

    internal static class SharedHolder592
    {
        internal static Category Call(Document document, BuiltInCategory categoryId) => Category.GetCategory(document, categoryId);
    }

    internal static class SharedHolder6
    {
        internal static ParameterSpec GetValue() => ParameterSpec.SectionProperty;
    }


    internal static class SharedHolder62
    {
        internal static ParameterSpec GetValue() => ParameterSpec.HVACCoolingLoadDividedByVolume;
    }


    internal static class SharedHolder67
    {
        /// <summary>
        /// Returns the ids of the former members; the change needs an open transaction.
        /// </summary>
        internal static ICollection<ElementId> Call(AssemblyInstance assembly) => assembly.Disassemble();
    }


    internal static class SharedHolder702
    {
        internal static AppearanceObjectEx Invoke(GridColumn column) => column.AppearanceCell;
    }

    internal static class SharedHolder71
    {
        /// <summary>
        /// The declared type of the property, not the runtime type of a value read from it.
        /// </summary>
        internal static Type Invoke(PropertyInfo property) => property.PropertyType;
    }

    internal static class SharedHolder712
    {
        internal static IEnumerator Invoke(IEnumerable enumerable) => enumerable.GetEnumerator();
        internal static IEnumerator ec7a59ad40f5a883eaa70a722c8e5266cb0(IEnumerable enumerable) => enumerable.GetEnumerator();
    }


    internal static class SharedHolder8
    {
        /// <summary>
        /// Ids are unique within one document only; the same number in another document names
        /// another element.
        /// </summary>
        internal static ElementId Apply(Element element) => element.Id;
        internal static ElementId Call(Element element) => element.Id;
        internal static ElementId Execute(Element element) => element.Id;
        internal static ElementId Get(Element element) => element.Id;
        internal static ElementId Invoke(Element element) => element.Id;
        internal static ElementId Run(Element element) => element.Id;
        internal static ElementId ec7a59ad40f5a883eaa70a722c8e5266cb0(Element element) => element.Id;
    }

    internal static class SharedHolder802
    {
        internal static TKey Call<TKey, TValue>(ref KeyValuePair<TKey, TValue> pair) => pair.Key;
    }


    internal static class SharedHolder83
    {
        internal static string Invoke(ConfigurationDataBase configuration) => configuration.DefaultConfigurationData;
    }

    internal static class SharedHolder862
    {
        internal static void Invoke(FabricationPart part, int value) => part.ProductListEntry = value;
    }

    internal static class SharedHolder93
    {
        internal static bool Invoke(Parameter parameter) => parameter.IsReadOnly;
    }

    internal static class SharedHolder982
    {
        internal static object Instance => null;
    }

    internal static class SharedHolder99
    {
        internal static RadioGroupItemCollection Invoke(RepositoryItemRadioGroup properties) => properties.Items;
    }

    internal static class SharedParameterHandle
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(SharedParameterElement).TypeHandle;
    }

    internal static class SharedParameterHolder
    {
        internal static Parameter SharedParameter => null;
    }

    internal static class SharedValueHolder10
    {
        internal static void Invoke<T>(List<T> list) => list.Clear();
    }

    internal static class SharedValueHolder108
    {
        internal static string Invoke() => global::alleBex.Properties.Resources.SharedValueHolder108;
    }

    internal static class SharedValueHolder109
    {
        /// <summary>
        /// Keys compare by both tuple parts, so the same element with different ints holds separate
        /// entries.
        /// </summary>
        internal static Dictionary<(ElementId, int), bool> Call() => new Dictionary<(ElementId, int), bool>();
    }


    internal static class SharedValueHolder115
    {
        internal static ParameterSpec GetValue() => ParameterSpec.LinearForce;
    }

    internal static class SharedValueHolder119
    {
        internal static ParameterSpec GetValue() => ParameterSpec.PipingSlope;
    }

    internal static class SharedValueHolder12
    {
        internal static ParameterSpec GetValue() => ParameterSpec.PipeDimension;
    }

    internal static class SharedValueHolder122
    {
        /// <summary>
        /// Copies a boxed value type so the result is not shared with the input; other references
        /// come back unchanged.
        /// </summary>
        internal static object Invoke(object value) => RuntimeHelpers.GetObjectValue(value);
        internal static object ec8891c8d34aaa140386e906e3845576110(object value) => RuntimeHelpers.GetObjectValue(value);
    }

    internal static class SharedValueHolder124
    {
        /// <summary>
        /// On failure result is set to 0, overwriting the caller's value; surrounding whitespace
        /// and a leading sign are accepted: " -12 " gives -12.
        /// </summary>
        internal static bool Call(string text, ref int result) => int.TryParse(text, out result);
        internal static bool Invoke(string text, ref int result) => int.TryParse(text, out result);
    }

    internal static class SharedValueHolder125
    {
        /// <summary>
        /// Math.Min also passes NaN through: Min(NaN, 1) gives NaN.
        /// </summary>
        internal static double Apply(double a, double b) => Math.Min(a, b);
        internal static double Call(double a, double b) => Math.Min(a, b);
        internal static double Invoke(double a, double b) => Math.Min(a, b);
    }

    internal static class SharedValueHolder127
    {
        internal static int Invoke(NavigatorCustomButton button) => button.ImageIndex;
    }


    internal static class SharedValueHolder17
    {
        internal static string Invoke() => global::alleBex.Properties.Resources.SharedValueHolder17;
    }

    internal static class SharedValueHolder18
    {
        internal static string Call() => global::alleBex.Properties.Resources.SharedValueHolder18;
        internal static string Get() => global::alleBex.Properties.Resources.SharedValueHolder18;
    }

    internal static class SharedValueHolder20
    {
        internal static string Create() => global::alleBex.Properties.Resources.SharedValueHolder20;
    }

    internal static class SharedValueHolder28
    {
        internal static string GetMessage() => global::alleBex.Properties.Resources.SharedValueHolder28;
    }


    internal static class SharedValueHolder32
    {
        internal static XYZ Invoke() => XYZ.BasisY;
    }

    internal static class SharedValueHolder33
    {
        internal static void Apply(RepositoryItemLookUpEdit properties, object dataSource) => properties.DataSource = dataSource;
        internal static void Invoke(RepositoryItemLookUpEdit properties, object dataSource) => properties.DataSource = dataSource;
    }

    internal static class SharedValueHolder34
    {
        /// <summary>
        /// Only the thread holding the lock may exit it, otherwise SynchronizationLockException;
        /// each Exit matches one Enter.
        /// </summary>
        internal static void Call(object obj) => Monitor.Exit(obj);
    }


    internal static class SharedValueHolder38
    {
        internal static string GetCaption() => global::alleBex.Properties.Resources.SharedValueHolder38;
    }

    internal static class SharedValueHolder42
    {
        internal static XYZ Call(Transform transform) => transform.Origin;
    }




    internal static class SharedValueHolder70
    {
        internal static StringBuilder Invoke(StringBuilder builder, ulong value) => builder.Append(value);
    }

    internal static class SharedValueHolder74
    {
        internal static TValue Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key) => dictionary[key];
    }

    internal static class SharedValueHolder77
    {
        internal static string Invoke() => global::alleBex.Properties.Resources.SharedValueHolder77;
    }

    internal static class SharedValueHolder81
    {
        internal static string Call() => global::alleBex.Properties.Resources.SharedValueHolder81;
    }

    internal static class SharedValueHolder82
    {
        /// <summary>
        /// Culture-sensitive search returning -1 when absent: "c" in "abc" gives 2.
        /// </summary>
        internal static int Run(string text, string value) => text.IndexOf(value);
    }

    internal static class SharedValueHolder86
    {
        internal static StringBuilder Invoke(StringBuilder builder, sbyte value) => builder.Append(value);
    }

    internal static class SharedValueHolder87
    {
        /// <summary>
        /// Visual Basic conversion: numbers round half to even, so 2.5 gives 2; numeric strings are
        /// parsed, and null gives 0.
        /// </summary>
        internal static int Invoke(object value) => Conversions.ToInteger(value);
        internal static int ec8891c8d34aaa140386e906e3845576110(object value) => Conversions.ToInteger(value);
    }


    internal static class SharedValueHolder93
    {
        internal static ParameterSpec GetValue() => ParameterSpec.ElectricalCurrent;
    }

    internal static class SheetPromptText
    {
        internal static string Get() => global::alleBex.Properties.Resources.SheetPromptText;
    }

    internal static class SheetSetSavedMessage
    {
        internal static string Invoke() => global::alleBex.Properties.Resources.SheetSetSavedMessage;
    }

    internal static class SheetTitleFormatHolder
    {
        internal static string Invoke() => global::alleBex.Properties.Resources.SheetTitleFormatHolder;
    }

    internal static class SheetWarningTexts
    {
        internal static string Get() => global::alleBex.Properties.Resources.SheetWarningTexts;
    }

    internal static class SignatureVerifier
    {
        internal static bool Invoke(CancelEventArgs e) => e.Cancel;
    }

    internal static class SilverCradle
    {
        internal static bool Invoke(DefinitionBindingMap map, Definition definition) => map.Contains(definition);
    }

    internal static class SilverSpindle
    {
        internal static string Get() => global::alleBex.Properties.Resources.SilverSpindle;
    }


    internal static class SingletonHolder0032
    {
        internal static Func<object, object> Invoke(ColumnBinding binding) => binding.Getter;
    }

    internal static class SingletonHolder0064
    {
        /// <summary>
        /// Null when the point cannot be projected onto the face.
        /// </summary>
        internal static IntersectionResult Invoke(Face face, XYZ point) => face.Project(point);
    }

    internal static class SingletonHolder0074
    {
        internal static TValue Invoke<TKey, TValue>(ref KeyValuePair<TKey, TValue> pair) => pair.Value;
    }







    internal static class SingletonHolder0123
    {
        internal static string Invoke() => global::alleBex.Properties.Resources.SingletonHolder0123;
    }

    internal static class SingletonHolder014
    {
        internal static FabricationConfiguration Get(Document document) => FabricationConfiguration.GetFabricationConfiguration(document);
        internal static FabricationConfiguration Invoke(Document document) => FabricationConfiguration.GetFabricationConfiguration(document);
    }

    internal static class SingletonHolder0143
    {
        /// <summary>
        /// Copies from the source's current position to its end, so a stream just written must be
        /// rewound first; the destination advances.
        /// </summary>
        internal static void Run(Stream source, Stream destination) => source.CopyTo(destination);
    }

    internal static class SingletonHolder0144
    {
        internal static IEnumerator<T> Call<T>(IEnumerable<T> enumerable) => enumerable.GetEnumerator();
    }

    internal static class SingletonHolder0154
    {
        internal static ParameterSpec GetValue() => ParameterSpec.BarDiameter;
    }

    internal static class SingletonHolder0173
    {
        internal static ParameterSpec GetValue() => ParameterSpec.HVACDuctSize;
    }
}
