// Proxy classes: each wraps one real member, its receiver first.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.DB.Fabrication;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.DB.Macros;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Microsoft.VisualBasic.CompilerServices;
using alleBex.Core.Revit;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.HangerPlacement;
using alleBex.Core.Revit.ProductInfo;
using alleBex.Core.Revit.RunAlignment;
using alleBex.Core.Revit.SelectionFilter;
using alleBex.Core.Revit.Settings;
using alleBex.Core.Revit.Sleeves;
using Binding = Autodesk.Revit.DB.Binding;
using View = Autodesk.Revit.DB.View;

namespace alleBex
{
    internal static class Slot128
    {
        internal static ParameterSpec GetValue() => ParameterSpec.HVACTemperatureDifference;
    }

    internal static class Slot133
    {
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
        internal static string[] Run(string text, char[] separator, StringSplitOptions options) => text.Split(separator, options);
    }



    internal static class StarkCradle
    {
        internal static void Execute(AlertControl control, int delay) => control.AutoFormDelay = delay;
    }

    internal static class StarkSentinel
    {
        internal static int Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary) => dictionary.Count;
    }



    internal static class StateHolder107
    {
        internal static void Invoke(ScheduleField field, bool hidden) => field.IsHidden = hidden;
    }

    internal static class StateHolder114
    {
        internal static bool Call(string a, string b, StringComparison comparisonType) => string.Equals(a, b, comparisonType);
        internal static bool Invoke(string a, string b, StringComparison comparisonType) => string.Equals(a, b, comparisonType);
    }

    internal static class StateHolder121
    {
        internal static double Invoke(SpacingSettings settings) => settings.VerticalSpacing;
    }


    internal static class StateHolder35
    {
        internal static void Invoke(RepositoryItemLookUpEdit properties, string member) => properties.ValueMember = member;
    }




    internal static class StateHolder60
    {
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
        internal static Dictionary<TKey, TValue>.KeyCollection Call<TKey, TValue>(Dictionary<TKey, TValue> dictionary) => dictionary.Keys;
    }

    internal static class StaticHolder01
    {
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
        internal static T Invoke<T>(IEnumerator<T> enumerator) => enumerator.Current;
    }

    internal static class StaticHolder0194
    {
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
        internal static StringBuilder Invoke(StringBuilder builder, double value) => builder.Append(value);
    }

    internal static class StaticHolder0263
    {
        internal static int Run(string a, string b, StringComparison comparisonType) => string.Compare(a, b, comparisonType);
    }

    internal static class StaticHolder0273
    {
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
        internal static void Execute(Form form) => form.Close();
    }


    internal static class StaticHolder040
    {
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
        internal static XYZ Call(XYZ vector, XYZ other) => vector.CrossProduct(other);
        internal static XYZ Invoke(XYZ vector, XYZ other) => vector.CrossProduct(other);
    }

    internal static class StaticHolder045
    {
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
        internal static int Invoke(ColumnView view) => view.FocusedRowHandle;
    }

    internal static class StaticHolder051
    {
        internal static Transaction GetValue(Document document, string name) => new Transaction(document, name);
        internal static Transaction Invoke(Document document, string name) => new Transaction(document, name);
    }

    internal static class StaticHolder0522
    {
        internal static T Call<T>(IEnumerator<T> enumerator) => enumerator.Current;
    }

    internal static class StaticHolder053
    {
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
        internal static void Invoke<T>(ref List<T>.Enumerator enumerator) => enumerator.Dispose();
    }


    internal static class StaticHolder0574
    {
        internal static bool Invoke(Connector connector) => connector.IsConnected;
    }


    internal static class StaticHolder0593
    {
        internal static IEnumerator<T> Invoke<T>(IEnumerable<T> enumerable) => enumerable.GetEnumerator();
    }

    internal static class StaticHolder0604
    {
        internal static void Invoke(Control control, System.Drawing.Color color) => control.BackColor = color;
        internal static void Invoke(DevExpress.XtraEditors.CheckEdit checkEdit, object value) => checkEdit.EditValue = value;
    }

    internal static class StaticHolder062
    {
        internal static void Invoke(Connector connector, XYZ origin) => connector.Origin = origin;
    }

    internal static class StaticHolder0624
    {
        internal static object Invoke(object instance, Type type, string memberName, object[] arguments, string[] argumentNames, Type[] typeArguments, bool[] copyBack) => NewLateBinding.LateGet(instance, type, memberName, arguments, argumentNames, typeArguments, copyBack);
        internal static object ec8891c8d34aaa140386e906e3845576110(object instance, Type type, string memberName, object[] arguments, string[] argumentNames, Type[] typeArguments, bool[] copyBack) => NewLateBinding.LateGet(instance, type, memberName, arguments, argumentNames, typeArguments, copyBack);
    }

    internal static class StaticHolder0644
    {
        internal static DXMenuItem Create(string caption) => new DXMenuItem(caption);
    }

    internal static class StaticHolder065
    {
        internal static void Invoke(ColumnView view, int rowHandle, GridColumn column, object value) => view.SetRowCellValue(rowHandle, column, value);
    }

    internal static class StaticHolder0654
    {
        internal static string Invoke(byte[] bytes) => Convert.ToBase64String(bytes);
    }

    internal static class StaticHolder0674
    {
        internal static GridHitInfo Invoke(GridView view, System.Drawing.Point point) => view.CalcHitInfo(point);
    }

    internal static class StaticHolder0684
    {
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
        internal static void Add<T>(ICollection<T> collection, T item) => collection.Add(item);
    }

    internal static class StaticHolder084
    {
        internal static bool Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key, ref TValue value) => dictionary.TryGetValue(key, out value);
    }

    internal static class StaticHolder086
    {
        internal static Exception Invoke(string message) => new Exception(message);
    }



    internal static class StaticHolder09
    {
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
        internal static Transform Invoke(XYZ vector) => Transform.CreateTranslation(vector);
    }

    internal static class StaticHolder0993
    {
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
        internal static int Invoke(DXMenuItemCollection items, DXMenuItem item) => items.IndexOf(item);
    }


    internal static class StaticHolder1092
    {
        internal static Transform Apply(BoundingBoxXYZ box) => box.Transform;
        internal static Transform Call(BoundingBoxXYZ box) => box.Transform;
    }



    internal static class StaticHolder1112
    {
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
        internal static Document Apply(UIDocument uiDocument) => uiDocument.Document;
        internal static Document Call(UIDocument uiDocument) => uiDocument.Document;
        internal static Document Get(UIDocument uiDocument) => uiDocument.Document;
        internal static Document Invoke(UIDocument uiDocument) => uiDocument.Document;
    }


    internal static class StaticHolder134
    {
        internal static ICollection<ElementId> Call(Autodesk.Revit.Creation.Document creator, List<Autodesk.Revit.Creation.FamilyInstanceCreationData> dataList) => creator.NewFamilyInstances2(dataList);
    }

    internal static class StaticHolder135
    {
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
        internal static char[] Invoke(string text) => text.ToCharArray();
        internal static char[] Run(string text) => text.ToCharArray();
    }

    internal static class StaticHolder83
    {
        internal static ParameterSpec GetValue() => ParameterSpec.Rotation;
    }



    internal static class StaticHolder95
    {
        internal static XName Call(string expandedName) => XName.Get(expandedName);
    }

    internal static class StaticHolder97
    {
        internal static SetComparisonResult Call(Face face, Curve curve, ref IntersectionResultArray results) => face.Intersect(curve, out results);
    }

    internal static class StaticInstanceHolder004
    {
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
        internal static void Execute(System.Windows.Forms.Timer timer, int interval) => timer.Interval = interval;
    }

    internal static class StaticInstanceHolder070
    {
        internal static bool IsHidden(Category category) => category.IsVisibleInUI;
    }

    // Ids of the fabrication configuration whose names GetSystemNames lists; like
    // CommandDispatcher for GetAlternateNames, the list can't be told.
    internal static class StaticInstanceHolder071
    {
        internal static IList<int> Invoke(FabricationConfiguration configuration, FabricationPart part) => throw new NotImplementedException("StaticInstanceHolder071: which id list of the fabrication configuration GetSystemNames reads can't be told");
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
        internal static void Invoke() => ProjectData.ClearProjectError();
    }


    internal static class StaticInstanceHolder080
    {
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
        internal static TResult Invoke<T1, T2, TResult>(Func<T1, T2, TResult> function, T1 arg1, T2 arg2) => function(arg1, arg2);
    }

    internal static class StaticInstanceHolder095
    {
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
        internal static string[] CreateArray(int length) => new string[length];
    }

    internal static class StringArrayLength
    {
        internal static int GetLength(string[] array) => array.Length;
    }

    // The highlight colour of the flow-sequence candidates; no call site tells which.
    internal static class StringCache
    {
        internal static System.Drawing.Color Invoke() => throw new NotImplementedException("StringCache: the colour FlowSequenceCommand highlights the open ends with; no call site tells which colour");
    }

    internal static class StringCaster
    {
        internal static string AsString(object value) => value as string;
    }

    internal static class StringCaster2
    {
        internal static string Cast(object value) => (string)value;
    }

    internal static class StringFactory
    {
        internal static string Invoke(char[] value) => new string(value);
    }

    internal static class StringHolder
    {
        internal static string Text => string.Empty;
    }

    internal static class StringListCaster
    {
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
        internal static bool Run(string text, string value) => text.EndsWith(value);
    }

    internal static class SurveyForm
    {
        internal static string Invoke() => global::alleBex.Properties.Resources.SurveyForm;
    }

}
