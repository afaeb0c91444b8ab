// Proxy classes: each wraps one real member, its receiver first.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Microsoft.VisualBasic.CompilerServices;
using alleBex.Core.Revit;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.HangerPlacement;
using alleBex.Core.Revit.RunAlignment;
using alleBex.Core.Revit.SelectionFilter;
using alleBex.Core.Revit.Settings;
using alleBex.Core.Revit.Sleeves;
using View = Autodesk.Revit.DB.View;

namespace alleBex
{
    internal static class Slot128
    {
        internal static ParameterSpec GetValue() => ParameterSpec.HVACTemperatureDifference;
    }

    internal static class Slot133
    {
        /// <summary>
        /// Returns null when the element has no parameter with this name. When several parameters
        /// share the name, only one comes back, so a name alone is not a unique key.
        /// </summary>
        internal static Parameter Call(Element element, string name) => element.LookupParameter(name);
    }

    internal static class SocketBroker
    {
        internal static IList<FabricationDimensionDefinition> Call(FabricationPart part) => part.GetDimensions();
    }

    internal static class SocketGate
    {
        internal static bool Invoke(AlignmentAndSpacingPreferences preferences) => preferences.RunElevationAlignment;
    }



    /// <summary>
    /// Returns the same spec as SpecHolder00.
    /// </summary>
    internal static class SpecHolder
    {
        internal static ParameterSpec Get() => ParameterSpec.YesNo;
    }

    internal static class SpecHolder00
    {
        internal static ParameterSpec GetValue() => ParameterSpec.YesNo;
    }

    internal static class SpecHolder01
    {
        internal static ParameterSpec GetValue() => ParameterSpec.DisplacementDeflection;
    }

    internal static class SpecHolder02
    {
        internal static ParameterSpec GetValue() => ParameterSpec.ElectricalCableTraySize;
    }

    internal static class SpecHolder03
    {
        internal static ParameterSpec GetValue() => ParameterSpec.ElectricalIlluminance;
    }

    internal static class SpecHolder04
    {
        internal static ParameterSpec GetValue() => ParameterSpec.ElectricalLuminance;
    }

    internal static class SpecHolder05
    {
        internal static ParameterSpec GetValue() => ParameterSpec.ElectricalLuminousFlux;
    }

    internal static class SpecHolder06
    {
        internal static ParameterSpec GetValue() => ParameterSpec.ElectricalPotential;
    }

    internal static class SpecHolder07
    {
        internal static ParameterSpec GetValue() => ParameterSpec.Force;
    }

    internal static class SpecHolder08
    {
        internal static ParameterSpec GetValue() => ParameterSpec.ForceLengthPerAngle;
    }

    internal static class SpecHolder09
    {
        internal static ParameterSpec GetValue() => ParameterSpec.HVACCoolingLoadDividedByArea;
    }

    internal static class SpecHolder10
    {
        internal static ParameterSpec GetValue() => ParameterSpec.HVACFriction;
    }

    internal static class SpecHolder11
    {
        internal static ParameterSpec GetValue() => ParameterSpec.HVACHeatingLoadDividedByVolume;
    }

    internal static class SpecHolder12
    {
        internal static ParameterSpec GetValue() => ParameterSpec.HVACSpecificHeatOfVaporization;
    }

    internal static class SpecHolder13
    {
        internal static ParameterSpec GetValue() => ParameterSpec.HVACThermalConductivity;
    }

    internal static class SpecHolder14
    {
        internal static ParameterSpec GetValue() => ParameterSpec.HVACThermalResistance;
    }

    internal static class SpecHolder15
    {
        internal static ParameterSpec GetValue() => ParameterSpec.LinearForcePerLength;
    }

    internal static class SpecHolder16
    {
        internal static ParameterSpec GetValue() => ParameterSpec.Moment;
    }

    internal static class SpecHolder17
    {
        internal static ParameterSpec GetValue() => ParameterSpec.PipeMassPerUnitLength;
    }

    internal static class SpecHolder18
    {
        internal static ParameterSpec GetValue() => ParameterSpec.PipingPressure;
    }

    internal static class SpecHolder19
    {
        internal static ParameterSpec GetValue() => ParameterSpec.PipingTemperatureDifference;
    }

    internal static class SpecHolder20
    {
        internal static ParameterSpec GetValue() => ParameterSpec.PipingVolume;
    }

    internal static class SpecHolder21
    {
        internal static ParameterSpec GetValue() => ParameterSpec.ReinforcementArea;
    }

    internal static class SpecHolder22
    {
        internal static ParameterSpec GetValue() => ParameterSpec.ReinforcementAreaPerUnitLength;
    }

    internal static class SpecHolder23
    {
        internal static ParameterSpec GetValue() => ParameterSpec.ReinforcementCover;
    }

    internal static class SpecHolder24
    {
        internal static ParameterSpec GetValue() => ParameterSpec.Speed;
    }

    internal static class SpecHolder25
    {
        internal static ParameterSpec GetValue() => ParameterSpec.ThermalExpansion;
    }

    internal static class SpecHolder26
    {
        internal static ParameterSpec GetValue() => ParameterSpec.Volume;
    }

    internal static class SpecHolder27
    {
        internal static ParameterSpec GetValue() => ParameterSpec.WeightPerUnitLength;
    }

    internal static class SplitProxy
    {
        /// <summary>
        /// With StringSplitOptions.RemoveEmptyEntries, "a,,b" split on ',' gives two parts, "a" and
        /// "b". With None it gives three parts, the middle one empty. Text with no separator comes
        /// back as a one-element array holding the whole text.
        /// </summary>
        internal static string[] Run(string text, char[] separator, StringSplitOptions options) => text.Split(separator, options);
    }



    internal static class StarkCradle
    {
        /// <summary>
        /// The delay is in milliseconds and sets how long the alert window stays before it closes
        /// itself.
        /// </summary>
        internal static void Execute(AlertControl control, int delay) => control.AutoFormDelay = delay;
    }

    internal static class StarkSentinel
    {
        /// <summary>
        /// Reading Count does not enumerate the dictionary.
        /// </summary>
        internal static int Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary) => dictionary.Count;
    }



    internal static class StateHolder107
    {
        /// <summary>
        /// Changing a schedule field changes the document and needs an open, started Transaction.
        /// </summary>
        internal static void Invoke(ScheduleField field, bool hidden) => field.IsHidden = hidden;
    }

    internal static class StateHolder114
    {
        /// <summary>
        /// Both members use the static string.Equals, so nulls are allowed. Two nulls are equal,
        /// and a null never equals a non-null string.
        /// </summary>
        internal static bool Call(string a, string b, StringComparison comparisonType) => string.Equals(a, b, comparisonType);
        internal static bool Invoke(string a, string b, StringComparison comparisonType) => string.Equals(a, b, comparisonType);
    }

    internal static class StateHolder121
    {
        internal static double Invoke(SpacingSettings settings) => settings.VerticalSpacing;
    }


    internal static class StateHolder35
    {
        /// <summary>
        /// member names the data-source field whose value becomes the editor's EditValue. The text
        /// shown in the editor comes from DisplayMember.
        /// </summary>
        internal static void Invoke(RepositoryItemLookUpEdit properties, string member) => properties.ValueMember = member;
    }




    internal static class StateHolder60
    {
        /// <summary>
        /// Reads the resource for the current UI culture on every call. A key missing from the
        /// resources gives null.
        /// </summary>
        internal static string Get() => global::alleBex.Properties.Resources.StateHolder60;
    }


    internal static class StateHolder81
    {
        internal static string Call() => global::alleBex.Properties.Resources.StateHolder81;
    }

    internal static class StateHolder84
    {
        internal static void Execute(AlertControl control, Form owner, string caption, string text, string hotTrackedText, Image image, object tag, bool autoHeight) => control.Show(owner, caption, text, hotTrackedText, image, tag, autoHeight);
    }





    internal static class StaticHolder0043
    {
        internal static string Invoke() => global::alleBex.Properties.Resources.StaticHolder0043;
    }


    internal static class StaticHolder0052
    {
        internal static Hashtable Call() => new Hashtable();
    }

    internal static class StaticHolder0082
    {
        internal static string Get() => global::alleBex.Properties.Resources.StaticHolder0082;
    }

    internal static class StaticHolder0083
    {
        internal static bool Invoke(CheckEdit checkEdit) => checkEdit.Checked;
    }

    internal static class StaticHolder0094
    {
        /// <summary>
        /// Keys is a live view, not a snapshot: later adds and removes show up in it. Changing the
        /// dictionary while enumerating the keys throws InvalidOperationException, so copy them
        /// first when the loop edits the dictionary.
        /// </summary>
        internal static Dictionary<TKey, TValue>.KeyCollection Call<TKey, TValue>(Dictionary<TKey, TValue> dictionary) => dictionary.Keys;
    }

    internal static class StaticHolder01
    {
        /// <summary>
        /// Both members are the same call. File.Exists never throws. A null, empty or malformed
        /// path, a missing folder, a directory path or a lack of permission all give false.
        /// </summary>
        internal static bool Call(string path) => File.Exists(path);
        internal static bool Invoke(string path) => File.Exists(path);
    }

    internal static class StaticHolder010
    {
        internal static Settings Invoke(Document document) => document.Settings;
    }


    internal static class StaticHolder012
    {
        internal static string Invoke() => global::alleBex.Properties.Resources.StaticHolder012;
    }

    internal static class StaticHolder0124
    {
        internal static string Call() => global::alleBex.Properties.Resources.StaticHolder0124;
    }

    internal static class StaticHolder0134
    {
        internal static string Invoke() => global::alleBex.Properties.Resources.StaticHolder0134;
    }

    internal static class StaticHolder0143
    {
        internal static XYZ Invoke() => XYZ.Zero;
    }

    internal static class StaticHolder015
    {
        internal static ParameterSpec GetValue() => ParameterSpec.AreaForcePerLength;
    }

    internal static class StaticHolder0153
    {
        internal static UnboundColumnType Invoke(GridColumn column) => column.UnboundType;
    }

    internal static class StaticHolder016
    {
        internal static string Call() => global::alleBex.Properties.Resources.StaticHolder016;
    }

    internal static class StaticHolder018
    {
        internal static void Invoke(EditorButton button, bool visible) => button.Visible = visible;
    }

    internal static class StaticHolder0182
    {
        internal static ParameterSpec GetValue() => ParameterSpec.ElectricalEfficacy;
    }

    internal static class StaticHolder0183
    {
        /// <summary>
        /// Same rule as the other Current readers: call MoveNext first and read this only while
        /// MoveNext keeps returning true.
        /// </summary>
        internal static T Invoke<T>(IEnumerator<T> enumerator) => enumerator.Current;
    }

    internal static class StaticHolder0194
    {
        /// <summary>
        /// All three members are the same call. Min is expressed in the box's own coordinate
        /// system, so apply the box's Transform to get model coordinates.
        /// </summary>
        internal static XYZ Apply(BoundingBoxXYZ box) => box.Min;
        internal static XYZ Call(BoundingBoxXYZ box) => box.Min;
        internal static XYZ Invoke(BoundingBoxXYZ box) => box.Min;
    }

    internal static class StaticHolder0223
    {
        internal static string Invoke(XtraFolderBrowserDialog dialog) => dialog.SelectedPath;
    }


    internal static class StaticHolder0232
    {
        internal static string Get() => global::alleBex.Properties.Resources.StaticHolder0232;
    }

    internal static class StaticHolder0254
    {
        /// <summary>
        /// Append(double) formats with the current culture, so 1.5 can be written as "1,5" on some
        /// systems. It returns the same builder for chaining.
        /// </summary>
        internal static StringBuilder Invoke(StringBuilder builder, double value) => builder.Append(value);
    }

    internal static class StaticHolder0263
    {
        /// <summary>
        /// The result is negative when a sorts before b, zero when they are equal, and positive
        /// when a sorts after b. Only the sign is meaningful. A null sorts before any string, and
        /// two nulls compare equal.
        /// </summary>
        internal static int Run(string a, string b, StringComparison comparisonType) => string.Compare(a, b, comparisonType);
    }

    internal static class StaticHolder0273
    {
        /// <summary>
        /// List&lt;T&gt;.Enumerator is a struct, so it is taken by ref and MoveNext advances the
        /// caller's own enumerator. Taken by value, each call would advance a fresh copy from the
        /// same position, and a loop over a non-empty list would never end.
        /// </summary>
        internal static bool Call<T>(ref List<T>.Enumerator enumerator) => enumerator.MoveNext();
    }

    internal static class StaticHolder028
    {
        internal static string Get() => global::alleBex.Properties.Resources.StaticHolder028;
    }

    internal static class StaticHolder0282
    {
        internal static ParameterSpec GetValue() => ParameterSpec.HVACAirflowDensity;
    }

    internal static class StaticHolder0303
    {
        internal static string GetString() => global::alleBex.Properties.Resources.StaticHolder0303;
        internal static string Invoke() => global::alleBex.Properties.Resources.StaticHolder0303;
    }


    internal static class StaticHolder0332
    {
        internal static string Invoke() => global::alleBex.Properties.Resources.StaticHolder0332;
    }


    internal static class StaticHolder0363
    {
        internal static ParameterSpec GetValue() => ParameterSpec.PipingRoughness;
    }


    internal static class StaticHolder0384
    {
        /// <summary>
        /// For a form shown modally, Close only hides it and the caller still has to dispose it. A
        /// modeless form is disposed on Close.
        /// </summary>
        internal static void Execute(Form form) => form.Close();
    }


    internal static class StaticHolder040
    {
        /// <summary>
        /// Setting the curve moves or reshapes the element in the document, so it needs an open,
        /// started Transaction.
        /// </summary>
        internal static void Invoke(LocationCurve location, Curve curve) => location.Curve = curve;
    }

    internal static class StaticHolder0402
    {
        internal static void Invoke(ElementContext context, string templateName) => context.TemplateName = templateName;
    }


    internal static class StaticHolder041
    {
        internal static string Get() => global::alleBex.Properties.Resources.StaticHolder041;
    }

    internal static class StaticHolder0414
    {
        internal static UnitSettings Invoke() => UnitSettings.ForgeAngle;
    }

    internal static class StaticHolder0423
    {
        /// <summary>
        /// Both members are the same call. Order matters, since a × b = −(b × a): (1,0,0) × (0,1,0)
        /// gives (0,0,1). Parallel or zero-length inputs give the zero vector. The result has
        /// length |a|·|b|·sin θ, so it is a unit vector only for perpendicular unit inputs.
        /// </summary>
        internal static XYZ Call(XYZ vector, XYZ other) => vector.CrossProduct(other);
        internal static XYZ Invoke(XYZ vector, XYZ other) => vector.CrossProduct(other);
    }

    internal static class StaticHolder045
    {
        /// <summary>
        /// On a planar face the normal is the same everywhere, so no point on the face is needed.
        /// </summary>
        internal static XYZ Invoke(PlanarFace face) => face.FaceNormal;
    }


    internal static class StaticHolder0454
    {
        internal static string Get() => global::alleBex.Properties.Resources.StaticHolder0454;
    }


    internal static class StaticHolder048
    {
        internal static void Invoke(View3D view, XYZ forwardDirection) => view.OrientTo(forwardDirection);
    }

    internal static class StaticHolder0492
    {
        /// <summary>
        /// This is a view row handle, not a data source index. Group rows have negative handles,
        /// and GridControl.InvalidRowHandle means no row is focused.
        /// </summary>
        internal static int Invoke(ColumnView view) => view.FocusedRowHandle;
    }

    internal static class StaticHolder051
    {
        /// <summary>
        /// Both members only construct the transaction. No change is allowed until Start. Every
        /// started transaction must end with Commit or RollBack, and the object should be disposed
        /// afterwards. The name is what appears in Revit's undo list.
        /// </summary>
        internal static Transaction GetValue(Document document, string name) => new Transaction(document, name);
        internal static Transaction Invoke(Document document, string name) => new Transaction(document, name);
    }

    internal static class StaticHolder0522
    {
        /// <summary>
        /// Current is only meaningful after a MoveNext that returned true. Before the first
        /// MoveNext or past the end, its value is undefined.
        /// </summary>
        internal static T Call<T>(IEnumerator<T> enumerator) => enumerator.Current;
    }

    internal static class StaticHolder053
    {
        /// <summary>
        /// All four members are the same call.
        /// </summary>
        internal static UIApplication Apply(ExternalCommandData commandData) => commandData.Application;
        internal static UIApplication Call(ExternalCommandData commandData) => commandData.Application;
        internal static UIApplication Get(ExternalCommandData commandData) => commandData.Application;
        internal static UIApplication Invoke(ExternalCommandData commandData) => commandData.Application;
    }

    internal static class StaticHolder0543
    {
        internal static ParameterSpec GetValue() => ParameterSpec.UnitWeight;
    }

    internal static class StaticHolder0563
    {
        /// <summary>
        /// Disposes the caller's own struct enumerator through the ref, not a copy. The enumerator
        /// is not used after this.
        /// </summary>
        internal static void Invoke<T>(ref List<T>.Enumerator enumerator) => enumerator.Dispose();
    }


    internal static class StaticHolder0574
    {
        internal static bool Invoke(Connector connector) => connector.IsConnected;
    }


    internal static class StaticHolder0593
    {
        /// <summary>
        /// Each call gives a new enumerator placed before the first element. The caller owns it,
        /// must call MoveNext before reading Current, and should dispose it when done.
        /// </summary>
        internal static IEnumerator<T> Invoke<T>(IEnumerable<T> enumerable) => enumerable.GetEnumerator();
    }

    internal static class StaticHolder0604
    {
        internal static void Invoke(Control control, System.Drawing.Color color) => control.BackColor = color;
        internal static void Invoke(DevExpress.XtraEditors.CheckEdit checkEdit, object value) => checkEdit.EditValue = value;
    }

    internal static class StaticHolder062
    {
        /// <summary>
        /// Moving a connector changes the document and needs an open, started Transaction.
        /// </summary>
        internal static void Invoke(Connector connector, XYZ origin) => connector.Origin = origin;
    }

    internal static class StaticHolder0624
    {
        /// <summary>
        /// Both members are the same call. This is Visual Basic late binding: the member is found
        /// by name at run time, so a misspelt or missing member throws MissingMemberException only
        /// when this runs. copyBack flags which ByRef arguments are written back into arguments
        /// after the call.
        /// </summary>
        internal static object Invoke(object instance, Type type, string memberName, object[] arguments, string[] argumentNames, Type[] typeArguments, bool[] copyBack) => NewLateBinding.LateGet(instance, type, memberName, arguments, argumentNames, typeArguments, copyBack);
        internal static object ec8891c8d34aaa140386e906e3845576110(object instance, Type type, string memberName, object[] arguments, string[] argumentNames, Type[] typeArguments, bool[] copyBack) => NewLateBinding.LateGet(instance, type, memberName, arguments, argumentNames, typeArguments, copyBack);
    }

    internal static class StaticHolder0644
    {
        internal static DXMenuItem Create(string caption) => new DXMenuItem(caption);
    }

    internal static class StaticHolder065
    {
        /// <summary>
        /// rowHandle is a view handle. Once the view is sorted, filtered or grouped it no longer
        /// matches the data source index.
        /// </summary>
        internal static void Invoke(ColumnView view, int rowHandle, GridColumn column, object value) => view.SetRowCellValue(rowHandle, column, value);
    }

    internal static class StaticHolder0654
    {
        /// <summary>
        /// Every 3 bytes become 4 characters, and the output is padded with '=' to a multiple of 4.
        /// For example, 5 bytes give 8 characters. A null array throws ArgumentNullException.
        /// </summary>
        internal static string Invoke(byte[] bytes) => Convert.ToBase64String(bytes);
    }

    internal static class StaticHolder0674
    {
        /// <summary>
        /// The point must be in the grid control's client coordinates, so a screen point has to be
        /// converted first.
        /// </summary>
        internal static GridHitInfo Invoke(GridView view, System.Drawing.Point point) => view.CalcHitInfo(point);
    }

    internal static class StaticHolder0684
    {
        /// <summary>
        /// Both members are the same call. The value is stored for the whole AppDomain under name
        /// and replaces any value already stored under that name.
        /// </summary>
        internal static void Execute(AppDomain domain, string name, object data) => domain.SetData(name, data);
        internal static void Invoke(AppDomain domain, string name, object data) => domain.SetData(name, data);
    }



    internal static class StaticHolder0724
    {
        internal static string GetDefaultMessage() => global::alleBex.Properties.Resources.StaticHolder0724;
    }

    internal static class StaticHolder0763
    {
        internal static void Invoke(TextOptions options, HorzAlignment alignment) => options.HAlignment = alignment;
    }


    internal static class StaticHolder0812
    {
        internal static string Call() => global::alleBex.Properties.Resources.StaticHolder0812;
    }

    internal static class StaticHolder082
    {
        internal static ParameterSpec GetValue() => ParameterSpec.Material;
    }

    internal static class StaticHolder0834
    {
        /// <summary>
        /// A read-only collection throws NotSupportedException. Through ICollection&lt;T&gt;, a set
        /// silently ignores a duplicate, while a list keeps it.
        /// </summary>
        internal static void Add<T>(ICollection<T> collection, T item) => collection.Add(item);
    }

    internal static class StaticHolder084
    {
        /// <summary>
        /// The ref stands in for TryGetValue's out parameter, so value is overwritten on every
        /// call. On a missing key it is set to default(TValue) and the result is false. A null key
        /// throws ArgumentNullException.
        /// </summary>
        internal static bool Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key, ref TValue value) => dictionary.TryGetValue(key, out value);
    }

    internal static class StaticHolder086
    {
        internal static Exception Invoke(string message) => new Exception(message);
    }



    internal static class StaticHolder09
    {
        /// <summary>
        /// With false, only the focused row can be selected.
        /// </summary>
        internal static void Invoke(DevExpress.XtraGrid.Views.Base.ColumnViewOptionsSelection options, bool multiSelect) => options.MultiSelect = multiSelect;
    }


    internal static class StaticHolder0913
    {
        internal static ParameterSpec GetValue() => ParameterSpec.MassDensity;
    }

    internal static class StaticHolder092
    {
        internal static ArgumentException Get(string message) => new ArgumentException(message);
        internal static ArgumentException Invoke(string message) => new ArgumentException(message);
    }

    internal static class StaticHolder0933
    {
        internal static RepositoryItemLookUpEdit Call() => new RepositoryItemLookUpEdit();
    }

    internal static class StaticHolder094
    {
        internal static SleevesSettings Invoke() => new SleevesSettings();
    }


    internal static class StaticHolder0984
    {
        /// <summary>
        /// This is a pure translation with no rotation: the vector (1,2,0) moves the point (0,0,0)
        /// to (1,2,0). Directions passed through OfVector are left unchanged. Lengths are in
        /// Revit's internal feet.
        /// </summary>
        internal static Transform Invoke(XYZ vector) => Transform.CreateTranslation(vector);
    }

    internal static class StaticHolder0993
    {
        /// <summary>
        /// Empty parts are kept: "a,,b" split on ',' gives three parts. A null or empty separator
        /// array splits on white space instead.
        /// </summary>
        internal static string[] Invoke(string text, char[] separator) => text.Split(separator);
    }




    internal static class StaticHolder1014
    {
        internal static string Invoke() => global::alleBex.Properties.Resources.StaticHolder1014;
    }

    internal static class StaticHolder1053
    {
        internal static void Invoke(ToolTipItem item, Image image) => item.Image = image;
    }

    internal static class StaticHolder1054
    {
        internal static string Invoke() => global::alleBex.Properties.Resources.StaticHolder1054;
    }

    internal static class StaticHolder106
    {
        internal static string GetValue() => global::alleBex.Properties.Resources.StaticHolder106;
    }

    internal static class StaticHolder1064
    {
        /// <summary>
        /// Returns -1 when the item is not in the collection.
        /// </summary>
        internal static int Invoke(DXMenuItemCollection items, DXMenuItem item) => items.IndexOf(item);
    }


    internal static class StaticHolder1092
    {
        /// <summary>
        /// Maps the box's own coordinates, in which Min and Max are given, into model coordinates.
        /// </summary>
        internal static Transform Apply(BoundingBoxXYZ box) => box.Transform;
        internal static Transform Call(BoundingBoxXYZ box) => box.Transform;
    }



    internal static class StaticHolder1112
    {
        /// <summary>
        /// The indexer throws KeyNotFoundException when the key is absent and ArgumentNullException
        /// for a null key. Use the TryGetValue proxy where the key may be missing.
        /// </summary>
        internal static TValue Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key) => dictionary[key];
    }

    internal static class StaticHolder1135
    {
        internal static string Invoke() => global::alleBex.Properties.Resources.StaticHolder1135;
    }

    internal static class StaticHolder1143
    {
        internal static Exception Invoke() => new Exception();
    }

    internal static class StaticHolder1145
    {
        /// <summary>
        /// All four members are the same call. startIndex is zero-based: ("ABCDEF", 2, 3) gives
        /// "CDE". If startIndex + length runs past the end of text, or either value is negative, it
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        internal static string Get(string text, int startIndex, int length) => text.Substring(startIndex, length);
        internal static string Invoke(string text, int startIndex, int length) => text.Substring(startIndex, length);
        internal static string Run(string text, int startIndex, int length) => text.Substring(startIndex, length);
        internal static string Slice(string text, int startIndex, int length) => text.Substring(startIndex, length);
    }

    internal static class StaticHolder1163
    {
        internal static string Invoke(FabricationPart part) => part.Name;
    }

    internal static class StaticHolder1175
    {
        internal static int Run(StringBuilder builder) => builder.Length;
    }

    internal static class StaticHolder1192
    {
        internal static string Get() => global::alleBex.Properties.Resources.StaticHolder1192;
    }

    internal static class StaticHolder1215
    {
        /// <summary>
        /// Both members set the same property: the number of rows shown in the drop-down before it
        /// scrolls.
        /// </summary>
        internal static void Apply(RepositoryItemLookUpEdit properties, int rows) => properties.DropDownRows = rows;
        internal static void Invoke(RepositoryItemLookUpEdit properties, int rows) => properties.DropDownRows = rows;
    }

    internal static class StaticHolder1223
    {
        internal static string Call(FileDialogBase dialog) => dialog.FileName;
        internal static string Invoke(FileDialogBase dialog) => dialog.FileName;
    }

    internal static class StaticHolder1224
    {
        internal static string Invoke() => global::alleBex.Properties.Resources.StaticHolder1224;
    }

    internal static class StaticHolder125
    {
        internal static ParameterSpec GetValue() => ParameterSpec.HVACDensity;
    }

    internal static class StaticHolder126
    {
        internal static Dictionary<string, List<string>> Call() => new Dictionary<string, List<string>>();
    }

    internal static class StaticHolder127
    {
        /// <summary>
        /// Read by ref from the caller's struct enumerator, so this is the element the caller's
        /// last MoveNext landed on. Before the first MoveNext, or after MoveNext has returned
        /// false, it is default(T).
        /// </summary>
        internal static T Call<T>(ref List<T>.Enumerator enumerator) => enumerator.Current;
    }

    internal static class StaticHolder1282
    {
        internal static string Invoke() => global::alleBex.Properties.Resources.StaticHolder1282;
    }


    internal static class StaticHolder1313
    {
        internal static bool Apply(global::alleBex.Core.Revit.Sleeves.ManualSleeveParameters parameters) => parameters.IsBoxOut;
    }

    internal static class StaticHolder132
    {
        internal static string Invoke() => global::alleBex.Properties.Resources.StaticHolder132;
    }

    internal static class StaticHolder1323
    {
        internal static string Invoke(FamilySymbol symbol) => symbol.Name;
    }

    internal static class StaticHolder1332
    {
        /// <summary>
        /// All four members are the same call.
        /// </summary>
        internal static Document Apply(UIDocument uiDocument) => uiDocument.Document;
        internal static Document Call(UIDocument uiDocument) => uiDocument.Document;
        internal static Document Get(UIDocument uiDocument) => uiDocument.Document;
        internal static Document Invoke(UIDocument uiDocument) => uiDocument.Document;
    }


    internal static class StaticHolder134
    {
        /// <summary>
        /// Creates all instances in one call. It needs an open, started Transaction and returns the
        /// ids of the instances it created.
        /// </summary>
        internal static ICollection<ElementId> Call(Autodesk.Revit.Creation.Document creator, List<Autodesk.Revit.Creation.FamilyInstanceCreationData> dataList) => creator.NewFamilyInstances2(dataList);
    }

    internal static class StaticHolder135
    {
        /// <summary>
        /// Creates the sheet in the document, so it needs an open, started Transaction. Passing
        /// ElementId.InvalidElementId creates a sheet with no title block.
        /// </summary>
        internal static ViewSheet Invoke(Document document, ElementId titleBlockTypeId) => ViewSheet.Create(document, titleBlockTypeId);
    }

    internal static class StaticHolder1352
    {
        internal static double Get(LineSegment segment) => segment.OriginToSide;
        internal static double Invoke(LineSegment segment) => segment.OriginToSide;
    }


    internal static class StaticHolder14
    {
        internal static Reference Invoke(SketchPlane sketchPlane) => sketchPlane.GetPlaneReference();
    }

    internal static class StaticHolder15
    {
        internal static ParameterSpec GetValue() => ParameterSpec.HVACCrossSection;
    }

    internal static class StaticHolder16
    {
        internal static string Call() => global::alleBex.Properties.Resources.StaticHolder16;
    }

    internal static class StaticHolder17
    {
        internal static string Call() => global::alleBex.Properties.Resources.StaticHolder17;
    }

    internal static class StaticHolder18
    {
        internal static void Invoke(ElementContext context, LocationPoint end) => context.End = end;
    }

    internal static class StaticHolder19
    {
        internal static void Invoke(LookUpColumnInfoCollection columns, LookUpColumnInfo column) => columns.Add(column);
    }

    internal static class StaticHolder27
    {
        internal static string Invoke() => global::alleBex.Properties.Resources.StaticHolder27;
    }

    internal static class StaticHolder28
    {
        /// <summary>
        /// The name includes its namespace, so compare it with an XName rather than with a
        /// local-name string when the attribute is namespaced.
        /// </summary>
        internal static XName Invoke(XAttribute attribute) => attribute.Name;
    }

    internal static class StaticHolder34
    {
        internal static ParameterSpec GetValue() => ParameterSpec.ElectricalTemperatureDifference;
    }

    internal static class StaticHolder40
    {
        internal static string Get() => global::alleBex.Properties.Resources.StaticHolder40;
    }

    internal static class StaticHolder49
    {
        /// <summary>
        /// Attributes come in document order. An element with no attributes gives an empty
        /// sequence, not null.
        /// </summary>
        internal static IEnumerable<XAttribute> Invoke(XElement element) => element.Attributes();
    }

    internal static class StaticHolder55
    {
        internal static string Invoke() => global::alleBex.Properties.Resources.StaticHolder55;
    }


    internal static class StaticHolder63
    {
        internal static void Invoke(GridColumn column, ColumnSortMode sortMode) => column.SortMode = sortMode;
    }

    internal static class StaticHolder81
    {
        /// <summary>
        /// Both members are the same call. Each call returns a new array, so writing to it never
        /// changes text. A null text throws NullReferenceException.
        /// </summary>
        internal static char[] Invoke(string text) => text.ToCharArray();
        internal static char[] Run(string text) => text.ToCharArray();
    }

    internal static class StaticHolder83
    {
        internal static ParameterSpec GetValue() => ParameterSpec.Rotation;
    }



    internal static class StaticHolder95
    {
        /// <summary>
        /// expandedName takes the form "{namespace}local", or just the local name when there is no
        /// namespace. XName values are atomized, so two equal names are the same instance.
        /// </summary>
        internal static XName Call(string expandedName) => XName.Get(expandedName);
    }

    internal static class StaticHolder97
    {
        /// <summary>
        /// The ref stands in for Intersect's out parameter, so whatever results held before is
        /// replaced. Read the results only when the returned value is SetComparisonResult.Overlap.
        /// </summary>
        internal static SetComparisonResult Call(Face face, Curve curve, ref IntersectionResultArray results) => face.Intersect(curve, out results);
    }

    internal static class StaticInstanceHolder004
    {
        /// <summary>
        /// Both members are the same call. A null text throws NullReferenceException and a null
        /// value throws ArgumentNullException.
        /// </summary>
        internal static bool Call(string text, string value, StringComparison comparisonType) => text.StartsWith(value, comparisonType);
        internal static bool Run(string text, string value, StringComparison comparisonType) => text.StartsWith(value, comparisonType);
    }

    internal static class StaticInstanceHolder020
    {
        internal static void Invoke(UserFormConfigurationData configuration, int locationY) => configuration.LocationY = locationY;
    }

    internal static class StaticInstanceHolder021
    {
        internal static ParameterSpec GetValue() => ParameterSpec.Angle;
    }

    internal static class StaticInstanceHolder027
    {
        /// <summary>
        /// The overrides apply only to this element in this view. Like any document change, this
        /// needs an open, started Transaction.
        /// </summary>
        internal static void Call(View view, ElementId elementId, OverrideGraphicSettings overrides) => view.SetElementOverrides(elementId, overrides);
    }

    internal static class StaticInstanceHolder038
    {
        internal static ParameterSpec GetValue() => ParameterSpec.PipingFriction;
    }

    internal static class StaticInstanceHolder048
    {
        internal static ViewType Invoke(View view) => view.ViewType;
    }

    internal static class StaticInstanceHolder057
    {
        internal static ParameterSpec GetValue() => ParameterSpec.HVACAirflowDividedByVolume;
    }

    internal static class StaticInstanceHolder058
    {
        internal static XYZ Call(LocationPoint location) => location.Point;
    }

    internal static class StaticInstanceHolder061
    {
        /// <summary>
        /// The interval is in milliseconds. Values below 1 throw ArgumentOutOfRangeException.
        /// </summary>
        internal static void Execute(System.Windows.Forms.Timer timer, int interval) => timer.Interval = interval;
    }

    internal static class StaticInstanceHolder070
    {
        internal static bool IsHidden(Category category) => category.IsVisibleInUI;
    }

    // The ids of the fabrication configuration whose names GetSystemNames lists (a null part
    // means all). The stand-in's configuration lists no ids, so none are given.
    internal static class StaticInstanceHolder071
    {
        internal static IList<int> Invoke(FabricationConfiguration configuration, FabricationPart part) => new List<int>();
    }

    internal static class StaticInstanceHolder073
    {
        internal static ParameterSpec GetValue() => ParameterSpec.HVACPowerDensity;
    }

    internal static class StaticInstanceHolder075
    {
        internal static string Get() => global::alleBex.Properties.Resources.StaticInstanceHolder075;
    }

    internal static class StaticInstanceHolder077
    {
        /// <summary>
        /// Resets the Visual Basic Err object, so later checks of Err do not see an error that has
        /// already been handled.
        /// </summary>
        internal static void Invoke() => ProjectData.ClearProjectError();
    }


    internal static class StaticInstanceHolder080
    {
        /// <summary>
        /// All six members are the same call. Only leading and trailing white space goes: " a b "
        /// becomes "a b", and inner spaces stay. A null text throws NullReferenceException.
        /// </summary>
        internal static string Apply(string text) => text.Trim();
        internal static string Call(string text) => text.Trim();
        internal static string Execute(string text) => text.Trim();
        internal static string Invoke(string text) => text.Trim();
        internal static string Normalize(string text) => text.Trim();
        internal static string Run(string text) => text.Trim();
    }

    internal static class StaticInstanceHolder082
    {
        internal static ParameterSpec GetValue() => ParameterSpec.PipingViscosity;
    }

    internal static class StaticInstanceHolder086
    {
        internal static void Call(Autodesk.Revit.Creation.FamilyInstanceCreationData data, Line axis) => data.Axis = axis;
    }

    internal static class StaticInstanceHolder090
    {
        internal static ConnectorAnchorMode Invoke(SpacingSettings settings) => settings.AnchorMode;
    }

    internal static class StaticInstanceHolder094
    {
        /// <summary>
        /// Calls the delegate directly. A null function throws NullReferenceException, and
        /// exceptions thrown inside it reach the caller unchanged.
        /// </summary>
        internal static TResult Invoke<T1, T2, TResult>(Func<T1, T2, TResult> function, T1 arg1, T2 arg2) => function(arg1, arg2);
    }

    internal static class StaticInstanceHolder095
    {
        /// <summary>
        /// The byte count depends on the encoding: 4 ASCII characters give 4 bytes in UTF-8 and 8
        /// bytes in UTF-16. A null text throws ArgumentNullException.
        /// </summary>
        internal static byte[] Run(Encoding encoding, string text) => encoding.GetBytes(text);
    }

    internal static class StaticInstanceHolder096
    {
        internal static string Invoke() => global::alleBex.Properties.Resources.StaticInstanceHolder096;
    }




    internal static class StreamHolder2
    {
        internal static Stream Stream => null;
    }

    internal static class StringArrayFactory
    {
        /// <summary>
        /// Every element starts as null. A negative length throws OverflowException.
        /// </summary>
        internal static string[] CreateArray(int length) => new string[length];
    }

    internal static class StringArrayLength
    {
        /// <summary>
        /// A null array throws NullReferenceException.
        /// </summary>
        internal static int GetLength(string[] array) => array.Length;
    }

    // The highlight colour of the flow-sequence candidates; no call site tells which, so a plain
    // one.
    internal static class StringCache
    {
        internal static System.Drawing.Color Invoke() => System.Drawing.Color.Red;
    }

    internal static class StringCaster
    {
        /// <summary>
        /// The as operator never throws. Null and any non-string value both come back as null, so a
        /// null result does not tell the two apart.
        /// </summary>
        internal static string AsString(object value) => value as string;
    }

    internal static class StringCaster2
    {
        /// <summary>
        /// A null value passes through as null. Any other non-string value throws
        /// InvalidCastException.
        /// </summary>
        internal static string Cast(object value) => (string)value;
    }

    internal static class StringFactory
    {
        /// <summary>
        /// The characters are copied, so changing the array afterwards does not change the string.
        /// </summary>
        internal static string Invoke(char[] value) => new string(value);
    }

    internal static class StringHolder
    {
        internal static string Text => null;
    }

    internal static class StringListCaster
    {
        /// <summary>
        /// Only an actual List&lt;string&gt; comes through. Anything else, including a
        /// List&lt;object&gt; holding strings, gives null.
        /// </summary>
        internal static List<string> AsStringList(object value) => value as List<string>;
    }

    internal static class StringManagerCommon
    {
        // A missing resource class: each key reads as its own name.
        internal static string GetString(string key) => key;
    }

    internal static class StringPredicateHolder
    {
        internal static Func<string, bool> Predicate => null;
    }

    internal static class StringProviderHolder
    {
        internal static Func<string> StringProvider => null;
    }

    internal static class StringSequenceHolder
    {
        internal static IEnumerable<string> Sequence => null;
    }

    internal static class StringTypeHandle
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(string).TypeHandle;
    }


    internal static class SuffixProxy
    {
        /// <summary>
        /// Without a StringComparison this compares under the current culture, so the result can
        /// differ from an ordinal match on some systems. A null value throws ArgumentNullException.
        /// </summary>
        internal static bool Run(string text, string value) => text.EndsWith(value);
    }

    internal static class SurveyForm
    {
        internal static string Invoke() => global::alleBex.Properties.Resources.SurveyForm;
    }

    internal static class SectionElementIdReader
    {
        internal static ElementId Invoke(PlanLayout.Section section) => section.ElementId;
    }

    internal static class SingletonHolder1316
    {
        internal static string Invoke(SharedParameterSpec spec) => spec.Name;
    }

    internal static class StaticInstanceHolder022
    {
        internal static FamilyEntry Call(SymbolCollector collector) => collector.Entry;
    }

    internal static class SingletonHolder0923
    {
        internal static void Invoke(global::alleBex.Core.Revit.Points.Forms.PointManager manager, string number) => manager.DefaultOrLastUsedNumberForPoint = number;
    }

    internal static class SingletonHolder52
    {
        internal static ConnectivityAnalyzer.DelegateCache Get() => new ConnectivityAnalyzer.DelegateCache();
    }

    internal static class StateHolder53
    {
        internal static MultiRunConfiguration Invoke(HangerPlacementBase hanger) => hanger.MultiRunConfigData;
    }

    internal static class StaticHolder0552
    {
        internal static IEnumerable<global::alleBex.Core.Revit.Points.Forms.PointManagerData> Invoke(global::alleBex.Core.Revit.Points.Forms.PointManager manager) => manager.Points;
    }

    internal static class StaticHolder095
    {
        internal static ParameterCopyCommandBase.CommandDelegateCache Call() => new ParameterCopyCommandBase.CommandDelegateCache();
    }

    internal static class SingleRodFlag
    {
        internal static bool Invoke(HangerPlacementBase hanger) => hanger.UseMinerallacHanger;
    }

    internal static class SingletonHolder0133
    {
        internal static (int Index, XYZ Position)[] Invoke(HangerPlacementBase hanger) => hanger.RodPositions;
    }

    internal static class SingletonHolder0811
    {
        internal static SelectionConfiguration Call() => SelectionConfiguration.Load();
        internal static SelectionConfiguration Get() => SelectionConfiguration.Load();
        internal static SelectionConfiguration Invoke() => SelectionConfiguration.Load();
    }

    internal static class SegmentSelectorFactory
    {
        internal static Func<Element, IEnumerable<Connector>, IEnumerable<(Connector, double)>> Invoke() => ConnectivityAnalyzer.lineCalculator;
    }

    internal static class SentinelHolder036
    {
        internal static void Call(ConnectivityAnalyzer analyzer, Dictionary<LineElements, RunPlacement> placements) => analyzer.PlacementDataByRun = placements;
    }

    internal static class SharedHolder77
    {
        internal static string GetValue() => ConfigurationButton.HelpLinkUrl;
    }

    internal static class SharedHolder81
    {
        internal static void Invoke(ConnectivityAnalyzer analyzer, Func<LineElements, LineElements, bool> predicate) => analyzer.CustomBranchingPredicate = predicate;
    }

    internal static class SingletonHolder077
    {
        internal static void Invoke(ConnectivityAnalyzer analyzer, double value) => analyzer.PlacementFromStart = value;
    }

    internal static class SingletonHolder0912
    {
        internal static Dictionary<ElementId, LineElements> Call(ConnectivityAnalyzer analyzer) => analyzer.Runs;
    }

    internal static class SingletonHolder1135
    {
        internal static Dictionary<HardwareSize, string> Invoke(alleBex.Core.Revit.HangerPlacement.Forms.HangerFamiliesConfigurationBase form) => form.HangerSizeLookup;
    }

    internal static class SingletonHolder118
    {
        internal static OptionFlags Call(ConnectivityAnalyzer analyzer) => analyzer.PlacementBehavior;
    }

    internal static class SingletonHolder236
    {
        internal static string Invoke() => HangerPlacementCommand.HelpLinkUrl;
    }

    internal static class SingletonHolder755
    {
        internal static bool Call(ConnectivityAnalyzer analyzer) => analyzer.IsSinglePlacementMode;
    }

    internal static class StaticHolder0453
    {
        internal static XYZ Call(ConnectivityAnalyzer analyzer) => analyzer.InitialPickPoint;
    }

    internal static class StaticHolder072
    {
        internal static SpacingSettings Apply(ConnectivityAnalyzer analyzer) => analyzer.SpacingConfiguration;
    }

    internal static class StaticHolder0912
    {
        internal static List<RunLine> Call(ConnectivityAnalyzer analyzer) => analyzer.Branches;
        internal static List<RunLine> Invoke(ConnectivityAnalyzer analyzer) => analyzer.Branches;
    }

    internal static class StaticHolder1334
    {
        internal static Func<LineElements, LineElements, bool> Apply(ConnectivityAnalyzer analyzer) => analyzer.CustomBranchingPredicate;
    }

    internal static class SingletonHolder0773
    {
        internal static alleBex.Core.Revit.Renumber.Forms.RenumberConfiguration Create() => new alleBex.Core.Revit.Renumber.Forms.RenumberConfiguration();
    }

    internal static class SingletonHolder0812
    {
        internal static void Invoke(RunPathFinder finder, bool value) => finder.First = value;
    }

    internal static class SingletonHolder0834
    {
        internal static PlacedRun[] Call(ElementCluster cluster) => cluster.Elements;
    }

    internal static class SingletonHolder093
    {
        internal static SelectionFilterOperation Invoke(alleBex.Core.Revit.SelectionFilter.SelectionFilter filter) => filter.Operation;
    }

    internal static class SingletonHolder1219
    {
        internal static InsulationSegment Invoke(ConnectorRoute route) => route.Element;
    }

    internal static class SingletonHolder142
    {
        internal static void Invoke(RunPathFinder finder, double value) => finder.FarthestPoint = value;
    }

    internal static class SingletonHolder213
    {
        internal static double Invoke(RunPathFinder finder) => finder.FarthestPoint;
    }

    internal static class SingletonHolder254
    {
        internal static Dictionary<PartKey, ValueTuple<FabricationServiceButton, int>> Call(FabricationJoiner joiner) => joiner.ElbowButtons;
    }

    internal static class SingletonHolder402
    {
        internal static ViewSheetSet[] Invoke(SheetSetPrinter printer) => printer.AvailableSets;
    }

    internal static class SingletonHolder545
    {
        internal static Dictionary<LineElements, RunPlacement> Call() => new Dictionary<LineElements, RunPlacement>();
    }

    internal static class SingletonHolder653
    {
        internal static int Invoke(OperationTriple<SelectionFilterOperation, int, int, int> triple) => triple.Item3;
    }

    internal static class SingletonHolder885
    {
        internal static bool Run(ViewBuilderBase builder) => builder.PlaceOnSheet;
    }

    internal static class SingletonHolder965
    {
        internal static ElementId Call(ViewBuilderBase builder) => builder.ViewTemplateId;
    }

    internal static class SleeveOffsetReader
    {
        internal static SleevePlacement Invoke(ref SleeveDimensions dimensions) => dimensions.Placement;
    }

    internal static class Slot023
    {
        internal static double Invoke(ViewBuilderBase builder) => builder.Height;
    }

    internal static class SourceProxy
    {
        internal static Line Invoke(RunPathFinder finder) => finder.Line;
    }

    internal static class SpoolRenamerFactory
    {
        internal static global::alleBex.Core.Revit.Spooling.Forms.SpoolRenameManager Get(Document document, global::alleBex.Core.Revit.Spooling.Forms.SpoolRenameAlgorithm options, IEnumerable<global::alleBex.Core.Revit.Spooling.Forms.SpoolManagerDataBase> spools, IEnumerable<global::alleBex.Core.Revit.Spooling.Forms.SpoolManagerDataBase> selectedSpools) => new global::alleBex.Core.Revit.Spooling.Forms.SpoolRenameManager(document, options, selectedSpools.ToArray());
    }

    internal static class StateHolder01
    {
        internal static ExportConfigurationsCommand.ExportHandlers Call() => new ExportConfigurationsCommand.ExportHandlers();
    }

    internal static class StateHolder94
    {
        internal static HashSet<RunPlacement> Invoke(RunPathFinder finder) => finder.Completed;
    }

    // The operand of a filter operation, looked up in the designer's ValidOperands.
    internal static class StaticHolder0044
    {
        internal static global::alleBex.Core.Revit.SelectionFilter.SelectionFilterOperand Invoke(global::alleBex.Core.Revit.SelectionFilter.SelectionFilterOperation operation) => operation.InputType;
    }

    internal static class StaticHolder0472
    {
        internal static string Call(ViewBuilderBase builder) => builder.Title;
        internal static string Run(ViewBuilderBase builder) => builder.Title;
    }

    internal static class StaticHolder0583
    {
        internal static XYZ Call(ElementCluster cluster) => cluster.Direction;
        internal static XYZ Get(ElementCluster cluster) => cluster.Direction;
    }

    internal static class StaticHolder0712
    {
        internal static OpaqueComparableType Call(ElementCluster cluster) => cluster.AreaInformation;
        internal static OpaqueComparableType Get(ElementCluster cluster) => cluster.AreaInformation;
    }

    internal static class ScheduleTypeAssigner
    {
        internal static void Invoke(ViewBuilderBase builder, ViewFamilyType viewType) => builder.ViewType = viewType;
    }

    internal static class SelfHolder09
    {
        internal static double Call(RunPlacement run) => run.PlacementStart;
    }

    internal static class Sentinel100
    {
        internal static double Invoke(ref SleeveDimensions dimensions) => dimensions.HeightBuffer;
    }

    internal static class SentinelHolder01
    {
        internal static void Invoke(ScheduleItem item, Connector connector) => item.CornerConnector = connector;
    }

    internal static class SentinelHolder087
    {
        internal static HashSet<RunPlacement> Invoke(RunPathFinder finder) => finder.Current;
    }

    internal static class SettingsMigrator
    {
        internal static SpoolSheetsCommand.DelegateCache Call() => new SpoolSheetsCommand.DelegateCache();
    }

    internal static class SharedHolder23
    {
        internal static double Invoke(ref SleeveDimensions dimensions) => dimensions.CalculatedDepth;
    }

    internal static class SharedHolder502
    {
        internal static ViewFamilyType Call(ViewBuilderBase builder) => builder.ViewType;
        internal static ViewFamilyType Invoke(ViewBuilderBase builder) => builder.ViewType;
    }

    internal static class SingletonHolder0103
    {
        internal static double Invoke(ViewBuilderBase builder) => builder.Width;
    }

    internal static class SingletonHolder0116
    {
        internal static Connector Apply(ScheduleItem item) => item.Connector2;
        internal static Connector Invoke(ScheduleItem item) => item.Connector2;
    }

    internal static class SingletonHolder842
    {
        internal static TrimConnectorsCommand.ConnectorFilters GetValue() => new TrimConnectorsCommand.ConnectorFilters();
    }

    internal static class StaticHolder0382
    {
        internal static List<string> Run(AssemblySheetBuilder.AssemblyDetailSheetBuilder builder) => builder.PlacementErrorMessages;
    }

    internal static class StreamHolder
    {
        internal static bool Call(AssemblyScheduleViewCreator creator) => creator.AssignTemplate;
    }

    internal static class SelfHolder42
    {
        internal static void Call(AssemblyViewBase builder, bool value) => builder.PlaceNumberTags = value;
    }

    internal static class SettingsHolder
    {
        internal static IReadOnlyDictionary<string, ElementContext[]> Invoke(AssemblySheetBuilder.AssemblyDetailSheetBuilder builder) => builder.ViewPlacementInfos;
    }

    internal static class SharedValueHolder31
    {
        internal static List<AssemblyDetailViewCreator> Invoke(AssemblySheetBuilder.AssemblyDetailSheetBuilder builder) => builder.AssemblyDetails;
    }

    internal static class SingletonHolder0093
    {
        internal static bool Call(AssemblyDetailViewCreator creator) => creator.AssignTemplate;
    }

    internal static class SingletonHolder1224
    {
        internal static void Invoke(AssemblySheetBuilder builder, ElementId id) => builder.ViewSheetId = id;
    }

    internal static class Sentinel121
    {
        internal static void Call(SpoolSheetManager.SpoolSheetTask task, AssemblySheetBuilder generator) => task.SheetGenerator = generator;
    }

    internal static class SharedHolder1032
    {
        internal static Family Invoke(AssemblySheetBuilder builder) => builder.TitleBlockFamily;
    }

    internal static class StaticHolder0872
    {
        internal static ElementId Run(AssemblySheetBuilder builder) => builder.ViewportTypeId;
    }

    internal static class SentinelHolder69
    {
        internal static Document Invoke(SheetCreator creator) => creator.Document;
    }

    internal static class SharedHolder1
    {
        internal static global::alleBex.Core.Revit.Spooling.Forms.SpoolRenameManager Get(Document document, global::alleBex.Core.Revit.Spooling.Forms.SpoolRenameAlgorithm options, IEnumerable<SheetRecord> packages, IEnumerable<SheetRecord> selectedPackages) => new global::alleBex.Core.Revit.Spooling.Forms.SpoolRenameManager(document, options, selectedPackages.ToArray());
    }

    internal static class SharedValueHolder62
    {
        internal static void Apply(PlacementContext context, bool finish) => context.ManuallyFinishAllPlacements = finish;
    }

    internal static class StaticHolder0403
    {
        internal static List<ConnectorPair> Invoke() => new List<ConnectorPair>();
    }

    internal static class SingletonHolder0211
    {
        internal static void Call(SpoolSheetManager.SpoolSheetTask task, string spoolNumber) => task.SpoolNumber = spoolNumber;
    }

    internal static class SingletonHolder0603
    {
        internal static void Invoke(SheetCreator creator, SheetViewCreator views) => creator.Views = views;
    }

    internal static class SingletonHolder0852
    {
        internal static DataTable Invoke(alleBex.Core.Revit.Reporting.TableInfo table) => table.DataTable;
    }

    internal static class SingletonHolder1218
    {
        internal static void Invoke(SheetCreator creator, bool assignTemplate) => creator.AssignTemplate = assignTemplate;
    }

    internal static class SingletonHolder204
    {
        internal static SheetViewCreator Invoke(SheetCreator creator) => creator.Views;
    }

    internal static class Slot108
    {
        internal static Line Apply(RunLine run) => run.Line;
        internal static Line Get(RunLine run) => run.Line;
        internal static Line Invoke(RunLine run) => run.Line;
    }

    internal static class SharedValueHolder64
    {
        internal static PlanarFace Invoke(SleevePlacement placement) => placement.Face1;
    }

    internal static class SingletonHolder1037
    {
        internal static XYZ Invoke(SleevePlacement placement) => placement.Intersection1;
    }

    internal static class SleeveFaceHolder
    {
        internal static PlanarFace Invoke(SleevePlacement placement) => placement.Face2;
    }

    internal static class SingletonHolder555
    {
        internal static System.ComponentModel.BindingList<global::alleBex.Core.Revit.LocationArea.StatusColor> Invoke(global::alleBex.Core.Revit.LocationArea.Forms.LocationConfiguration form) => form.StatusColorData;
    }

    internal static class StateHolder90
    {
        internal static string Invoke() => ElementVisibilityCommand.HelpLinkUrl;
    }

    internal static class StaticHolder0034
    {
        internal static ViewSheet Invoke(SheetRecord record) => record.ViewSheet;
    }

    internal static class StaticHolder0392
    {
        internal static string Invoke() => WorksetManagerCommand.HelpLinkUrl;
    }

    internal static class StaticHolder057
    {
        internal static Func<object> Call() => SpoolManagerCommand.GetSpoolManagerForm;
    }

    internal static class StaticInstanceHolder129
    {
        internal static Stream Apply(RibbonCommandBase command) => command.IconResource;
        internal static Stream Call(RibbonCommandBase command) => command.IconResource;
        internal static Stream GetIconStream(RibbonCommandBase command) => command.IconResource;
        internal static Stream Invoke(RibbonCommandBase command) => command.IconResource;
    }

    internal static class SwiftPacket
    {
        internal static void Send(RibbonCommandBase command) => global::alleBex.Core.Revit.ParameterSync.Forms.ParameterSyncConfiguration<global::alleBex.Core.Revit.ParameterSync.ParameterSyncData>.DisplaySettings.SourceCommand = command;
    }

    internal static class SingletonHolder0493
    {
        internal static string Invoke() => StartupApplication.ProductVersion;
    }

    internal static class SingletonHolder10
    {
        internal static void Invoke(SheetRecord record, string name) => record.Name = name;
    }

    internal static class SingletonHolder1086
    {
        internal static string Invoke() => PlaceSleevesCommand.HelpLinkUrl;
    }

    internal static class SingletonHolder1174
    {
        internal static string Get() => ExportSheetsCommand.HelpLinkUrl;
    }

    internal static class SingletonHolder552
    {
        internal static Func<ValidatedForm> Call() => ExportConfigurationsCommand.GetNewDialog;
    }

    internal static class SingletonHolder664
    {
        internal static string Get() => ConnectedElementsCommand.HelpLinkUrl;
    }

    internal static class Slot031
    {
        internal static string GetValue() => TrimConnectorsCommand.HelpLinkUrl;
    }

    internal static class SentinelHolder43
    {
        internal static SelectionFilterAction Apply(alleBex.Core.Revit.SelectionFilter.SelectionFilter filter) => filter.DefaultAction;
    }

    internal static class SharedHolder60
    {
        internal static string Call() => SpoolManagerCommand.HelpLinkUrl;
    }

    internal static class SingletonHolder01
    {
        internal static void Invoke(RibbonCommandBase command) => global::alleBex.Core.Revit.ParameterSync.Forms.ParameterSyncConfiguration<global::alleBex.Core.Revit.ParameterSync.WorksetManagerData>.DisplaySettings.SourceCommand = command;
    }

    internal static class SingletonHolder0113
    {
        internal static string Invoke() => SupportCommand.HelpLinkUrl;
    }

    internal static class SingletonHolder0122
    {
        internal static string Invoke() => MacroExecutionCommand.HelpLinkUrl;
    }

    internal static class SegmentConnectorReader
    {
        internal static Connector Invoke(InsulationSegment segment) => segment.ConnectorInRunDirection;
    }

    internal static class SentinelHolder072
    {
        internal static string Invoke(global::alleBex.Core.Revit.Spooling.SpoolPackage package) => package.TitleBlockName;
    }

    internal static class SentinelHolder24
    {
        internal static bool Invoke(SleevesConfigurationData configuration, Document document) => configuration.HasLinkedModelIssues(document);
    }

    internal static class SharedHolder128
    {
        internal static SleevePlacementDefinition[] Apply(SleevesConfigurationData configuration) => configuration.PlacementDefinitions;
        internal static SleevePlacementDefinition[] Invoke(SleevesConfigurationData configuration) => configuration.PlacementDefinitions;
    }

    internal static class SharedValueHolder130
    {
        internal static XYZ Invoke(PartGeometry geometry) => geometry.End2;
    }

    internal static class SingletonHolder001
    {
        internal static string Invoke(StringExtensions.AesCipher cipher) => cipher.Text;
    }

    internal static class StateHolder125
    {
        /// <summary>
        /// A null transform throws NullReferenceException. Exceptions thrown inside it reach the
        /// caller unchanged.
        /// </summary>
        internal static string Run(StringExtensions.StringTransform transform, string text) => transform(text);
    }

    internal static class StateHolder39
    {
        internal static void Invoke(PartGeometry geometry, double value) => geometry.NominalHeight = value;
    }

    internal static class StateHolder46
    {
        internal static Element[] Call(ParameterCopier copier) => copier.DestinationElements;
    }

    internal static class StateHolder63
    {
        internal static Document GetDocument(UnitFieldHandler handler) => handler.Document;
    }

    internal static class StaticHolder0024
    {
        internal static IEnumerable<string> Call(ParameterCopier copier) => copier.ParameterNames;
    }

    internal static class StaticHolder0114
    {
        internal static void Invoke(PartGeometry geometry, double value) => geometry.Length = value;
    }

    internal static class StaticHolder0894
    {
        internal static Func<string> Invoke(ActionEventHandler handler) => handler.GetNameFunc;
    }

    internal static class StaticHolder100
    {
        internal static void Call(ActionEventHandler handler, Func<string> getName) => handler.GetNameFunc = getName;
    }

    internal static class StaticHolder1003
    {
        internal static bool Invoke(global::alleBex.Core.Revit.LocationArea.LocationConfigurationData configuration) => configuration.AutoAssignScopeBox;
    }

    internal static class StaticHolder1102
    {
        internal static global::alleBex.Core.Revit.SelectionFilter.SelectionFilter GetElementFilter(global::alleBex.Core.Revit.Sleeves.SleevePlacementDefinition definition) => definition.RunSelectionFilter;
    }

    internal static class StaticHolder1353
    {
        internal static double GetOffset(PartGeometry geometry) => geometry.FullWidth;
        internal static double Invoke(PartGeometry geometry) => geometry.FullWidth;
    }

    internal static class SingletonHolder0833
    {
        internal static string[] Invoke(SleevesConfigurationData configuration) => configuration.LinkedModelSources;
    }

    internal static class SingletonHolder0911
    {
        internal static alleBex.Core.Revit.Renumber.Forms.RenumberDialog Create() => new alleBex.Core.Revit.Renumber.Forms.RenumberDialog();
    }

    internal static class SingletonHolder1145
    {
        internal static Transform Call(TransformedBox box) => box.Transform;
        internal static Transform Invoke(TransformedBox box) => box.Transform;
    }

    internal static class SingletonHolder121
    {
        internal static List<SheetRecord> Call() => new List<SheetRecord>();
    }

    internal static class SingletonHolder375
    {
        internal static View3D Call(View3DFactory factory) => factory.View3D;
    }

    internal static class SingletonHolder53
    {
        internal static DocumentEventRouter Invoke() => ResourceSource.DocumentManager;
    }

    internal static class SingletonHolder83
    {
        internal static void Invoke(PartGeometry geometry, double value) => geometry.Height = value;
    }

    internal static class SingletonHolder91
    {
        internal static Element GetElement(PartGeometry geometry) => geometry.Element;
        internal static Element Invoke(PartGeometry geometry) => geometry.Element;
    }

    internal static class SleevePlacementHolder
    {
        internal static SleevePlacementDefinition DefaultSleevePlacement => null;
    }

    internal static class StarkTicket
    {
        internal static Queue<QueuedEvent> Invoke() => EventDispatcher2.EventList;
    }

    internal static class SingletonHolder184
    {
        internal static void Invoke(Queue<QueuedEvent> queue) => EventDispatcher2.EventList = queue;
    }

    internal static class SelfHolder40
    {
        internal static void Invoke(ExternalEvent externalEvent) => EventDispatcher2.RevitExternalEvent = externalEvent;
    }

    internal static class Sentinel065
    {
        internal static string Invoke(alleBex.Core.Revit.LorbenixApi.Responses.Location location) => location.locationName;
    }

    internal static class SingletonHolder076
    {
        /// <summary>
        /// All five members return the same PaneRegistrar.Instance.
        /// </summary>
        internal static PaneRegistrar Call() => PaneRegistrar.Instance;
        internal static PaneRegistrar Get() => PaneRegistrar.Instance;
        internal static PaneRegistrar GetInstance() => PaneRegistrar.Instance;
        internal static PaneRegistrar Instance => PaneRegistrar.Instance;
        internal static PaneRegistrar Invoke() => PaneRegistrar.Instance;
    }

    internal static class SingletonHolder096
    {
        internal static string Get(HangerFamiliesConfigurationDataBase data) => data.ClashHighlightColor;
    }

    // The source's flag that decides, through Holder0183, whether a request opens its own
    // transaction group: the one flag a request source holds, whether it runs its requests one by one.
    internal static class StateHolder56
    {
        internal static bool Call(PaneRegistrar source) => source.IsSequential;
    }

    internal static class StaticHolder0803
    {
        internal static PaneRegistrar Call(QueuedEvent queuedEvent) => queuedEvent.Source;
    }

    internal static class StaticHolder84
    {
        internal static Func<string> Call(PaneRegistrar source) => source.GroupName;
    }

    internal static class StaticHolder1002
    {
        internal static string Invoke() => ResourceSource.ProductName;
    }

    internal static class SharedHolder68
    {
        internal static string Invoke() => ResourceSource.ExtensionName;
    }

    internal static class SentinelHolder39
    {
        internal static global::alleBex.Core.Revit.ProductInfo.Forms.AboutDialog Invoke() => new global::alleBex.Core.Revit.ProductInfo.Forms.AboutDialog();
    }

    internal static class SharedHolder402
    {
        internal static AlignmentAndSpacingPreferences Invoke(GlobalUserSettingsDataBase settings) => settings.AlignmentPreferences;
    }

    internal static class SharedValueHolder66
    {
        internal static void Invoke(GlobalUserSettingsDataBase settings, string name) => settings.LastCreatedPreFabPackageViewSheetSetName = name;
    }

    internal static class SingletonHolder0244
    {
        internal static void Invoke(GlobalUserSettingsDataBase settings, string name) => settings.LastCreatedSpoolViewSheetSetName = name;
    }

    internal static class SingletonHolder1106
    {
        internal static FamilyBrowserRememberedData Call(GlobalUserSettingsDataBase settings) => settings.FamilyBrowserRememberedData;
    }

    internal static class SingletonHolder293
    {
        internal static double Apply(GlobalUserSettingsDataBase settings) => settings.LastUsedReconnectTolerance;
    }

    internal static class SingletonHolder504
    {
        internal static GridState Create() => new GridState();
    }

    internal static class SingletonHolder58
    {
        internal static SelectionFilterRememberedData Apply(GlobalUserSettingsDataBase settings) => settings.SelectionFilterRememberedData;
    }

    internal static class SpanCalculator
    {
        internal static DocumentTaskBase Call(QueuedEvent queuedEvent) => queuedEvent.Task;
    }

    internal static class StaticHolder0314
    {
        internal static GridStateStore Call() => GridStateStore.Current;
        internal static GridStateStore Create() => GridStateStore.Current;
    }

    internal static class StaticHolder1293
    {
        /// <summary>
        /// All four members return the same ApplicationBase.UserSettingsDataCore.
        /// </summary>
        internal static GlobalUserSettingsDataBase Call() => ApplicationBase.UserSettingsDataCore;
        internal static GlobalUserSettingsDataBase Get() => ApplicationBase.UserSettingsDataCore;
        internal static GlobalUserSettingsDataBase GetValue() => ApplicationBase.UserSettingsDataCore;
        internal static GlobalUserSettingsDataBase Invoke() => ApplicationBase.UserSettingsDataCore;
    }

    internal static class StaticHolder58
    {
        internal static string Apply(SelectionFilterRememberedData data) => data.ResetViewHotKey;
    }

    internal static class SleevesConfigurationSchema
    {
        internal static global::alleBex.Core.Revit.Sleeves.Forms.SleevesConfigurationDialog Create() => new global::alleBex.Core.Revit.Sleeves.Forms.SleevesConfigurationDialog();
    }

    internal static class SentinelHolder112
    {
        internal static alleBex.Core.Revit.LorbenixApi.Responses.Error Call() => new alleBex.Core.Revit.LorbenixApi.Responses.Error();
    }

    internal static class Slot035
    {
        internal static bool Invoke(alleBex.Core.Revit.LorbenixApi.Responses.Location location) => location.hasChildren;
    }

    internal static class SpriteSheet
    {
        internal static string Invoke(alleBex.Core.Revit.LorbenixApi.Responses.Location location) => location.locationId;
    }

    internal static class StaticHolder0224
    {
        internal static List<alleBex.Core.Revit.LorbenixApi.Responses.Project> Invoke(alleBex.Core.Revit.LorbenixApi.Responses.Projects page) => page.data;
    }

    internal static class StaticHolder0942
    {
        internal static alleBex.Core.Revit.LorbenixApi.Responses.WorkPhase[] Invoke(alleBex.Core.Revit.LorbenixApi.Responses.WorkPhases page) => page.data;
    }

    internal static class StaticHolder0353
    {
        internal static Action Call(QueuedEvent queuedEvent) => queuedEvent.Action;
    }

    internal static class SelectionHolder
    {
        internal static QueuedEvent DefaultSelection => null;
    }

    internal static class Sentinel107
    {
        internal static Document Execute(DocumentChangeArgs args) => args.Document;
    }

    internal static class SingletonHolder1044
    {
        internal static IReadOnlyDictionary<AssemblyDetailViewOrientation, string> Invoke() => RevitExtensions.AssemblyDetailViewOrientationLookup;
    }

    internal static class SingletonHolder455
    {
        internal static GeometryElement GetGeometry(ElementGeometry geometry) => geometry.Geometry;
    }

    internal static class ScheduleTableReader
    {
        internal static System.Data.DataTable GetTable(Document document, string name, out string metadata) => global::alleBex.Core.Revit.Reporting.API.GetTable(document, name, out metadata);
    }

    internal static class SharedValueHolder111
    {
        internal static string Invoke(ValidatedForm form) => form.SerializedConfigurationDataCurrentlySavedInRevit;
    }

    internal static class SharedValueHolder37
    {
        internal static void SetDirty(ValidatedForm form, bool changesWereMade) => form.ChangesWereMade = changesWereMade;
    }

    internal static class SentinelHolder018
    {
        internal static ValidatedForm Invoke(Func<ValidatedForm> factory) => factory();
    }

    internal static class SharedHolder29
    {
        internal static double Call(HangerFamiliesConfigurationProfileBase profile) => profile.StrutWidthRounding;
    }

    internal static class SharedHolder63
    {
        internal static bool Call(HangerFamiliesConfigurationProfileBase profile) => profile.AutoDetectHangerType;
    }

    internal static class SharedValueHolder89
    {
        internal static double Apply(HangerFamiliesConfigurationProfileBase profile) => profile.Spacing;
        internal static double Call(HangerFamiliesConfigurationProfileBase profile) => profile.Spacing;
    }

    internal static class StaticHolder1075
    {
        internal static StrutTierData Call(HangerFamiliesConfigurationProfileBase profile) => profile.StrutTier2;
    }

    internal static class StaticHolder1093
    {
        internal static StrutTierData Call(HangerFamiliesConfigurationProfileBase profile) => profile.StrutTier4;
    }

    internal static class StaticInstanceHolder079
    {
        internal static TrapezeHangerStrutSize Call(StrutTierData tier) => tier.StrutSize;
    }

    internal static class StaticInstanceHolder109
    {
        internal static bool Call(HangerFamiliesConfigurationProfileBase profile) => profile.AlignHangerToBottomOfInsulation;
    }

    internal static class SubtitleParser
    {
        internal static StrutType Call(StrutTierData tier) => tier.StrutType;
    }

    internal static class SingletonHolder324
    {
        internal static double Apply(HangerFamiliesConfigurationProfileBase profile) => profile.EndDistance;
    }

    internal static class SingletonHolder334
    {
        internal static double Invoke(global::alleBex.Core.Revit.HangerPlacement.HangerFamiliesConfigurationProfileBase profile) => profile.CollisionDetectionTolerance;
    }

    internal static class SingletonHolder632
    {
        internal static string Call(HangerFamiliesConfigurationProfileBase profile) => profile.HangerFamilySymbolId;
    }

    internal static class Slot126
    {
        internal static ContentToBearer Call(StrutTierData tier) => tier.ContentPosition;
    }
}
