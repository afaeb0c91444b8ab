// Proxies: each class calls the one real member that its call sites imply, its receiver first.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.RunAlignment;
using alleBex.Core.Revit.Settings.Forms;
using alleBex.Core.Revit.Sleeves;
using alleBex.Core.Revit.Sleeves.Forms;
using alleBex.Core.Revit.UI;
using Binding = Autodesk.Revit.DB.Binding;
using View = Autodesk.Revit.DB.View;

namespace alleBex
{
    internal static class IBookmarkStore
    {
        /// <summary>
        /// The value comes from the resource manager for the current UI culture, so a satellite
        /// assembly for that culture takes precedence over the neutral text.
        /// </summary>
        internal static string Invoke() => alleBex.Properties.Resources.IBookmarkStore;
    }

    internal static class IBrushSource
    {
        internal static string GetText() => alleBex.Properties.Resources.IBrushSource;
    }

    internal static class IHistogramBuilder
    {
        internal static ParameterSpec GetValue() => ParameterSpec.LinearForceLengthPerAngle;
    }

    internal static class IHotkeyMap
    {
        internal static string Invoke() => alleBex.Properties.Resources.IHotkeyMap;
    }

    internal static class IImportSource
    {
        internal static ParameterSpec GetValue() => ParameterSpec.PipeSize;
    }

    internal static class IJobQueueView
    {
        internal static string Get() => alleBex.Properties.Resources.IJobQueueView;
    }

    internal static class ILocaleMap
    {
        internal static string Call() => alleBex.Properties.Resources.ILocaleMap;
    }


    internal static class IPathResolver
    {
        internal static string Get() => alleBex.Properties.Resources.IPathResolver;
    }


    internal static class IPluginLoader
    {
        /// <summary>
        /// "C:\a\b.txt" gives "C:\a". A root such as "C:\" gives null, and so does a null path.
        /// </summary>
        internal static string Call(string path) => Path.GetDirectoryName(path);

        internal static string Invoke(string path) => Path.GetDirectoryName(path);
    }

    internal static class IPropertyBag
    {
        internal static InvalidOperationException Invoke() => new InvalidOperationException();
    }

    internal static class IResourcePack
    {
        /// <summary>
        /// Scales every coordinate, so (1, 2, 3) with a factor of 2 gives (2, 4, 6). A negative
        /// factor also reverses a direction vector.
        /// </summary>
        internal static XYZ Invoke(XYZ point, double factor) => point.Multiply(factor);
        internal static XYZ Multiply(XYZ point, double factor) => point.Multiply(factor);
    }

    internal static class ISchemaCache
    {
        /// <summary>
        /// A relative requestUri only works with a client that has a BaseAddress. An ill-formed URI
        /// string throws UriFormatException.
        /// </summary>
        internal static System.Net.Http.HttpRequestMessage Call(System.Net.Http.HttpMethod method, string requestUri) => new System.Net.Http.HttpRequestMessage(method, requestUri);
    }

    internal static class IStateMachine
    {
        internal static string Invoke() => alleBex.Properties.Resources.IStateMachine;
    }

    internal static class IStyleSheet
    {
        internal static string Invoke() => global::alleBex.Properties.Resources.IStyleSheet;
    }


    internal static class IThemeCatalog
    {
        internal static string Create() => alleBex.Properties.Resources.IThemeCatalog;
    }

    internal static class IUserDirectory
    {
        internal static string Invoke() => alleBex.Properties.Resources.IUserDirectory;
    }

    internal static class IWindowStack
    {
        internal static string Call() => alleBex.Properties.Resources.IWindowStack;
    }


    internal static class IdSetHolder
    {
        internal static int Apply(HashSet<ElementId> set) => set.Count;
    }

    internal static class IdValueReader
    {
        /// <summary>
        /// InvalidElementId reads as -1 here.
        /// </summary>
        internal static int Call(ElementId id) => id.IntegerValue;
    }


    internal static class IdeasLabelHolder
    {
        internal static string Invoke() => alleBex.Properties.Resources.IdeasLabelHolder;
    }

    internal static class IdentityComparer
    {
        /// <summary>
        /// Compares reference identity, not values. Two distinct strings with the same text compare
        /// false, and a boxed value type never equals a separately boxed copy of itself. Two nulls
        /// compare true.
        /// </summary>
        internal static bool AreEqual(object first, object second) => object.ReferenceEquals(first, second);
    }


    internal static class ImageFactory
    {
        internal static System.Drawing.Image Create(Stream stream) => System.Drawing.Image.FromStream(stream);

        internal static System.Drawing.Image Call(Stream stream) => System.Drawing.Image.FromStream(stream);
    }

    internal static class ImageHolder
    {
        internal static System.Drawing.Image Image => null;
    }

    internal static class ImageLookup
    {
        internal static System.Drawing.Image Invoke(System.Windows.Forms.ImageList.ImageCollection images, int index) => images[index];
    }

    internal static class ImageSourceHolder
    {
        internal static System.Windows.Media.ImageSource Icon => null;
    }

    internal static class IncidentTicket
    {
        internal static void Invoke(DevExpress.XtraGrid.Columns.GridColumn column, string caption) => column.Caption = caption;
    }

    internal static class IndexAccessor
    {
        internal static DevExpress.XtraEditors.Controls.EditorButton Invoke(DevExpress.XtraEditors.Controls.EditorButtonCollection buttons, int index) => buttons[index];
    }

    internal static class IndexOfProxy
    {
        /// <summary>
        /// Searches from startIndex onward and returns an index into the whole string, or -1 when
        /// nothing is found. Searching "a-b-c" for "-" from index 2 gives 3. A startIndex past the
        /// end of the string throws ArgumentOutOfRangeException.
        /// </summary>
        internal static int Run(string text, string value, int startIndex, StringComparison comparisonType) => text.IndexOf(value, startIndex, comparisonType);
    }

    internal static class InletHolder
    {
        internal static ParameterSpec GetValue() => ParameterSpec.StructuralFrequency;
    }

    internal static class InputBoxShowingBinder
    {
        internal static void Call(DevExpress.XtraEditors.XtraInputBoxArgs args, DevExpress.XtraEditors.XtraMessageShowingEventHandler handler) => args.Showing += handler;
    }

    internal static class InputCaptionProvider
    {
        internal static string GetCaption() => alleBex.Properties.Resources.InputCaptionProvider;
    }

    internal static class InputPromptText
    {
        internal static string Invoke() => alleBex.Core.Revit.Sheets.SheetsResources.ViewSheetSetNamePromptTitle;
    }


    internal static class InstanceBindingCaster
    {
        /// <summary>
        /// Returns null for any other kind of binding, such as a TypeBinding, so callers must
        /// null-check the result.
        /// </summary>
        internal static InstanceBinding AsInstanceBinding(Autodesk.Revit.DB.Binding binding) => binding as InstanceBinding;
    }

    internal static class InstanceBindingFactory
    {
        internal static InstanceBinding Call() => new InstanceBinding();
    }



    internal static class InstanceHolder0016
    {
        internal static int Invoke<T>(List<T> list) => list.Count;
    }

    internal static class InstanceHolder0045
    {
        internal static FabricationRodInfo Invoke(FabricationPart part) => part.GetRodInfo();

        internal static FabricationRodInfo Call(FabricationPart part) => part.GetRodInfo();
    }

    internal static class InstanceHolder005
    {
        internal static ConnectorProfileType Invoke(Connector connector) => connector.Shape;

        internal static ConnectorProfileType ec7a59ad40f5a883eaa70a722c8e5266cb0(Connector connector) => connector.Shape;
    }

    internal static class InstanceHolder0052
    {
        internal static void Call(View view, SketchPlane sketchPlane) => view.SketchPlane = sketchPlane;

        internal static void Invoke(View view, SketchPlane sketchPlane) => view.SketchPlane = sketchPlane;
    }


    internal static class InstanceHolder0064
    {
        internal static LogicalOrFilter Call(IList<ElementFilter> filters) => new LogicalOrFilter(filters);
    }

    internal static class InstanceHolder007
    {
        /// <summary>
        /// Assigning through ref replaces the caller's tuple variable. Without ref the new tuple
        /// would be lost when the method returns.
        /// </summary>
        internal static void Invoke(ref ValueTuple<double, double> tuple, double item1, double item2) => tuple = new ValueTuple<double, double>(item1, item2);
    }

    internal static class InstanceHolder0075
    {
        internal static System.Net.Http.HttpContent Invoke(System.Net.Http.HttpResponseMessage response) => response.Content;
    }


    internal static class InstanceHolder0094
    {
        internal static string Invoke(alleBex.Core.Revit.Framework.ConfigurationDataBase configuration) => configuration.RevitFieldName;
    }

    internal static class InstanceHolder010
    {
        /// <summary>
        /// Components added to this container are disposed when the container is disposed.
        /// </summary>
        internal static System.ComponentModel.IContainer Invoke() => new System.ComponentModel.Container();
    }

    internal static class InstanceHolder0104
    {
        internal static string Call() => alleBex.Properties.Resources.InstanceHolder0104;
    }

    internal static class InstanceHolder0110
    {
        internal static string Invoke() => alleBex.Properties.Resources.InstanceHolder0110;
    }

    internal static class InstanceHolder0112
    {
        internal static string Get() => alleBex.Core.Revit.RunAlignment.RunAlignmentResources.SelectReferencePlanePrompt;
    }

    internal static class InstanceHolder0119
    {
        /// <summary>
        /// Builds the id from the integer alone; nothing checks that an element with that id
        /// exists.
        /// </summary>
        internal static ElementId Get(int id) => new ElementId(id);

        internal static ElementId Call(int id) => new ElementId(id);
    }



    internal static class InstanceHolder0134
    {
        internal static string Get() => alleBex.Properties.Resources.InstanceHolder0134;
    }

    internal static class InstanceHolder014
    {
        internal static Stream Invoke(ICommandItem item) => item.IconResource;
    }

    internal static class InstanceHolder015
    {
        /// <summary>
        /// The length is in bytes. FileNotFoundException is thrown when the file does not exist.
        /// </summary>
        internal static long Call(FileInfo file) => file.Length;
    }

    internal static class InstanceHolder0152
    {
        /// <summary>
        /// WherePasses narrows this same collector and returns it, so the collector passed in is
        /// changed too. Reusing it afterwards keeps the filter.
        /// </summary>
        internal static FilteredElementCollector Invoke(FilteredElementCollector collector, ElementFilter filter) => collector.WherePasses(filter);

        internal static FilteredElementCollector Call(FilteredElementCollector collector, ElementFilter filter) => collector.WherePasses(filter);

        internal static FilteredElementCollector ec7a59ad40f5a883eaa70a722c8e5266cb0(FilteredElementCollector collector, ElementFilter filter) => collector.WherePasses(filter);
    }

    internal static class InstanceHolder0155
    {
        /// <summary>
        /// Setting true makes geometry reads include objects that are not visible in the view.
        /// </summary>
        internal static void Invoke(Options options, bool include) => options.IncludeNonVisibleObjects = include;
    }



    internal static class InstanceHolder0173
    {
        internal static string Invoke() => alleBex.Properties.Resources.InstanceHolder0173;
    }


    internal static class InstanceHolder0175
    {
        internal static Autodesk.Revit.UI.UIDocument Invoke(Document document) => new Autodesk.Revit.UI.UIDocument(document);

        internal static Autodesk.Revit.UI.UIDocument Call(Document document) => new Autodesk.Revit.UI.UIDocument(document);
    }


    internal static class InstanceHolder0182
    {
        internal static HashSet<string> Call() => new HashSet<string>();
    }

    internal static class InstanceHolder0184
    {
        internal static string Invoke(System.Windows.Forms.Control control) => control.Text;

        internal static string GetText(System.Windows.Forms.Control control) => control.Text;

        internal static string Apply(System.Windows.Forms.Control control) => control.Text;
    }

    internal static class InstanceHolder0193
    {
        /// <summary>
        /// Returns false once the sequence is exhausted and keeps returning false after that.
        /// Current only holds an element after a true result.
        /// </summary>
        internal static bool Invoke(IEnumerator enumerator) => enumerator.MoveNext();

        internal static bool Call(IEnumerator enumerator) => enumerator.MoveNext();

        internal static bool MoveNext(IEnumerator enumerator) => enumerator.MoveNext();

        internal static bool Advance(IEnumerator enumerator) => enumerator.MoveNext();

        internal static bool ec7a59ad40f5a883eaa70a722c8e5266cb0(IEnumerator enumerator) => enumerator.MoveNext();
    }


    internal static class InstanceHolder0211
    {
        internal static bool Invoke(alleBex.Core.Revit.RunAlignment.AlignmentAndSpacingPreferences preferences) => preferences.RunHorizontalSpacing;
    }


    internal static class InstanceHolder0219
    {
        internal static System.Net.Http.Headers.HttpRequestHeaders Invoke(System.Net.Http.HttpRequestMessage request) => request.Headers;
    }

    internal static class InstanceHolder0223
    {
        internal static IntersectionResult Invoke(Curve curve, XYZ point) => curve.Project(point);

        internal static IntersectionResult Call(Curve curve, XYZ point) => curve.Project(point);

        internal static IntersectionResult Get(Curve curve, XYZ point) => curve.Project(point);

        internal static IntersectionResult Apply(Curve curve, XYZ point) => curve.Project(point);
    }

    internal static class InstanceHolder0233
    {
        /// <summary>
        /// On a miss TryGetValue still writes the ref argument, setting it to the default tuple
        /// (null, 0). The caller's earlier value is lost whether or not the key is found, so test
        /// the returned bool before reading the tuple.
        /// </summary>
        internal static bool Invoke(Dictionary<PartKey, ValueTuple<FabricationServiceButton, int>> dictionary, PartKey key, ref ValueTuple<FabricationServiceButton, int> value) => dictionary.TryGetValue(key, out value);
    }


    internal static class InstanceHolder0246
    {
        internal static string Invoke(DevExpress.XtraGrid.Columns.GridColumn column) => column.FieldName;
    }

    internal static class InstanceHolder027
    {
        internal static string Invoke() => alleBex.Properties.Resources.InstanceHolder027;
    }

    internal static class InstanceHolder0295
    {
        internal static InvalidOperationException Call(string message) => new InvalidOperationException(message);
    }

    internal static class InstanceHolder0305
    {
        internal static void Invoke(Dictionary<PartKey, ValueTuple<FabricationServiceButton, int>> dictionary, PartKey key, ValueTuple<FabricationServiceButton, int> value) => dictionary[key] = value;
    }

    internal static class InstanceHolder0310
    {
        internal static string Call() => alleBex.Properties.Resources.InstanceHolder0310;
    }

    internal static class InstanceHolder0314
    {
        internal static string Invoke() => alleBex.Properties.Resources.InstanceHolder0314;
    }

    internal static class InstanceHolder0315
    {
        internal static ParameterSpec GetValue() => ParameterSpec.SectionArea;
    }

    internal static class InstanceHolder0321
    {
        internal static void Invoke(DevExpress.XtraBars.BarItemImageOptions options, System.Drawing.Image image) => options.Image = image;
    }

    internal static class InstanceHolder033
    {
        internal static string Get() => alleBex.Properties.Resources.InstanceHolder033;
    }

    internal static class InstanceHolder0362
    {
        internal static void Invoke(ColumnBinding binding, Func<object, object> getter) => binding.Getter = getter;
    }

    internal static class InstanceHolder0366
    {
        /// <summary>
        /// The angle is in radians, between 0 and π. Perpendicular vectors give about 1.5708 and
        /// opposite vectors give π. The result carries no sign, so it does not tell which way the
        /// turn goes.
        /// </summary>
        internal static double Invoke(XYZ first, XYZ second) => first.AngleTo(second);
    }

    internal static class InstanceHolder0384
    {
        internal static DevExpress.Utils.TextOptions Invoke(DevExpress.Utils.AppearanceObject appearance) => appearance.TextOptions;
    }


    internal static class InstanceHolder0414
    {
        /// <summary>
        /// Encoding.UTF8 carries a byte-order-mark preamble, which writers that honour the preamble
        /// emit at the start of their output.
        /// </summary>
        internal static System.Text.Encoding Call() => System.Text.Encoding.UTF8;

        internal static System.Text.Encoding Invoke() => System.Text.Encoding.UTF8;
    }

    internal static class InstanceHolder0420
    {
        internal static void Invoke(List<INode> list, INode node) => list.Add(node);
    }

    internal static class InstanceHolder0425
    {
        internal static XYZ Invoke(Connector connector) => connector.Origin;

        internal static XYZ Call(Connector connector) => connector.Origin;

        internal static XYZ Get(Connector connector) => connector.Origin;

        internal static XYZ GetOrigin(Connector connector) => connector.Origin;

        internal static XYZ Apply(Connector connector) => connector.Origin;
    }

    internal static class InstanceHolder0432
    {
        /// <summary>
        /// Clear keeps the dictionary's capacity, so refilling it to a similar size does not
        /// reallocate.
        /// </summary>
        internal static void Invoke<TValue>(Dictionary<ElementId, TValue> dictionary) => dictionary.Clear();
    }

    internal static class InstanceHolder0433
    {
        internal static void Invoke<TValue>(Dictionary<ElementId, TValue> dictionary) => dictionary.Clear();
    }

    internal static class InstanceHolder044
    {
        internal static void Call(DevExpress.XtraEditors.XtraInputBoxArgs args, DevExpress.XtraEditors.BaseEdit editor) => args.Editor = editor;

        internal static void Execute(DevExpress.XtraEditors.XtraInputBoxArgs args, DevExpress.XtraEditors.BaseEdit editor) => args.Editor = editor;
    }

    internal static class InstanceHolder0442
    {
        internal static ParameterSpec GetValue() => ParameterSpec.ElectricalPowerDensity;
    }

    internal static class InstanceHolder0443
    {
        internal static System.Drawing.Color Get() => System.Drawing.Color.Red;
    }


    internal static class InstanceHolder0456
    {
        internal static ICollection<ElementId> Get(Autodesk.Revit.UI.Selection.Selection selection) => selection.GetElementIds();

        internal static ICollection<ElementId> Invoke(Autodesk.Revit.UI.Selection.Selection selection) => selection.GetElementIds();
    }


    internal static class InstanceHolder047
    {
        internal static int Invoke(FabricationPart part) => part.ServiceId;
    }


    internal static class InstanceHolder05
    {
        internal static LogicalOrFilter Call(ElementFilter first, ElementFilter second) => new LogicalOrFilter(first, second);
    }

    internal static class InstanceHolder0503
    {
        /// <summary>
        /// Ordinal, case-sensitive search. An empty value always returns true, and a null value
        /// throws ArgumentNullException.
        /// </summary>
        internal static bool Call(string text, string value) => text.Contains(value);

        internal static bool Get(string text, string value) => text.Contains(value);

        internal static bool Includes(string text, string value) => text.Contains(value);
    }

    internal static class InstanceHolder0511
    {
        internal static System.Windows.Forms.CloseReason Invoke(System.Windows.Forms.FormClosingEventArgs e) => e.CloseReason;
    }



    internal static class InstanceHolder0534
    {
        internal static void Invoke(DevExpress.Utils.Menu.DXMenuItemCollection items, int index, DevExpress.Utils.Menu.DXMenuItem item) => items.Insert(index, item);
    }


    internal static class InstanceHolder055
    {
        internal static DevExpress.XtraEditors.XtraFolderBrowserDialog Call() => new DevExpress.XtraEditors.XtraFolderBrowserDialog();
    }

    internal static class InstanceHolder0552
    {
        internal static bool Invoke(System.Xml.Linq.XElement element) => element.HasElements;
    }

    internal static class InstanceHolder0556
    {
        internal static List<Element> Invoke() => new List<Element>();
    }

    internal static class InstanceHolder0574
    {
        /// <summary>
        /// For a connector this transform's BasisZ points along the connector direction, out of the
        /// part.
        /// </summary>
        internal static Transform Invoke(Connector connector) => connector.CoordinateSystem;

        internal static Transform GetOrigin(Connector connector) => connector.CoordinateSystem;
    }


    internal static class InstanceHolder0582
    {
        internal static ParameterSpec GetValue() => ParameterSpec.ReinforcementVolume;
    }

    internal static class InstanceHolder0605
    {
        internal static ParameterSpec GetValue() => ParameterSpec.HVACDuctLiningThickness;
    }

    internal static class InstanceHolder0619
    {
        internal static Category Invoke(Element element) => element.Category;

        internal static Category GetCategory(Element element) => element.Category;
    }


    internal static class InstanceHolder0623
    {
        internal static ParameterSpec GetValue() => ParameterSpec.ElectricalConduitSize;
    }


    internal static class InstanceHolder0625
    {
        internal static string Invoke() => alleBex.Properties.Resources.InstanceHolder0625;
    }

    internal static class InstanceHolder0632
    {
        internal static ElementId Invoke(Category category) => category.Id;
    }


    internal static class InstanceHolder0636
    {
        internal static double Execute(alleBex.Core.Revit.ProductInfo.NotificationInfo info) => info.CheckInterval;
    }

    internal static class InstanceHolder0653
    {
        internal static ParameterSpec GetValue() => ParameterSpec.LinearMoment;
    }

    internal static class InstanceHolder0675
    {
        /// <summary>
        /// Compare ids against this value rather than against null. Through IdValueReader it reads
        /// as -1.
        /// </summary>
        internal static ElementId Call() => ElementId.InvalidElementId;
    }




    internal static class InstanceHolder072
    {
        internal static string Call() => alleBex.Properties.Resources.InstanceHolder072;
    }

    internal static class InstanceHolder0724
    {
        /// <summary>
        /// Culture-independent and case-insensitive, so "ABC" and "abc" are treated as the same
        /// key.
        /// </summary>
        internal static StringComparer Invoke() => StringComparer.OrdinalIgnoreCase;
    }

    internal static class InstanceHolder073
    {
        internal static void Execute(System.Windows.Forms.Form form, EventHandler handler) => form.Load += handler;
    }

    internal static class InstanceHolder075
    {
        internal static void Invoke(DevExpress.XtraGrid.GridControl grid) => grid.RefreshDataSource();
    }

    internal static class InstanceHolder0753
    {
        internal static ViewSheetSetting Execute(PrintManager printManager) => printManager.ViewSheetSetting;
    }

    internal static class InstanceHolder0754
    {
        internal static string Invoke(DevExpress.XtraGrid.Columns.GridColumn column) => column.Name;
    }

    internal static class InstanceHolder076
    {
        internal static string Invoke(System.Xml.Linq.XName name) => name.NamespaceName;
    }

    internal static class InstanceHolder0764
    {
        internal static string Call() => alleBex.Properties.Resources.InstanceHolder0764;
    }

    internal static class InstanceHolder0772
    {
        internal static string Call() => alleBex.Properties.Resources.InstanceHolder0772;
    }

    internal static class InstanceHolder0782
    {
        internal static void Invoke(ElementContext context, bool value) => context.PlaceOnSheet = value;
    }

    internal static class InstanceHolder079
    {
        internal static TResult Invoke<T1, T2, TResult>(Func<T1, T2, TResult> function, T1 arg1, T2 arg2) => function(arg1, arg2);
    }

    internal static class InstanceHolder0792
    {
        internal static string Invoke() => alleBex.Properties.Resources.InstanceHolder0792;
    }

    internal static class InstanceHolder0812
    {
        internal static string Invoke() => global::alleBex.Properties.Resources.InstanceHolder0812;
    }

    internal static class InstanceHolder0815
    {
        internal static void Call(Transform transform, XYZ basisX) => transform.BasisX = basisX;

        internal static void ec7a59ad40f5a883eaa70a722c8e5266cb0(Transform transform, XYZ basisX) => transform.BasisX = basisX;
    }


    internal static class InstanceHolder0825
    {
        internal static string Call() => alleBex.Properties.Resources.InstanceHolder0825;
    }


    internal static class InstanceHolder0842
    {
        internal static void Invoke(DevExpress.XtraEditors.Mask.MaskProperties mask, string editMask) => mask.EditMask = editMask;
    }

    internal static class InstanceHolder0864
    {
        /// <summary>
        /// The bool reports whether the binding was added. This needs an open transaction.
        /// </summary>
        internal static bool Invoke(BindingMap map, Definition definition, Binding binding) => map.Insert(definition, binding);
    }

    internal static class InstanceHolder0905
    {
        internal static string Get() => alleBex.Properties.Resources.InstanceHolder0905;
    }

    internal static class InstanceHolder0911
    {
        /// <summary>
        /// When the transform is a connector's CoordinateSystem, BasisZ is the connector direction.
        /// </summary>
        internal static XYZ Invoke(Transform transform) => transform.BasisZ;

        internal static XYZ Normalize(Transform transform) => transform.BasisZ;
    }


    internal static class InstanceHolder0916
    {
        /// <summary>
        /// Compares exact types. A derived type does not equal its base type, so an instance of a
        /// subclass fails against the base type.
        /// </summary>
        internal static bool Invoke(Type first, Type second) => first == second;

        internal static bool Call(Type first, Type second) => first == second;
    }


    internal static class InstanceHolder0934
    {
        internal static string Get() => alleBex.Properties.Resources.InstanceHolder0934;
    }


    internal static class InstanceHolder0943
    {
        internal static string Invoke() => alleBex.Properties.Resources.InstanceHolder0943;
    }

    internal static class InstanceHolder0956
    {
        internal static string Get() => alleBex.Properties.Resources.InstanceHolder0956;
    }

    internal static class InstanceHolder0974
    {
        internal static T ElementAt<T>(IEnumerable<T> source, int index) => source.ElementAt(index);
    }

    internal static class InstanceHolder098
    {
        internal static ParameterSpec Get() => ParameterSpec.MultilineText;

        internal static ParameterSpec GetValue() => ParameterSpec.MultilineText;
    }


    internal static class InstanceHolder0994
    {
        internal static ParameterSpec GetValue() => ParameterSpec.Mass;
    }

    internal static class InstanceHolder0995
    {
        internal static ViewFamily Call(ViewFamilyType type) => type.ViewFamily;

        internal static ViewFamily Invoke(ViewFamilyType type) => type.ViewFamily;
    }

    internal static class InstanceHolder1
    {
        internal static string Get() => alleBex.Properties.Resources.InstanceHolder1;
    }

    internal static class InstanceHolder10013
    {
        internal static void Execute(System.Windows.Forms.Timer timer, EventHandler handler) => timer.Tick += handler;
    }


    internal static class InstanceHolder1008
    {
        internal static string GetValue() => alleBex.Properties.Resources.InstanceHolder1008;
    }


    internal static class InstanceHolder1014
    {
        internal static DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest Invoke(DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo) => hitInfo.HitTest;
    }

    internal static class InstanceHolder1019
    {
        internal static ParameterSpec GetValue() => ParameterSpec.ForcePerLength;
    }

    internal static class InstanceHolder1020
    {
        /// <summary>
        /// Connecting parts changes the document, so this needs an open transaction.
        /// </summary>
        internal static void Call(Document document, Connector first, Connector second) => FabricationPart.ConnectAndCouple(document, first, second);
    }

    internal static class InstanceHolder10210
    {
        internal static string Invoke() => alleBex.Properties.Resources.InstanceHolder10210;
    }

    internal static class InstanceHolder1023
    {
        internal static string Call() => alleBex.Properties.Resources.InstanceHolder1023;
    }

    internal static class InstanceHolder1024
    {
        /// <summary>
        /// offset + count must not exceed buffer.Length, otherwise ArgumentException is thrown.
        /// </summary>
        internal static void Invoke(Stream stream, byte[] buffer, int offset, int count) => stream.Write(buffer, offset, count);

        internal static void Run(Stream stream, byte[] buffer, int offset, int count) => stream.Write(buffer, offset, count);
    }

    internal static class InstanceHolder1026
    {
        internal static string Invoke() => alleBex.Properties.Resources.InstanceHolder1026;
    }

    internal static class InstanceHolder10310
    {
        internal static void Invoke<T>(List<T> list, IEnumerable<T> items) => list.AddRange(items);

        internal static void ec7a59ad40f5a883eaa70a722c8e5266cb0<T>(List<T> list, IEnumerable<T> items) => list.AddRange(items);
    }

    internal static class InstanceHolder1032
    {
        internal static int Invoke(alleBex.Core.Revit.RunAlignment.AlignmentAndSpacingPreferences preferences) => preferences.SelectedReferencePlaneElementId;
    }

    internal static class InstanceHolder1037
    {
        /// <summary>
        /// The returned hash object holds unmanaged resources, so whoever receives it must dispose
        /// it.
        /// </summary>
        internal static System.Security.Cryptography.MD5 Invoke() => System.Security.Cryptography.MD5.Create();
    }

    internal static class InstanceHolder1039
    {
        /// <summary>
        /// Appends the decimal text of the value with no separator, so appending 12 and then 34
        /// gives "1234".
        /// </summary>
        internal static System.Text.StringBuilder Invoke(System.Text.StringBuilder builder, long value) => builder.Append(value);
    }

    internal static class InstanceHolder1040
    {
        internal static string Invoke(Exception exception) => exception.Message;

        internal static string Get(Exception exception) => exception.Message;

        internal static string Call(Exception exception) => exception.Message;

        internal static string Apply(Exception exception) => exception.Message;
    }

    internal static class InstanceHolder10412
    {
        /// <summary>
        /// The bool reports whether the view was added to the set.
        /// </summary>
        internal static bool Execute(ViewSet set, View view) => set.Insert(view);
    }

    internal static class InstanceHolder1044
    {
        /// <summary>
        /// 90 gives 00:01:30. NaN throws ArgumentException, and a value too large for a TimeSpan
        /// throws OverflowException.
        /// </summary>
        internal static TimeSpan Invoke(double seconds) => TimeSpan.FromSeconds(seconds);
    }


    internal static class InstanceHolder10513
    {
        /// <summary>
        /// Matches only view-specific elements owned by the given view.
        /// </summary>
        internal static ElementOwnerViewFilter ec8891c8d34aaa140386e906e3845576110(ElementId ownerViewId) => new ElementOwnerViewFilter(ownerViewId);
    }

    internal static class InstanceHolder1053
    {
        internal static string Invoke() => alleBex.Properties.Resources.InstanceHolder1053;
    }


    internal static class InstanceHolder1062
    {
        internal static Guid Invoke(alleBex.Core.Revit.Framework.ConfigurationDataBase configuration) => configuration.RevitStorageSchemaGuid;
    }

    internal static class InstanceHolder1066
    {
        /// <summary>
        /// Order matters: the result points from second to first. (5, 0, 0) minus (2, 0, 0) gives
        /// (3, 0, 0), and swapping the arguments gives (-3, 0, 0).
        /// </summary>
        internal static XYZ Invoke(XYZ first, XYZ second) => first.Subtract(second);

        internal static XYZ Call(XYZ first, XYZ second) => first.Subtract(second);

        internal static XYZ Apply(XYZ first, XYZ second) => first.Subtract(second);
    }

    internal static class InstanceHolder1067
    {
        internal static string Invoke(ResolveEventArgs args) => args.Name;
    }

    internal static class InstanceHolder10714
    {
        internal static void Invoke(Autodesk.Windows.RibbonItem item, string text) => item.Text = text;
    }

    internal static class InstanceHolder1074
    {
        /// <summary>
        /// Takes the lock and does not release it. Every call must be paired with
        /// System.Threading.Monitor.Exit on the same object from the same thread, or other threads
        /// waiting on it block. The lock is reentrant, so a second Enter on the same thread needs a
        /// second Exit.
        /// </summary>
        internal static void Call(object obj) => System.Threading.Monitor.Enter(obj);
    }

    internal static class InstanceHolder1077
    {
        /// <summary>
        /// ("Bearer", token) produces the header value "Bearer ", followed by the token.
        /// </summary>
        internal static System.Net.Http.Headers.AuthenticationHeaderValue Call(string scheme, string parameter) => new System.Net.Http.Headers.AuthenticationHeaderValue(scheme, parameter);
    }

    internal static class InstanceHolder1083
    {
        /// <summary>
        /// Returns the value in internal units, for example feet for a length, not in the units
        /// shown to the user.
        /// </summary>
        internal static double Invoke(Parameter parameter) => parameter.AsDouble();

        internal static double Get(Parameter parameter) => parameter.AsDouble();
    }

    internal static class InstanceHolder1085
    {
        internal static void Invoke(ElementContext context, AnnotationSymbol annotation) => context.DrivingAnnotation = annotation;
    }

    internal static class InstanceHolder10912
    {
        internal static void Invoke(ICommandItem item, Action saveToRevit) => item.SaveToRevit = saveToRevit;
    }

    internal static class InstanceHolder1094
    {
        internal static string Call() => alleBex.Properties.Resources.InstanceHolder1094;
    }

    internal static class InstanceHolder1099
    {
        /// <summary>
        /// In a 32-bit process a value above uint.MaxValue throws OverflowException.
        /// </summary>
        internal static UIntPtr Invoke(ulong value) => new UIntPtr(value);
    }

    internal static class InstanceHolder11011
    {
        internal static AppDomain Invoke() => AppDomain.CurrentDomain;

        internal static AppDomain Call() => AppDomain.CurrentDomain;

        internal static AppDomain Create() => AppDomain.CurrentDomain;

        internal static AppDomain Get() => AppDomain.CurrentDomain;
    }

    internal static class InstanceHolder11013
    {
        internal static string Invoke() => alleBex.Core.Revit.MultiRun.MultiRunResources.HangerPlacementSelectRunsPrompt;
    }

    internal static class InstanceHolder1108
    {
        internal static ParameterSpec GetValue() => ParameterSpec.Period;
    }

    internal static class InstanceHolder111
    {
        /// <summary>
        /// Rolls back every change made since the transaction was started, so it must follow a
        /// started transaction. The returned status reports the outcome.
        /// </summary>
        internal static TransactionStatus Run(Transaction transaction) => transaction.RollBack();
    }


    internal static class InstanceHolder1117
    {
        /// <summary>
        /// Current is undefined before the first MoveNext and after MoveNext has returned false.
        /// </summary>
        internal static T Invoke<T>(IEnumerator<T> enumerator) => enumerator.Current;
    }

    internal static class InstanceHolder11211
    {
        internal static ParameterSpec GetValue() => ParameterSpec.Pulsation;
    }

    internal static class InstanceHolder1130
    {
        internal static int Invoke(System.Windows.Forms.MouseEventArgs e) => e.Y;
    }

    internal static class InstanceHolder11314
    {
        internal static TResult Apply<TResult>(Func<TResult> function) => function();
    }

    internal static class InstanceHolder1132
    {
        /// <summary>
        /// Throws NotSupportedException for a stream that cannot seek, such as a network stream.
        /// </summary>
        internal static long Run(Stream stream) => stream.Length;
    }

    internal static class InstanceHolder1135
    {
        internal static ParameterSpec GetValue() => ParameterSpec.ColorTemperature;
    }


    internal static class InstanceHolder114
    {
        /// <summary>
        /// Only the last extension is removed, so "x\b.tar.gz" gives "b.tar".
        /// </summary>
        internal static string Call(string path) => Path.GetFileNameWithoutExtension(path);
    }




    internal static class InstanceHolder11610
    {
        /// <summary>
        /// This is the same Encoding.UTF8 instance, with the same byte-order-mark preamble, as
        /// InstanceHolder0414.
        /// </summary>
        internal static System.Text.Encoding Invoke() => System.Text.Encoding.UTF8;
    }

    internal static class InstanceHolder11611
    {
        internal static void Execute(alleBex.Core.Revit.ProductInfo.NotificationInfo info, bool value) => info.IncludeNormalInPopup = value;
    }

    internal static class InstanceHolder11612
    {
        /// <summary>
        /// Replaces the whole selection with the given ids. This overload and the next one are told
        /// apart only by the type of the first argument.
        /// </summary>
        internal static void Invoke(Autodesk.Revit.UI.Selection.Selection selection, ICollection<ElementId> ids) => selection.SetElementIds(ids);

        /// <summary>
        /// The isolation is a temporary view mode, so resetting the temporary mode in the view
        /// shows the hidden elements again.
        /// </summary>
        internal static void Invoke(Autodesk.Revit.DB.View view, ICollection<ElementId> ids) => view.IsolateElementsTemporary(ids);
    }

    internal static class InstanceHolder11613
    {
        internal static string Invoke() => alleBex.Core.Revit.Sheets.SheetsResources.ViewSheetSetReplaceExistingConfirmationPrompt;
    }

    internal static class InstanceHolder1164
    {
        /// <summary>
        /// Index 0 is the start point and 1 is the end point. Any other index throws.
        /// </summary>
        internal static XYZ Invoke(Curve curve, int index) => curve.GetEndPoint(index);
    }

    internal static class InstanceHolder11713
    {
        /// <summary>
        /// Blocks until the user closes the box. With only an OK button the result is always OK.
        /// </summary>
        internal static System.Windows.Forms.DialogResult Invoke(string text, string caption) => System.Windows.Forms.MessageBox.Show(text, caption);
    }

    internal static class InstanceHolder1174
    {
        internal static NotSupportedException Invoke(string message) => new NotSupportedException(message);

        internal static NotSupportedException Call(string message) => new NotSupportedException(message);
    }

    internal static class InstanceHolder1175
    {
        /// <summary>
        /// Setting the crop box changes the view, so this needs an open transaction.
        /// </summary>
        internal static void Apply(View view, BoundingBoxXYZ cropBox) => view.CropBox = cropBox;
    }

    internal static class InstanceHolder1177
    {
        /// <summary>
        /// Gives false for a null value; it only reads the nullable and never changes it.
        /// </summary>
        internal static bool HasValue(ref bool? value) => value.HasValue;
    }




    internal static class InstanceHolder12015
    {
        /// <summary>
        /// "{0} of {1}" with 2 and 5 gives "2 of 5". A format item above {1} throws
        /// FormatException, and a null argument renders as empty text.
        /// </summary>
        internal static string Invoke(string format, object arg0, object arg1) => string.Format(format, arg0, arg1);

        internal static string Call(string format, object arg0, object arg1) => string.Format(format, arg0, arg1);

        internal static string Get(string format, object arg0, object arg1) => string.Format(format, arg0, arg1);

        internal static string Create(string format, object arg0, object arg1) => string.Format(format, arg0, arg1);
    }


    internal static class InstanceHolder1210
    {
        /// <summary>
        /// This is a direct cast, unlike the as-casts elsewhere in this file. A view that is not a
        /// GridView throws InvalidCastException instead of returning null.
        /// </summary>
        internal static DevExpress.XtraGrid.Views.Grid.GridView Invoke(DevExpress.XtraGrid.Views.Base.ColumnView view) => (DevExpress.XtraGrid.Views.Grid.GridView)view;
    }



    internal static class InstanceHolder1225
    {
        /// <summary>
        /// viewFamilyTypeId must name a ViewFamilyType whose ViewFamily is ThreeDimensional;
        /// InstanceHolder0995 reads that family. This needs an open transaction.
        /// </summary>
        internal static View3D Invoke(Document document, ElementId viewFamilyTypeId) => View3D.CreateIsometric(document, viewFamilyTypeId);

        internal static View3D Call(Document document, ElementId viewFamilyTypeId) => View3D.CreateIsometric(document, viewFamilyTypeId);
    }

    internal static class InstanceHolder1228
    {
        internal static string Invoke() => alleBex.Properties.Resources.InstanceHolder1228;
    }


    internal static class InstanceHolder1232
    {
        /// <summary>
        /// Appends the decimal text of the value, for example -12 appends "-12". No separator is
        /// added between successive appends.
        /// </summary>
        internal static System.Text.StringBuilder Invoke(System.Text.StringBuilder builder, int value) => builder.Append(value);
    }

    internal static class InstanceHolder1233
    {
        /// <summary>
        /// Changing a part's service changes the document, so this needs an open transaction.
        /// </summary>
        internal static void Invoke(FabricationPart part, int serviceId) => part.ChangeService(serviceId);
    }

    internal static class InstanceHolder1234
    {
        /// <summary>
        /// The array is a snapshot, so later changes to the source do not appear in it.
        /// </summary>
        internal static T[] Call<T>(IEnumerable<T> source) => source.ToArray();

        internal static T[] Get<T>(IEnumerable<T> source) => source.ToArray();
    }

    internal static class InstanceHolder1235
    {
        /// <summary>
        /// The result must fit 0 to 255. With NumberStyles.HexNumber, "1F" gives 31 and "FF" gives
        /// 255, but "100" is 256 and throws OverflowException. Text that does not match the style
        /// throws FormatException.
        /// </summary>
        internal static byte Invoke(string text, System.Globalization.NumberStyles style, IFormatProvider provider) => byte.Parse(text, style, provider);
    }

    internal static class InstanceHolder124
    {
        internal static string Invoke() => alleBex.Properties.Resources.InstanceHolder124;
    }

    internal static class InstanceHolder1240
    {
        internal static ParameterSpec GetValue() => ParameterSpec.MomentOfInertia;
    }

    internal static class InstanceHolder1242
    {
        internal static DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit Invoke(DevExpress.XtraEditors.CheckEdit checkEdit) => checkEdit.Properties;
    }

    internal static class InstanceHolder1246
    {
        internal static ParameterSpec GetValue() => ParameterSpec.Stress;
    }


    internal static class InstanceHolder1254
    {
        internal static Autodesk.Revit.Creation.Application Invoke(Autodesk.Revit.ApplicationServices.Application application) => application.Create;
    }


    internal static class InstanceHolder1262
    {
        /// <summary>
        /// Returns the view that is active in the given document.
        /// </summary>
        internal static View Invoke(Document document) => document.ActiveView;
    }

    internal static class InstanceHolder1265
    {
        internal static DevExpress.XtraEditors.Repository.RepositoryItemTextEdit Call() => new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
    }

    internal static class InstanceHolder1266
    {
        internal static string Call(SurveyPoint2 point) => point.Description;
    }

    internal static class InstanceHolder1267
    {
        /// <summary>
        /// Never throws for bad input. Null, empty or invalid paths, and paths that name a file,
        /// all give false.
        /// </summary>
        internal static bool Invoke(string path) => Directory.Exists(path);
    }

    internal static class InstanceHolder127
    {
        internal static ParameterSpec GetValue() => ParameterSpec.HVACHeatingLoad;
    }

    internal static class InstanceHolder12712
    {
        internal static double Invoke(IntersectionResult result) => result.Distance;
    }

    internal static class InstanceHolder12713
    {
        /// <summary>
        /// index picks one rod of the part. The bool reports whether the length was applied.
        /// </summary>
        internal static bool Call(FabricationRodInfo rodInfo, int index, double length) => rodInfo.SetRodLength(index, length);
    }


    internal static class InstanceHolder1283
    {
        /// <summary>
        /// The angle is in radians, so a 90-degree turn is π/2, about 1.5708. The axis must be a
        /// bound line. Like every change to the document, this needs an open transaction.
        /// </summary>
        internal static void Invoke(Document document, ICollection<ElementId> elementIds, Line axis, double angle) => ElementTransformUtils.RotateElements(document, elementIds, axis, angle);
    }

    internal static class InstanceHolder1285
    {
        internal static BoundingBoxXYZ Invoke() => new BoundingBoxXYZ();

        internal static BoundingBoxXYZ Call() => new BoundingBoxXYZ();
    }


    internal static class InstanceHolder129
    {
        internal static string Get() => alleBex.Properties.Resources.InstanceHolder129;
    }


    internal static class InstanceHolder1292
    {
        internal static void Invoke<T>(ICollection<T> collection) => collection.Clear();
    }

    internal static class InstanceHolder1304
    {
        internal static void Run<T>(List<T> list, IEnumerable<T> items) => list.AddRange(items);

        internal static void Call<T>(List<T> list, IEnumerable<T> items) => list.AddRange(items);
    }

    internal static class InstanceHolder1324
    {
        /// <summary>
        /// Z is in Revit internal units, which are feet for lengths.
        /// </summary>
        internal static double Invoke(XYZ point) => point.Z;

        internal static double Get(XYZ point) => point.Z;

        internal static double Call(XYZ point) => point.Z;
    }


    internal static class InstanceHolder1333
    {
        /// <summary>
        /// With RemoveEmptyEntries, splitting "a;;b" on ";" gives ["a", "b"]. With None the same
        /// call gives ["a", "", "b"].
        /// </summary>
        internal static string[] Run(string text, string[] separator, StringSplitOptions options) => text.Split(separator, options);
    }


    internal static class InstanceHolder1335
    {
        internal static string Call() => alleBex.Properties.Resources.InstanceHolder1335;
    }

    internal static class InstanceHolder1336
    {
        /// <summary>
        /// Replaces every occurrence, not only the first: replacing "a" with "x" in "a-b-a" gives
        /// "x-b-x". An empty oldValue throws ArgumentException, and a null newValue removes the
        /// matches.
        /// </summary>
        internal static string Invoke(string text, string oldValue, string newValue) => text.Replace(oldValue, newValue);
    }

    internal static class InstanceHolder1339
    {
        /// <summary>
        /// Placing a tap changes the document, so this needs an open transaction. The two rotations
        /// are angles in radians.
        /// </summary>
        internal static void Get(Document document, Connector tapConnector, Connector mainConnector, double distance, double primaryAxisRotation, double secondaryAxisRotation) => FabricationPart.PlaceAsTap(document, tapConnector, mainConnector, distance, primaryAxisRotation, secondaryAxisRotation);
    }

    internal static class InstanceHolder1353
    {
        internal static string Get() => alleBex.Properties.Resources.InstanceHolder1353;
    }

    internal static class InstanceHolder1355
    {
        internal static void Execute(DevExpress.XtraBars.Alerter.AlertControl control, DevExpress.XtraBars.Alerter.AlertClickEventHandler handler) => control.AlertClick += handler;
    }




    internal static class InstanceHolder1610
    {
        internal static ParameterSpec GetValue() => ParameterSpec.Currency;
    }

    internal static class InstanceHolder162
    {
        internal static ParameterSpec GetValue() => ParameterSpec.SurfaceArea;
    }

    internal static class InstanceHolder164
    {
        /// <summary>
        /// Once attached, the content is disposed together with the request.
        /// </summary>
        internal static void Invoke(System.Net.Http.HttpRequestMessage request, System.Net.Http.HttpContent content) => request.Content = content;
    }

    internal static class InstanceHolder175
    {
        internal static string Invoke() => alleBex.Properties.Resources.InstanceHolder175;
    }


    internal static class InstanceHolder177
    {
        internal static ParameterSpec GetValue() => ParameterSpec.ElectricalTemperature;
    }

    internal static class InstanceHolder19
    {
        internal static XYZ Call(Plane plane) => plane.Normal;
    }

    internal static class InstanceHolder2
    {
        internal static bool Invoke(MEPConnectorInfo info) => info.IsPrimary;
    }

    internal static class InstanceHolder203
    {
        /// <summary>
        /// Returns null when the link is not loaded, so callers must check the result before
        /// reading from it.
        /// </summary>
        internal static Document Invoke(RevitLinkInstance link) => link.GetLinkDocument();

        internal static Document Get(RevitLinkInstance link) => link.GetLinkDocument();
    }

    internal static class InstanceHolder205
    {
        internal static ParameterSpec GetValue() => ParameterSpec.HVACHeatingLoadDividedByArea;
    }

    internal static class InstanceHolder206
    {
        internal static string Get() => alleBex.Properties.Resources.InstanceHolder206;
    }

    internal static class InstanceHolder207
    {
        /// <summary>
        /// Lists only nested shared components. An instance without any returns an empty
        /// collection.
        /// </summary>
        internal static ICollection<ElementId> Call(FamilyInstance instance) => instance.GetSubComponentIds();
    }

    internal static class InstanceHolder208
    {
        /// <summary>
        /// Returns null when the parameter does not store a string or has no value.
        /// </summary>
        internal static string Call(Parameter parameter) => parameter.AsString();

        internal static string Invoke(Parameter parameter) => parameter.AsString();
    }

    internal static class InstanceHolder216
    {
        internal static Document Invoke(Element element) => element.Document;

        internal static Document Call(Element element) => element.Document;

        internal static Document Run(Element element) => element.Document;

        internal static Document Apply(Element element) => element.Document;

        internal static Document Execute(Element element) => element.Document;

        internal static Document ec7a59ad40f5a883eaa70a722c8e5266cb0(Element element) => element.Document;
    }

    internal static class InstanceHolder218
    {
        /// <summary>
        /// Writing a parameter changes the document, so this needs an open transaction. The bool
        /// reports whether the value was set.
        /// </summary>
        internal static bool Invoke(Parameter parameter, ElementId value) => parameter.Set(value);
    }



    internal static class InstanceHolder242
    {
        internal static UnitSettings Get() => UnitSettings.UT_Length;

        internal static UnitSettings Invoke() => UnitSettings.UT_Length;
    }

    internal static class InstanceHolder243
    {
        internal static List<ElementId> Call() => new List<ElementId>();
    }

    internal static class InstanceHolder248
    {
        internal static ArgumentException Invoke(string message) => new ArgumentException(message);
    }

    internal static class InstanceHolder26
    {
        internal static System.Drawing.Color Call() => System.Drawing.Color.Transparent;
    }

    internal static class InstanceHolder262
    {
        internal static TKey Invoke<TKey, TValue>(ref KeyValuePair<TKey, TValue> pair) => pair.Key;
    }

    internal static class InstanceHolder264
    {
        internal static T1 Run<T1, T2, T3>(OrientationPair<T1, T2, T3> pair) => pair.Item1;
    }

    internal static class InstanceHolder283
    {
        /// <summary>
        /// Parses with the current culture and the default float-and-thousands style. Under an
        /// en-US culture "1,5" therefore yields 15, not 1.5. On failure false is returned and the
        /// ref argument is set to 0.
        /// </summary>
        internal static bool Invoke(string text, ref double value) => double.TryParse(text, out value);
    }

    internal static class InstanceHolder285
    {
        internal static void Execute(alleBex.Core.Revit.ProductInfo.NotificationInfo info, bool value) => info.IncludeNormalInIndicator = value;
    }

    internal static class InstanceHolder294
    {
        internal static T GetItem<T>(IList<T> list, int index) => list[index];
    }

    internal static class InstanceHolder305
    {
        /// <summary>
        /// Local time can jump at daylight-saving changes, so a duration measured across one can be
        /// off by an hour.
        /// </summary>
        internal static DateTime Call() => DateTime.Now;
    }

    internal static class InstanceHolder308
    {
        /// <summary>
        /// Resolves memberName on the instance at run time using Visual Basic late-binding rules. A
        /// member that cannot be found throws MissingMemberException.
        /// </summary>
        internal static object Invoke(object instance, Type type, string memberName, object[] arguments, string[] argumentNames, Type[] typeArguments, bool[] copyBack, bool ignoreReturn) => Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateCall(instance, type, memberName, arguments, argumentNames, typeArguments, copyBack, ignoreReturn);

        internal static object ec8891c8d34aaa140386e906e3845576110(object instance, Type type, string memberName, object[] arguments, string[] argumentNames, Type[] typeArguments, bool[] copyBack, bool ignoreReturn) => Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateCall(instance, type, memberName, arguments, argumentNames, typeArguments, copyBack, ignoreReturn);
    }

    internal static class InstanceHolder312
    {
        internal static double Call(SurveyPoint2 point) => point.Z;
    }

    internal static class InstanceHolder314
    {
        /// <summary>
        /// The returned ids cover every element removed, including dependents deleted along with
        /// the requested ones, so the count can exceed elementIds.Count. This needs an open
        /// transaction.
        /// </summary>
        internal static ICollection<ElementId> Invoke(Document document, ICollection<ElementId> elementIds) => document.Delete(elementIds);

        internal static ICollection<ElementId> Apply(Document document, ICollection<ElementId> elementIds) => document.Delete(elementIds);

        internal static ICollection<ElementId> ec7a59ad40f5a883eaa70a722c8e5266cb0(Document document, ICollection<ElementId> elementIds) => document.Delete(elementIds);
    }

    internal static class InstanceHolder317
    {
        internal static System.Windows.Forms.MouseButtons Invoke(System.Windows.Forms.MouseEventArgs e) => e.Button;
    }

    internal static class InstanceHolder319
    {
        internal static ForgeTypeId Invoke(Definition definition) => definition.GetDataType();
    }

    internal static class InstanceHolder32
    {
        /// <summary>
        /// A new collector must have at least one filter applied, for example through WherePasses,
        /// before it is iterated, or Revit throws.
        /// </summary>
        internal static FilteredElementCollector Invoke(Document document) => new FilteredElementCollector(document);

        internal static FilteredElementCollector Call(Document document) => new FilteredElementCollector(document);

        internal static FilteredElementCollector Get(Document document) => new FilteredElementCollector(document);

        internal static FilteredElementCollector GetElements(Document document) => new FilteredElementCollector(document);

        internal static FilteredElementCollector ec8891c8d34aaa140386e906e3845576110(Document document) => new FilteredElementCollector(document);
    }


    internal static class InstanceHolder332
    {
        /// <summary>
        /// The keys collection reflects later changes to the table, and its order is unspecified.
        /// </summary>
        internal static ICollection Invoke(Hashtable table) => table.Keys;
    }

    internal static class InstanceHolder334
    {
        internal static void Invoke(ColumnBinding binding, bool marked) => binding.IsMarked = marked;
    }

    internal static class InstanceHolder337
    {
        internal static TResult Apply<T, TResult>(Func<T, TResult> function, T arg) => function(arg);
    }


    internal static class InstanceHolder3510
    {
        internal static TResult Invoke<T1, T2, TResult>(Func<T1, T2, TResult> function, T1 arg1, T2 arg2) => function(arg1, arg2);
    }



    internal static class InstanceHolder3610
    {
        internal static void Invoke(alleBex.Core.Revit.Framework.UserFormConfigurationData configuration, int width) => configuration.SizeWidth = width;
    }

    internal static class InstanceHolder367
    {
        /// <summary>
        /// textCompare true compares strings case-insensitively using the current culture. False
        /// compares them in binary order.
        /// </summary>
        internal static bool ec8891c8d34aaa140386e906e3845576110(object left, object right, bool textCompare) => Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectEqual(left, right, textCompare);
    }

    internal static class InstanceHolder37
    {
        internal static Reference GetReference(Curve curve) => curve.Reference;
    }

    internal static class InstanceHolder374
    {
        internal static bool Invoke(View view) => view.CanBePrinted;
    }



    internal static class InstanceHolder4
    {
        internal static double Invoke(SpacingSettings settings) => settings.HorizontalSpacing;
    }



    internal static class InstanceHolder414
    {
        internal static bool Execute(alleBex.Core.Revit.ProductInfo.NotificationInfo info) => info.IncludeNormalInPopup;
    }


    internal static class InstanceHolder43
    {
        /// <summary>
        /// Creating a sketch plane changes the document, so this must run inside a started
        /// transaction.
        /// </summary>
        internal static SketchPlane Call(Document document, Plane plane) => SketchPlane.Create(document, plane);
    }

    internal static class InstanceHolder434
    {
        internal static TKey Invoke<TKey, TValue>(KeyedValue<TKey, TValue> item) => item.Key;
    }

    internal static class InstanceHolder4410
    {
        internal static int Invoke(FabricationPart part) => part.ServiceType;
    }


    internal static class InstanceHolder447
    {
        /// <summary>
        /// Ordinal, case-sensitive comparison: "A" and "a" differ, and two nulls compare equal.
        /// </summary>
        internal static bool Call(string first, string second) => first == second;

        internal static bool Invoke(string first, string second) => first == second;
    }

    internal static class InstanceHolder47
    {
        /// <summary>
        /// Appends the decimal text of the byte, so 31 appends "31", not a hex pair or a character.
        /// Nothing is placed between successive appends, so separators must be added by the caller.
        /// </summary>
        internal static System.Text.StringBuilder Invoke(System.Text.StringBuilder builder, byte value) => builder.Append(value);
    }

    internal static class InstanceHolder475
    {
        /// <summary>
        /// The type needs a public parameterless constructor, otherwise MissingMethodException is
        /// thrown.
        /// </summary>
        internal static object Call(Type type) => Activator.CreateInstance(type);
    }

    internal static class InstanceHolder476
    {
        internal static ParameterSpec GetValue() => ParameterSpec.MassPerUnitLength;
    }

    internal static class InstanceHolder493
    {
        /// <summary>
        /// The upper bound is the last valid index, which is length - 1 for a zero-based array. An
        /// int[5] gives 4 for dimension 0, and an empty array gives -1. A dimension the array does
        /// not have throws IndexOutOfRangeException.
        /// </summary>
        internal static int Run(Array array, int dimension) => array.GetUpperBound(dimension);
    }


    internal static class InstanceHolder50
    {
        internal static string Get() => alleBex.Core.Revit.RunAlignment.RunAlignmentResources.SelectStationaryRunPrompt;
    }

    internal static class InstanceHolder506
    {
        internal static void Call(FabricationRodInfo rodInfo) => rodInfo.AttachToStructure();
    }

    internal static class InstanceHolder532
    {
        internal static XYZ Invoke(View view) => view.Origin;
    }

    internal static class InstanceHolder533
    {
        /// <summary>
        /// leaveOpen is not passed, so disposing the GZipStream also closes the stream it wraps.
        /// </summary>
        internal static System.IO.Compression.GZipStream Invoke(Stream stream, System.IO.Compression.CompressionMode mode) => new System.IO.Compression.GZipStream(stream, mode);
    }



    internal static class InstanceHolder544
    {
        internal static void Call(BoundingBoxXYZ box, Transform transform) => box.Transform = transform;

        internal static void ec7a59ad40f5a883eaa70a722c8e5266cb0(BoundingBoxXYZ box, Transform transform) => box.Transform = transform;
    }


    internal static class InstanceHolder55
    {
        /// <summary>
        /// Blocks until the user closes the box, which shows only an OK button and no caption.
        /// </summary>
        internal static System.Windows.Forms.DialogResult Invoke(string text) => System.Windows.Forms.MessageBox.Show(text);
    }

    internal static class InstanceHolder556
    {
        /// <summary>
        /// No exception is thrown when the file is already absent.
        /// </summary>
        internal static void Invoke(string path) => File.Delete(path);
    }


    internal static class InstanceHolder564
    {
        internal static void Invoke(DevExpress.XtraTreeList.TreeList treeList) => treeList.RefreshDataSource();
    }

    internal static class InstanceHolder567
    {
        internal static System.Runtime.CompilerServices.CallSiteBinder Call(Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags flags, Type type, Type context) => Microsoft.CSharp.RuntimeBinder.Binder.Convert(flags, type, context);
    }


    internal static class InstanceHolder586
    {
        /// <summary>
        /// The overloads differ only in argument count. A format that names {1} but is passed a
        /// single argument throws FormatException.
        /// </summary>
        internal static string Invoke(string format, object arg0) => string.Format(format, arg0);

        internal static string Invoke(string format, object arg0, object arg1) => string.Format(format, arg0, arg1);

        internal static string Call(string format, object arg0) => string.Format(format, arg0);

        internal static string Call(string format, object arg0, object arg1) => string.Format(format, arg0, arg1);

        internal static string Get(string format, object arg0) => string.Format(format, arg0);

        internal static string Create(string format, object arg0) => string.Format(format, arg0);
    }

    internal static class InstanceHolder599
    {
        internal static string Get() => alleBex.Properties.Resources.InstanceHolder599;
    }

    internal static class InstanceHolder6
    {
        internal static DevExpress.XtraEditors.XtraSaveFileDialog Create() => new DevExpress.XtraEditors.XtraSaveFileDialog();
    }


    internal static class InstanceHolder606
    {
        internal static string Invoke() => alleBex.Properties.Resources.InstanceHolder606;
    }


    internal static class InstanceHolder627
    {
        /// <summary>
        /// Ordinal and case-sensitive, and it does not throw when either argument is null. (null,
        /// null) gives true, and (null, "") gives false.
        /// </summary>
        internal static bool Invoke(string first, string second) => string.Equals(first, second);
    }


    internal static class InstanceHolder65
    {
        internal static Exception Invoke(string message) => new Exception(message);

        internal static Exception Call(string message) => new Exception(message);
    }


    internal static class InstanceHolder658
    {
        internal static void Call(Transform transform, XYZ basisY) => transform.BasisY = basisY;

        internal static void ec7a59ad40f5a883eaa70a722c8e5266cb0(Transform transform, XYZ basisY) => transform.BasisY = basisY;
    }

    internal static class InstanceHolder66
    {
        /// <summary>
        /// Text made only of whitespace, such as " ", counts as not empty and gives false.
        /// </summary>
        internal static bool Invoke(string value) => string.IsNullOrEmpty(value);
    }

    internal static class InstanceHolder666
    {
        internal static System.Windows.Forms.Control Invoke(System.Windows.Forms.Control control) => control.Parent;

        /// <summary>
        /// Unlike the other two members, this Invoke overload takes a CheckEdit and returns its
        /// repository properties. The compile-time type of the argument decides which member runs.
        /// </summary>
        internal static DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit Invoke(DevExpress.XtraEditors.CheckEdit checkEdit) => checkEdit.Properties;

        internal static System.Windows.Forms.Control ec7a59ad40f5a883eaa70a722c8e5266cb0(System.Windows.Forms.Control control) => control.Parent;
    }



    internal static class InstanceHolder675
    {
        /// <summary>
        /// On a miss the ref argument is overwritten with default(TValue), for example 0 for an int
        /// or null for a reference type. Callers must check the returned bool before using the
        /// value.
        /// </summary>
        internal static bool Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key, ref TValue value) => dictionary.TryGetValue(key, out value);
    }



    internal static class InstanceHolder689
    {
        internal static ParameterSpec GetValue() => ParameterSpec.TimeInterval;
    }

    internal static class InstanceHolder696
    {
        internal static void Invoke(System.Data.DataRow row, string columnName, object value) => row[columnName] = value;
    }

    internal static class InstanceHolder71
    {
        internal static bool Call<T>(ref T? value) where T : struct => value.HasValue;
    }

    internal static class InstanceHolder714
    {
        internal static ParameterSpec GetValue() => ParameterSpec.HVACVelocity;
    }

    internal static class InstanceHolder715
    {
        /// <summary>
        /// Passing the container ties the alert control's disposal to that container.
        /// </summary>
        internal static DevExpress.XtraBars.Alerter.AlertControl Invoke(System.ComponentModel.IContainer container) => new DevExpress.XtraBars.Alerter.AlertControl(container);
    }

    internal static class InstanceHolder716
    {
        internal static string Invoke() => alleBex.Properties.Resources.InstanceHolder716;
    }

    internal static class InstanceHolder722
    {
        /// <summary>
        /// The text is decoded using the charset from the content's Content-Type header when one is
        /// given.
        /// </summary>
        internal static System.Threading.Tasks.Task<string> Invoke(System.Net.Http.HttpContent content) => content.ReadAsStringAsync();
    }

    internal static class InstanceHolder726
    {
        internal static string Invoke() => alleBex.Properties.Resources.InstanceHolder726;
    }

    internal static class InstanceHolder73
    {
        internal static void Invoke(Autodesk.Revit.UI.RibbonItem item, bool enabled) => item.Enabled = enabled;
    }

    internal static class InstanceHolder75
    {
        internal static ElementId Invoke(InternalDefinition definition) => definition.Id;
    }

    internal static class InstanceHolder752
    {
        /// <summary>
        /// Rounds half to even by default: Round(2.5, 0) gives 2 and Round(3.5, 0) gives 4. digits
        /// must be between 0 and 15, or ArgumentOutOfRangeException is thrown.
        /// </summary>
        internal static double Invoke(double value, int digits) => Math.Round(value, digits);
    }

    internal static class InstanceHolder757
    {
        internal static bool Call<T>(ref T? value) where T : struct => value.HasValue;
    }

    internal static class InstanceHolder764
    {
        /// <summary>
        /// Escapes regex metacharacters so the text matches literally; for example "a.b*" becomes
        /// "a\.b\*". The result is meant for building a pattern, not for display.
        /// </summary>
        internal static string Invoke(string text) => System.Text.RegularExpressions.Regex.Escape(text);
    }

    internal static class InstanceHolder773
    {
        internal static CategorySet Invoke(ElementBinding binding) => binding.Categories;
    }

    internal static class InstanceHolder775
    {
        internal static bool Invoke(HashSet<global::alleBex.Core.Revit.SelectionFilter.SelectionFilterOperand> set, global::alleBex.Core.Revit.SelectionFilter.SelectionFilterOperand operand) => set.Contains(operand);
    }

    internal static class InstanceHolder776
    {
        internal static string Invoke() => alleBex.Properties.Resources.InstanceHolder776;
    }

    internal static class InstanceHolder803
    {
        /// <summary>
        /// Sets memberName at run time using Visual Basic late-binding rules. A member that cannot
        /// be found throws MissingMemberException.
        /// </summary>
        internal static void Invoke(object instance, Type type, string memberName, object[] arguments, string[] argumentNames, Type[] typeArguments, bool optimisticSet, bool rValueBase) => Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateSetComplex(instance, type, memberName, arguments, argumentNames, typeArguments, optimisticSet, rValueBase);

        internal static void ec8891c8d34aaa140386e906e3845576110(object instance, Type type, string memberName, object[] arguments, string[] argumentNames, Type[] typeArguments, bool optimisticSet, bool rValueBase) => Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateSetComplex(instance, type, memberName, arguments, argumentNames, typeArguments, optimisticSet, rValueBase);
    }

    internal static class InstanceHolder812
    {
        /// <summary>
        /// List&lt;T&gt;.Enumerator is a struct. Copying the returned value copies its position, so
        /// advancing a copy leaves the original where it was. Adding or removing list items after
        /// this call makes the next MoveNext throw InvalidOperationException.
        /// </summary>
        internal static List<T>.Enumerator Invoke<T>(List<T> list) => list.GetEnumerator();
    }

    internal static class InstanceHolder818
    {
        internal static DevExpress.XtraEditors.ComboBoxEdit Invoke() => new DevExpress.XtraEditors.ComboBoxEdit();
    }

    internal static class InstanceHolder823
    {
        /// <summary>
        /// The same struct-enumerator rule as InstanceHolder812 applies: keep the returned
        /// enumerator in one variable and do not change the list while walking it.
        /// </summary>
        internal static List<T>.Enumerator Execute<T>(List<T> list) => list.GetEnumerator();
    }


    internal static class InstanceHolder842
    {
        internal static Document Call(Autodesk.Revit.DB.Events.FamilyLoadedIntoDocumentEventArgs e) => e.Document;
    }

    internal static class InstanceHolder845
    {
        internal static Plane Call(XYZ normal, XYZ origin) => Plane.CreateByNormalAndOrigin(normal, origin);
    }

    internal static class InstanceHolder846
    {
        internal static ParameterSpec GetValue() => ParameterSpec.HVACAirflowDividedByCoolingLoad;
    }

    internal static class InstanceHolder85
    {
        internal static TKey Invoke<TKey, TValue>(ref KeyValuePair<TKey, TValue> pair) => pair.Key;
    }


    internal static class InstanceHolder866
    {
        /// <summary>
        /// Placing a schedule on a sheet changes the document, so this needs an open transaction.
        /// </summary>
        internal static ScheduleSheetInstance Invoke(Document document, ElementId viewSheetId, ElementId scheduleId, XYZ origin) => ScheduleSheetInstance.Create(document, viewSheetId, scheduleId, origin);
    }

    internal static class InstanceHolder88
    {
        /// <summary>
        /// An element with no type returns InvalidElementId.
        /// </summary>
        internal static ElementId Invoke(Element element) => element.GetTypeId();
    }


    internal static class InstanceHolder885
    {
        /// <summary>
        /// This has the same contract as InstanceHolder675: a missing key returns false and resets
        /// the ref argument to default(TValue).
        /// </summary>
        internal static bool Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key, ref TValue value) => dictionary.TryGetValue(key, out value);
    }

    internal static class InstanceHolder887
    {
        internal static bool Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key) => dictionary.ContainsKey(key);
    }

    internal static class InstanceHolder894
    {
        /// <summary>
        /// condition selects which of the button's conditions is placed. This needs an open
        /// transaction.
        /// </summary>
        internal static FabricationPart Call(Document document, FabricationServiceButton button, int condition, ElementId levelId) => FabricationPart.Create(document, button, condition, levelId);
    }

    internal static class InstanceHolder896
    {
        internal static ParameterSpec GetValue() => ParameterSpec.ElectricalLuminousIntensity;
    }

    internal static class InstanceHolder905
    {
        internal static string Invoke() => alleBex.Properties.Resources.InstanceHolder905;
    }


    internal static class InstanceHolder913
    {
        internal static string Create() => alleBex.Properties.Resources.InstanceHolder913;
    }

    internal static class InstanceHolder914
    {
        internal static System.Drawing.Color ec8891c8d34aaa140386e906e3845576110() => System.Drawing.SystemColors.Control;
    }

    internal static class InstanceHolder917
    {
        internal static void Invoke(ColumnBinding binding, UnitSettings? unit) => binding.Units = unit;
    }

    internal static class InstanceHolder927
    {
        internal static ParameterSpec GetValue() => ParameterSpec.HVACAreaDividedByCoolingLoad;
    }



    internal static class InstanceHolder939
    {
        internal static string GetString() => alleBex.Properties.Resources.InstanceHolder939;
    }

    internal static class InstanceHolder954
    {
        internal static ResetUserSettings Call() => new ResetUserSettings();
    }

    internal static class InstanceHolder962
    {
        internal static DevExpress.XtraEditors.Repository.RepositoryItemComboBox Call(DevExpress.XtraEditors.ComboBoxEdit comboBox) => comboBox.Properties;

        internal static DevExpress.XtraEditors.Repository.RepositoryItemComboBox Execute(DevExpress.XtraEditors.ComboBoxEdit comboBox) => comboBox.Properties;
    }

    internal static class InstanceHolder967
    {
        internal static string Call() => alleBex.Properties.Resources.InstanceHolder967;
    }

    internal static class InstanceHolder978
    {
        /// <summary>
        /// The time is stored as text, in whatever format the caller writes.
        /// </summary>
        internal static void Execute(alleBex.Core.Revit.ProductInfo.NotificationInfo info, string value) => info.LastNotificationTime = value;
    }


    internal static class InstanceHolder994
    {
        internal static ParameterSpec GetValue() => ParameterSpec.HVACPower;
    }

    internal static class InstanceHolder995
    {
        internal static ArgumentException Invoke(string message) => new ArgumentException(message);
    }

    internal static class Int32TypeHolder
    {
        /// <summary>
        /// The as-cast only unboxes an exact int. A boxed long 5 or the string "5" gives null, and
        /// so does null itself.
        /// </summary>
        internal static int? TryCast(object value) => value as int?;
    }

    internal static class IntBoolMapCaster
    {
        /// <summary>
        /// Returns null unless the object is a Dictionary&lt;int, bool&gt; or derives from one. A
        /// dictionary with other key or value types gives null, not an exception.
        /// </summary>
        internal static Dictionary<int, bool> AsIntBoolMap(object value) => value as Dictionary<int, bool>;
    }

    internal static class IntTypeHandle
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(int).TypeHandle;
    }

    internal static class InternalDefinitionCaster2
    {
        /// <summary>
        /// Returns null for definitions that are not internal, such as an ExternalDefinition from a
        /// shared-parameter file.
        /// </summary>
        internal static InternalDefinition AsInternalDefinition(Definition definition) => definition as InternalDefinition;
    }

    internal static class InternalValueHolder
    {
        internal static SpacingSettings DefaultInternalValue => null;
    }

    internal static class InvalidSheetMessage
    {
        internal static string Invoke() => alleBex.Core.Revit.Sheets.SheetsResources.ViewSheetSetSheetGenerationRequiredError;
    }

    internal static class IronLantern
    {
        internal static string Invoke() => alleBex.Core.Revit.Sheets.SheetsResources.ViewSheetSetNameExistsWarningTitle;
    }

    internal static class IronLedger
    {
        /// <summary>
        /// Every occurrence is replaced, with the same empty-oldValue and null-newValue rules as
        /// InstanceHolder1336.
        /// </summary>
        internal static string Call(string text, string oldValue, string newValue) => text.Replace(oldValue, newValue);

        internal static string Invoke(string text, string oldValue, string newValue) => text.Replace(oldValue, newValue);

        internal static string Run(string text, string oldValue, string newValue) => text.Replace(oldValue, newValue);

        internal static string Apply(string text, string oldValue, string newValue) => text.Replace(oldValue, newValue);
    }


    internal static class IsoProjector
    {
        /// <summary>
        /// Yields start through start + count - 1, so (3, 4) gives 3, 4, 5, 6, and a count of 0
        /// yields nothing. A negative count, or a range that would pass int.MaxValue, throws
        /// ArgumentOutOfRangeException. The numbers are produced lazily, as the sequence is
        /// enumerated.
        /// </summary>
        internal static IEnumerable<int> Invoke(int start, int count) => Enumerable.Range(start, count);

        internal static IEnumerable<int> Get(int start, int count) => Enumerable.Range(start, count);
    }

    internal static class ItemListHolder
    {
        internal static List<INode> Items => null;
    }


    internal static class ItemSelectionCheck
    {
        internal static bool Call(FamilyEntry entry) => entry.IsFavorite;
    }

    internal static class ItemsClearer
    {
        internal static void Invoke(IList list) => list.Clear();
    }

    internal static class IteratorAdvancer
    {
        internal static bool Apply(IEnumerator enumerator) => enumerator.MoveNext();
    }

    internal static class IteratorReset
    {
        /// <summary>
        /// Moves the iterator back before the first entry. MoveNext must be called again before the
        /// current entry is read.
        /// </summary>
        internal static void Invoke(DefinitionBindingMapIterator iterator) => iterator.Reset();
    }


    internal static class IvoryHarbor
    {
        internal static string Get() => alleBex.Properties.Resources.IvoryHarbor;
    }

    internal static class IvoryLantern
    {
        internal static System.Reflection.MethodBase Invoke(RuntimeMethodHandle handle) => System.Reflection.MethodBase.GetMethodFromHandle(handle);
    }


    internal static class IvyRegistry
    {
        internal static string Get() => alleBex.Core.Revit.RunAlignment.RunAlignmentResources.SelectStationaryRunForSpacingPrompt;
    }

    internal static class InstanceHolder137
    {
        internal static XYZ Invoke(PlanLayout.Section section) => section.Origin;
    }

    internal static class IRecordSink
    {
        internal static double Invoke(HangerPlacementBase placement) => placement.RodDiameter;
    }

    internal static class InstanceHolder0964
    {
        internal static alleBex.Core.Revit.HangerPlacement.HangerFamiliesConfigurationProfileBase Invoke(HangerPlacementBase placement) => placement.PlacementProfile;
    }

    internal static class InstanceHolder212
    {
        internal static Element Invoke(HangerPlacementBase placement) => placement.Hanger;
    }

    internal static class InstanceHolder0126
    {
        internal static Document Invoke(ConnectivityAnalyzer analyzer) => analyzer.Document;

        internal static Document Call(ConnectivityAnalyzer analyzer) => analyzer.Document;
    }

    internal static class InstanceHolder0545
    {
        internal static void Invoke(ConnectivityAnalyzer analyzer, Action<PlacementContext> handler) => analyzer.PlacementHandler = handler;
    }

    internal static class InstanceHolder0718
    {
        /// <summary>
        /// Each entry maps an element id to its two end points, named startPoint and endPoint.
        /// </summary>
        internal static Dictionary<ElementId, (XYZ startPoint, XYZ endPoint)> Get(ConnectivityAnalyzer analyzer) => analyzer.Elements;

        internal static Dictionary<ElementId, (XYZ startPoint, XYZ endPoint)> Call(ConnectivityAnalyzer analyzer) => analyzer.Elements;

        internal static Dictionary<ElementId, (XYZ startPoint, XYZ endPoint)> Apply(ConnectivityAnalyzer analyzer) => analyzer.Elements;
    }

    internal static class InstanceHolder0993
    {
        internal static double Call(ConnectivityAnalyzer analyzer) => analyzer.PlacementFromStart;
    }

    internal static class InstanceHolder1182
    {
        internal static double Call(ConnectivityAnalyzer analyzer) => analyzer.PlacementOffset;
    }

    internal static class InstanceHolder422
    {
        internal static List<alleBex.Core.Revit.HangerPlacement.HangerFamiliesConfigurationProfileBase> GetProfiles(alleBex.Core.Revit.HangerPlacement.Forms.HangerFamiliesConfigurationBase form) => form.ConfigProfiles;
    }

    internal static class IvoryConduit
    {
        internal static Func<Element, bool> Call(ConnectivityAnalyzer analyzer) => analyzer.TraverseFilter;
    }

    internal static class IPathStore
    {
        internal static double Invoke(ref SleeveDimensions dimensions) => dimensions.LengthBuffer;
    }

    internal static class ITextShaper
    {
        internal static TrimConnectorsCommand Call(FabricationJoiner joiner) => joiner.Command;
    }

    internal static class IconSet
    {
        internal static int Invoke(OperationTriple<alleBex.Core.Revit.SelectionFilter.SelectionFilterOperation, int, int, int> item) => item.Item4;
    }

    internal static class InstanceEmptyHolder03
    {
        internal static Connector Invoke(ScheduleItem item) => item.CornerConnector;
    }

    internal static class InstanceHolder0014
    {
        internal static void Call(FabricationJoiner joiner, ConnectorPair[] pairs) => joiner.Pairs = pairs;
    }

    internal static class InstanceHolder0166
    {
        internal static Dictionary<ElementId, RunPlacement> Call() => new Dictionary<ElementId, RunPlacement>();
    }

    internal static class InstanceHolder0202
    {
        internal static double Invoke(RunPathFinder finder) => finder.CurrentOffset;
    }

    internal static class InstanceHolder0576
    {
        internal static XYZ Run(ViewBuilderBase builder) => builder.Location;
    }

    internal static class InstanceHolder062
    {
        internal static void Invoke(ref SleeveDimensions dimensions, SleevePlacement placement) => dimensions.Placement = placement;
    }

    internal static class InstanceHolder11116
    {
        internal static Connector Invoke(ScheduleItem item) => item.Connector1;

        internal static Connector Apply(ScheduleItem item) => item.Connector1;
    }

    internal static class InstanceHolder1137
    {
        internal static Func<SpoolCommandBase> Invoke() => FlowSequenceCommand.GetGenerateSpoolCommand;
    }

    internal static class InstanceHolder1143
    {
        internal static RunPlacement[] Invoke(RunPathFinder finder) => finder.Runs;
    }

    internal static class InstanceHolder1256
    {
        internal static void Invoke(SelectionFilterEditRepositoryItem item, Predicate<Category> filter) => item.CategoryAllowedInFilter = filter;
    }

    internal static class InstanceHolder223
    {
        internal static double Call(RunPlacement run) => run.PlacementEnd;
    }

    internal static class InstanceHolder226
    {
        internal static ElementCluster Get(PlacementContext context) => context.Placement;
    }

    internal static class InstanceHolder536
    {
        internal static XYZ Call(FabricationJoiner joiner) => joiner.BankBDirectionVector;
    }

    internal static class InstanceHolder646
    {
        internal static double Invoke(ref SleeveDimensions dimensions) => dimensions.WidthBuffer;
    }

    internal static class InstanceHolder669
    {
        internal static int Invoke(alleBex.Core.Revit.SelectionFilter.SelectionFilterOperation operation) => operation.Id;
    }

    internal static class InstanceHolder833
    {
        internal static void Call(FabricationJoiner joiner, XYZ direction) => joiner.BankADirectionVector = direction;

        /// <summary>
        /// Invoke sets a ProfileMap's direction, while Call sets a joiner's bank A direction. The
        /// two are not interchangeable.
        /// </summary>
        internal static void Invoke(ProfileMap map, XYZ direction) => map.FirstDirection = direction;
    }

    internal static class ItemRecordArrayLength
    {
        internal static int GetItemRecordCount(RunPlacement[] runs) => runs.Length;
    }

    internal static class InstanceHolder10510
    {
        internal static AssemblySheetBuilder Invoke(AssemblySheetBuilder.AssemblyDetailSheetBuilder builder) => builder.Generator;
    }

    internal static class InstanceHolder12511
    {
        internal static AssemblySheetBuilder.AssemblyDetailSheetBuilder Invoke(AssemblySheetBuilder builder) => builder.Views;
    }

    internal static class InstanceHolder139
    {
        internal static void Invoke(AssemblySheetBuilder builder, AssemblySheetBuilder.AssemblyDetailSheetBuilder views) => builder.Views = views;
    }

    internal static class InstanceHolder41
    {
        internal static AssemblyDetailViewOrientation Call(AssemblyDetailViewCreator creator) => creator.ViewOrientation;
    }

    internal static class InstanceHolder538
    {
        internal static void Call(AssemblyViewBase view, IReadOnlyCollection<int> ids) => view.NumberTagIgnoreIds = ids;
    }

    internal static class InstanceHolder884
    {
        internal static void Invoke(SectionViewCreator creator, SectionViewCreator.SectionDirection direction) => creator.Direction = direction;
    }

    internal static class InstanceHolder10113
    {
        internal static FamilySymbol Invoke(AssemblySheetBuilder builder) => builder.TitleBlockType;
    }

    internal static class InstanceHolder084
    {
        internal static double Invoke(SleevePlacement placement) => placement.StructureThickness;
    }

    internal static class InstanceHolder326
    {
        internal static SleeveBuilder.DelegateCache Call() => new SleeveBuilder.DelegateCache();
    }

    internal static class IronRelay
    {
        internal static SleevePlacementDefinition Invoke(SleevePlacement placement) => placement.Definition;
    }

    // The size of the part that the number after the product entry's first number ("W x H") is
    // measured against; the first is measured against the full width (StaticHolder1353).
    internal static class InsetReader
    {
        internal static double GetOffset(PartGeometry geometry) => geometry.Height;
    }

    internal static class InstanceHolder046
    {
        internal static Document Call(View3DFactory factory) => factory.Document;
    }

    internal static class InstanceHolder1002
    {
        internal static StringExtensions.CharMapper Invoke() => new StringExtensions.CharMapper();
    }

    internal static class InstanceHolder1205
    {
        internal static bool Run(StringExtensions.CharPredicate predicate, char character) => predicate(character);
    }

    internal static class InstanceHolder1224
    {
        internal static double Invoke(PartGeometry geometry) => geometry.FullWidth;
    }

    internal static class InstanceHolder158
    {
        internal static XYZ Invoke(TransformedBox box) => box.Min;

        internal static XYZ Call(TransformedBox box) => box.Min;
    }

    internal static class InstanceHolder35
    {
        internal static void Invoke(PartGeometry geometry, double value) => geometry.NominalWidth = value;
    }

    internal static class InstanceHolder356
    {
        internal static XYZ Invoke(TransformedBox box) => box.Max;

        internal static XYZ Call(TransformedBox box) => box.Max;
    }

    internal static class InstanceHolder446
    {
        internal static Action<Autodesk.Revit.UI.UIApplication> Invoke(ActionEventHandler handler) => handler.ExecuteAction;
    }

    internal static class InstanceHolder547
    {
        internal static ParameterCopier.DelegateCache Call() => new ParameterCopier.DelegateCache();
    }

    internal static class InstanceHolder852
    {
        internal static Action<ParameterCopier> Call(ParameterCopier copier) => copier.OnCopyComplete;
    }

    internal static class InstanceHolder935
    {
        internal static XYZ Invoke(PartGeometry geometry) => geometry.End1;
    }

    internal static class InstanceHolder986
    {
        internal static void Invoke(PartGeometry geometry, double value) => geometry.InsulationWidth = value;
    }

    internal static class InstanceHolder0676
    {
        internal static void Call(SpoolSheetManager.SpoolSheetTask task, ElementId id) => task.SpoolAssemblyId = id;
    }

    internal static class InstanceHolder0174
    {
        internal static void Execute(List<LateBoundObject> list) => list.Clear();
    }

    internal static class InstanceHolder052
    {
        /// <summary>
        /// The array is a snapshot; pairs added to the list afterwards are not in it.
        /// </summary>
        internal static ConnectorPair[] Apply(List<ConnectorPair> list) => list.ToArray();
    }

    internal static class InstanceHolder0716
    {
        internal static LateBoundObject Execute(List<LateBoundObject> list, Predicate<LateBoundObject> match) => list.Find(match);
    }

    internal static class InstanceHolder1334
    {
        internal static alleBex.Core.Revit.Reporting.TableInfo Invoke() => new alleBex.Core.Revit.Reporting.TableInfo();
    }

    internal static class InstanceHolder142
    {
        internal static int Execute(List<LateBoundObject> list) => list.Count;
    }

    internal static class InstanceHolder359
    {
        internal static Line Invoke(ConnectorPair2 pair) => pair.Line;
    }

    internal static class InstanceHolder679
    {
        internal static string Invoke(alleBex.Core.Revit.Reporting.TableInfo table) => table.Description;
    }

    internal static class InstanceHolder912
    {
        internal static RunLine Get(PlacementContext context) => context.Branch;

        internal static RunLine Apply(PlacementContext context) => context.Branch;
    }

    internal static class IdeasHelpHolder
    {
        internal static string Invoke() => IdeasCommand.HelpLinkUrl;
    }

    internal static class InstanceHolder0092
    {
        internal static string Invoke() => ColorizerCommand.HelpLinkUrl;
    }

    internal static class InstanceHolder012
    {
        internal static HashSet<BuiltInCategory> GetCategories() => RevitExtensions.CenterLineCategories;
    }

    internal static class InstanceHolder0165
    {
        internal static string Invoke() => SketchPlaneSelectionCommand.HelpLinkUrl;
    }

    internal static class InstanceHolder0212
    {
        internal static Element[] Invoke(SheetRecord record) => record.Elements;
    }

    internal static class InstanceHolder0444
    {
        internal static double GetTolerance() => RevitExtensions.HorizontalSlopeTolerance;
    }

    internal static class InstanceHolder049
    {
        internal static string Call() => ResourceSource.ExtensionVersion;

        internal static string Get() => ResourceSource.ExtensionVersion;

        internal static string Invoke() => ResourceSource.ExtensionVersion;
    }

    internal static class InstanceHolder0817
    {
        internal static Autodesk.Revit.UI.UIControlledApplication GetApplication() => ResourceSource.RevitUIControlledApplication;
    }

    internal static class InstanceHolder0919
    {
        internal static Autodesk.Revit.UI.UIApplication Invoke() => ResourceSource.RevitUIApplication;
    }

    internal static class InstanceHolder1056
    {
        internal static ICommandItem Invoke() => new alleBex.Core.Revit.Reporting.Forms.TablesConfigurationDialog();
    }

    internal static class InstanceHolder11811
    {
        internal static string Get() => AllebexRibbonCommand.HelpLinkUrl;
    }

    internal static class InstanceHolder12212
    {
        internal static string Invoke() => HelpCommand2.HelpUrl;
    }

    internal static class InstanceHolder12313
    {
        internal static AssemblyInstance[] Invoke(SheetRecord record) => record.Spools;
    }

    internal static class InstanceHolder176
    {
        internal static string Invoke() => IdeasCommand.IdeasPageUrl;
    }

    internal static class InstanceHolder378
    {
        /// <summary>
        /// This is a static assignment: it replaces EventDispatcher2.GlobalEvent for every reader,
        /// not only for the caller.
        /// </summary>
        internal static void Invoke(PaneRegistrar registrar) => EventDispatcher2.GlobalEvent = registrar;
    }

    internal static class InstanceHolder398
    {
        internal static bool Get() => SleeveBuilder.ShowPlaceAlignmentLockOption;
    }

    internal static class InstanceHolder563
    {
        internal static string Call() => SpoolSheetsCommand.HelpLinkUrl;
    }

    internal static class InstanceHolder626
    {
        internal static string Invoke() => AboutCommand.HelpLinkUrl;
    }

    internal static class InstanceHolder653
    {
        internal static FamilyEntry[] Invoke() => alleBex.Core.Revit.FamilyBrowser.FamilyBrowserControl.ContentItems;
    }

    internal static class InstanceHolder686
    {
        internal static string Invoke() => AssignLocationCommand.HelpLinkUrl;
    }

    internal static class InstanceHolder934
    {
        internal static char[] Invoke() => StringExtensions.Alphabet2;
    }

    internal static class IMenuProvider
    {
        /// <summary>
        /// This is a static assignment: it replaces the settings that every reader of
        /// ApplicationBase.UserSettingsDataCore sees from then on.
        /// </summary>
        internal static void Call(alleBex.Core.Revit.GlobalUserSettingsDataBase settings) => alleBex.Core.Revit.Framework.ApplicationBase.UserSettingsDataCore = settings;
    }

    internal static class ImageCropper
    {
        internal static string Invoke(alleBex.Core.Revit.Spooling.SpoolPackage package) => package.TitleBlockType;
    }

    internal static class InstanceHolder0063
    {
        internal static string Invoke(alleBex.Core.Revit.LorbenixApi.Responses.Location location) => location.FullLocationId;
    }

    internal static class InstanceHolder018
    {
        internal static double Invoke(alleBex.Core.Revit.LocationArea.LocationConfigurationData configuration) => configuration.LocationInceptionFillRatio;
    }

    internal static class InstanceHolder0521
    {
        /// <summary>
        /// The null-conditional gives null when task itself is null, instead of throwing.
        /// </summary>
        internal static Document Call(DocumentTaskBase task) => task?.TaskDocument;
    }

    internal static class InstanceHolder0624
    {
        /// <summary>
        /// Returns null both when task is null and when its TaskName is null.
        /// </summary>
        internal static string Call(DocumentTaskBase task) => task?.TaskName;
    }

    internal static class InstanceHolder0634
    {
        internal static void Invoke(GridState state, string name) => state.Name = name;
    }

    internal static class InstanceHolder0935
    {
        internal static string Apply(alleBex.Core.Revit.LocationArea.LocationConfigurationData configuration) => configuration.LocationParameterValueToAppend;
    }

    internal static class InstanceHolder1144
    {
        internal static bool Execute(alleBex.Core.Revit.GlobalUserSettingsDataBase settings) => settings.IsValidatedLicenese_AutomatedAccess;
    }

    internal static class InstanceHolder1277
    {
        internal static alleBex.Core.Revit.ProductInfo.NotificationInfo Execute(alleBex.Core.Revit.GlobalUserSettingsDataBase settings) => settings.NotificationSettings;
    }

    internal static class InstanceHolder1287
    {
        internal static ManualSleevesDialog Invoke(Document document, SleevesConfigurationData configuration, SleevesSettings settings, Dictionary<string, string[]> familySymbols, SleevePlacementDefinition[] definitions) => new ManualSleevesDialog(document, configuration, settings, familySymbols, definitions);
    }

    internal static class InstanceHolder12910
    {
        internal static Element Invoke(InsulationSegment segment) => segment.Element;

        internal static Element Call(InsulationSegment segment) => segment.Element;

        internal static Element Get(InsulationSegment segment) => segment.Element;
    }

    internal static class InstanceHolder1328
    {
        internal static string Call(alleBex.Core.Revit.LorbenixApi.Responses.Project project) => project.Name;
    }

    internal static class InstanceHolder40
    {
        internal static void Execute(alleBex.Core.Revit.GlobalUserSettingsDataBase settings, bool value) => settings.IsValidatedLicenese_AutomatedAccess = value;
    }

    internal static class InstanceHolder494
    {
        internal static alleBex.Core.Revit.MultiRun.MultiRunActionModes Apply(alleBex.Core.Revit.HangerPlacement.HangerPlacementConfigurationData configuration) => configuration.PlacementMode;
    }

    internal static class InstanceHolder573
    {
        internal static SuppressedDialogsRememberedData Invoke(alleBex.Core.Revit.GlobalUserSettingsDataBase settings) => settings.SuppressedDialogsRememberedData;
    }

    internal static class InstanceHolder603
    {
        internal static List<alleBex.Core.Revit.LorbenixApi.Responses.Notification> Invoke(alleBex.Core.Revit.LorbenixApi.Responses.Notifications page) => page.data;
    }

    internal static class IvyIndex
    {
        internal static void Invoke(alleBex.Core.Revit.LorbenixApi.Responses.Location location, string identifier) => location.locationIdentifier = identifier;
    }

    internal static class InstanceHolder0234
    {
        internal static Queue<QueuedEvent> Invoke() => new Queue<QueuedEvent>();
    }

    internal static class InstanceHolder040
    {
        /// <summary>
        /// The array is a snapshot of the list at the time of the call.
        /// </summary>
        internal static LineElements[] Invoke(List<LineElements> list) => list.ToArray();
    }

    internal static class InstanceHolder0912
    {
        internal static string Call(QueuedEvent queued) => queued.Name;

        internal static string Invoke(QueuedEvent queued) => queued.Name;
    }

    internal static class InstanceHolder11513
    {
        internal static void Call(Queue<QueuedEvent> queue, QueuedEvent item) => queue.Enqueue(item);
    }

    internal static class InstanceHolder1192
    {
        internal static Stream Invoke() => alleBex.Core.Revit.Framework.ApplicationBase.ProductIcon;
    }

    internal static class InstanceHolder67
    {
        internal static bool Get(alleBex.Core.Revit.HangerPlacement.HangerFamiliesConfigurationProfileBase profile) => profile.UseBeamClampForBeamOffset;
    }
}
