using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class EagerConduit
    {
        /// <summary>
        /// Set reports success in its result, which callers should check. It needs an open
        /// transaction.
        /// </summary>
        internal static bool Invoke(Parameter parameter, ElementId value) => parameter.Set(value);
    }

    internal static class EagerHarbor
    {
        /// <summary>
        /// A new random GUID on each call.
        /// </summary>
        internal static Guid Invoke() => Guid.NewGuid();
    }

    internal static class EagerLantern
    {
        /// <summary>
        /// Renaming needs an open transaction. The three methods match.
        /// </summary>
        internal static void Apply(Element element, string name) => element.Name = name;
        internal static void Invoke(Element element, string name) => element.Name = name;
        internal static void Run(Element element, string name) => element.Name = name;
    }

    internal static class EdgeCaster
    {
        /// <summary>
        /// Throws InvalidCastException for any other kind of geometry object.
        /// </summary>
        internal static Edge CastToEdge(GeometryObject geometryObject) => (Edge)geometryObject;
    }

    internal static class EditorFactoryBinder
    {
        internal static void Invoke(ColumnBinding binding, Func<object, DevExpress.XtraEditors.Repository.RepositoryItem> editorFactory) => binding.ColumnEdit = editorFactory;
    }

    internal static class ElbowFittingCreator
    {
        /// <summary>
        /// Adds a fitting to the document, so an open transaction is needed.
        /// </summary>
        internal static FamilyInstance Invoke(Autodesk.Revit.Creation.Document document, Connector connector, Connector connector2) => document.NewElbowFitting(connector, connector2);
    }

    internal static class ElementAppender
    {
        /// <summary>
        /// LINQ to XML adds content that already has a parent as a copy, and a string becomes a
        /// text node.
        /// </summary>
        internal static void Invoke(System.Xml.Linq.XElement element, object content) => element.Add(content);
    }

    internal static class ElementArrayConverter
    {
        /// <summary>
        /// Copies the sequence now, so later changes to the source do not show in the array.
        /// </summary>
        internal static T[] Apply<T>(IEnumerable<T> source) => source.ToArray();
    }

    internal static class ElementArrayFactory
    {
        internal static Element[] CreateElementArray(int length) => new Element[length];
    }

    internal static class ElementArrayHolder
    {
        internal static Element[] Elements => null;
    }

    internal static class ElementArrayLengthHelper
    {
        internal static int GetElementsLength(Element[] elements) => elements.Length;
    }

    internal static class ElementCollectorFactory
    {
        internal static FilteredElementCollector Invoke(FilteredElementCollector collector, Type type) => collector.OfClass(type);
        /// <summary>
        /// The same filter as Invoke, narrowing and returning the same collector.
        /// </summary>
        internal static FilteredElementCollector ec8891c8d34aaa140386e906e3845576110(FilteredElementCollector collector, Type type) => collector.OfClass(type);
    }

    internal static class ElementDeleter
    {
        /// <summary>
        /// Returns the ids of every element removed, dependents included. It needs an open
        /// transaction.
        /// </summary>
        internal static ICollection<ElementId> Execute(Document document, ElementId elementId) => document.Delete(elementId);
        internal static ICollection<ElementId> Invoke(Document document, ElementId elementId) => document.Delete(elementId);
    }

    internal static class ElementDisposer
    {
        internal static void Execute(Element element) => element.Dispose();
    }

    internal static class ElementHandle2
    {
        internal static RuntimeTypeHandle GetElementTypeHandle() => typeof(FabricationPart).TypeHandle;
    }

    internal static class ElementHolder
    {
        internal static Element RevitElement => null;
    }

    internal static class ElementIdArrayFactory
    {
        internal static ElementId[] CreateElementIdArray(int length) => new ElementId[length];
    }

    internal static class ElementIdArrayHolder
    {
        internal static ElementId[] ElementIds => null;
    }

    internal static class ElementIdCache
    {
        internal static ElementId Id => null;
    }

    internal static class ElementIdCollectionHolder
    {
        internal static ICollection<ElementId> ElementIds => null;
    }

    internal static class ElementIdConverter
    {
        /// <summary>
        /// InvalidElementId gives -1.
        /// </summary>
        internal static int Invoke(ElementId id) => id.IntegerValue;
    }

    internal static class ElementIdEnumerableHolder
    {
        internal static IEnumerable<ElementId> ElementIds => null;
    }

    internal static class ElementIdFormatter
    {
        /// <summary>
        /// A null value throws NullReferenceException. The five methods match.
        /// </summary>
        internal static string Call(object value) => value.ToString();
        internal static string Format(object value) => value.ToString();
        internal static string Get(object value) => value.ToString();
        internal static string Invoke(object value) => value.ToString();
        internal static string Run(object value) => value.ToString();
    }

    internal static class ElementIdReader
    {
        internal static int GetLength<T>(T[] array) => array.Length;
    }


    internal static class ElementIdValueReader
    {
        internal static int Invoke(ElementId id) => id.IntegerValue;
    }

    internal static class ElementListFactory
    {
        internal static List<Element> Invoke() => new List<Element>();
    }

    internal static class ElementPicker
    {
        internal static T[] Apply<T>(List<T> list) => list.ToArray();
        /// <summary>
        /// Pressing Esc makes PickObject throw OperationCanceledException rather than return null.
        /// </summary>
        internal static Reference Call(Autodesk.Revit.UI.Selection.Selection selection, Autodesk.Revit.UI.Selection.ObjectType objectType, Autodesk.Revit.UI.Selection.ISelectionFilter selectionFilter, string statusPrompt) => selection.PickObject(objectType, selectionFilter, statusPrompt);
    }

    internal static class ElementPredicateArrayFactory
    {
        internal static Predicate<Element>[] CreateElementPredicateArray(int length) => new Predicate<Element>[length];
    }

    internal static class ElementPredicateHolder
    {
        internal static Func<Element, bool> ElementPredicate => null;
    }



    internal static class ElementTypeNameReader
    {
        internal static string Apply(Element element) => element.Name;
        internal static string Call(Element element) => element.Name;
        internal static string Execute(Element element) => element.Name;
        internal static string Get(Element element) => element.Name;
        internal static string Invoke(Element element) => element.Name;
    }

    internal static class EllipseShape
    {
        /// <summary>
        /// For a static property, pass null as obj; for an instance property, a null obj throws.
        /// </summary>
        internal static object Invoke(System.Reflection.PropertyInfo property, object obj) => property.GetValue(obj);
    }

    internal static class ElmRebate
    {
        /// <summary>
        /// False for null. True for numbers and for strings that convert to one.
        /// </summary>
        internal static bool ec8891c8d34aaa140386e906e3845576110(object expression) => Microsoft.VisualBasic.Information.IsNumeric(expression);
    }

    internal static class EmailSender
    {
        internal static string Get() => alleBex.Properties.Resources.EmailSender;
    }

    internal static class EmptyEnumerables
    {
        internal static IEnumerable<(Autodesk.Revit.DB.Connector, double)> Value => null;
    }

    internal static class EmptyHolder05
    {
        internal static DevExpress.XtraEditors.Controls.RadioGroupItem Call(object value, string description) => new DevExpress.XtraEditors.Controls.RadioGroupItem(value, description);
    }

    internal static class EmptyHolder16
    {
        internal static string Invoke() => alleBex.Properties.Resources.EmptyHolder16;
    }

    internal static class EmptyHolder22
    {
        internal static string Call() => alleBex.Properties.Resources.EmptyHolder22;
        internal static string Get() => alleBex.Properties.Resources.EmptyHolder22;
    }

    internal static class EmptyHolder39
    {
        internal static System.Text.StringBuilder Invoke() => new System.Text.StringBuilder();
    }

    internal static class EmptyHolder50
    {
        internal static string GetMessage() => alleBex.Properties.Resources.EmptyHolder50;
    }

    internal static class EmptyHolder57
    {
        internal static ParameterSpec GetValue() => ParameterSpec.StructuralVelocity;
    }

    internal static class EmptyHolder58
    {
        internal static ParameterSpec GetValue() => ParameterSpec.ReinforcementLength;
    }

    internal static class EmptyHolder60
    {
        internal static string Invoke() => alleBex.Properties.Resources.EmptyHolder60;
    }


    internal static class EmptySelectionText
    {
        internal static string Get() => alleBex.Properties.Resources.EmptySelectionText;
    }

    internal static class EncodingConverter
    {
        /// <summary>
        /// The byte count depends on the encoding; in UTF-8, "é" takes two bytes.
        /// </summary>
        internal static byte[] Run(System.Text.Encoding encoding, char[] chars) => encoding.GetBytes(chars);
    }

    internal static class EndsWithProxy
    {
        /// <summary>
        /// With StringComparison.OrdinalIgnoreCase, "A.TXT" ends with ".txt". An empty value always
        /// matches, and a null value throws.
        /// </summary>
        internal static bool Run(string text, string value, StringComparison comparisonType) => text.EndsWith(value, comparisonType);
    }

    internal static class EnergyAnalyzer
    {
        /// <summary>
        /// Value throws InvalidOperationException when there is none. The ref avoids a copy.
        /// </summary>
        internal static T Call<T>(ref T? value) where T : struct => value.Value;
    }

    internal static class EnumerableCaster
    {
        internal static System.Collections.IEnumerable CastToEnumerable(object value) => (System.Collections.IEnumerable)value;
    }

    internal static class EnumeratorAccess
    {
        internal static T Invoke<T>(IEnumerator<T> enumerator) => enumerator.Current;
    }

    internal static class EnumeratorDisposer
    {
        internal static void Apply(IDisposable disposable) => disposable.Dispose();
    }

    internal static class EnumeratorSource
    {
        /// <summary>
        /// The caller must dispose the returned enumerator.
        /// </summary>
        internal static IEnumerator<T> Invoke<T>(IEnumerable<T> source) => source.GetEnumerator();
    }

    internal static class EqualityChecker
    {
        /// <summary>
        /// Handles nulls: two nulls are equal and one null is not. Otherwise first.Equals(second)
        /// decides.
        /// </summary>
        internal static bool AreEqual(object first, object second) => object.Equals(first, second);
    }


    internal static class ErrorReporter4
    {
        internal static void Invoke(DevExpress.XtraGrid.Views.Base.ColumnViewOptionsBehavior options, DevExpress.Utils.EditorShowMode mode) => options.EditorShowMode = mode;
    }

    internal static class ExceptionActionHolder
    {
        internal static Action<Exception> ExceptionHandler => null;
    }

    internal static class ExportCheckHolder
    {
        internal static bool Invoke(global::alleBex.Core.Revit.Spooling.SpoolPackage package) => package.ExportSheets;
    }


    internal static class ExternalEventRaiser
    {
        /// <summary>
        /// Raise only queues the request, so the handler runs later when Revit calls it, not before
        /// this returns. Its result is discarded.
        /// </summary>
        internal static void Call(Autodesk.Revit.UI.ExternalEvent externalEvent) => externalEvent.Raise();
    }

    internal static class ExtraTextSetter
    {
        internal static void Invoke(ElementContext context, string viewTypeName) => context.ViewTypeName = viewTypeName;
    }

    internal static class ec1a6be37e4e3daf7aad4e09fa366388590
    {
        /// <summary>
        /// The box's transform sets where the section looks. Creating the section needs an open
        /// transaction.
        /// </summary>
        internal static ViewSection ec8891c8d34aaa140386e906e3845576110(Document document, ElementId viewFamilyTypeId, BoundingBoxXYZ sectionBox) => ViewSection.CreateSection(document, viewFamilyTypeId, sectionBox);
    }

    internal static class ec4ee854caf7ff62c3b160a0fca17ae2060
    {
        /// <summary>
        /// A boxed value type comes back as a new boxed copy, so changes through it do not reach
        /// the original. References come back unchanged.
        /// </summary>
        internal static object ec1796ae224559fd41f9eb288ee814dfce0(object value) => System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(value);
    }

    internal static class ec795a043b4b372057aa4841aef300090b0
    {
        internal static ConnectorType ec7a59ad40f5a883eaa70a722c8e5266cb0(Autodesk.Revit.DB.Connector connector) => connector.ConnectorType;
    }

    // The element whose id GetElementIdValue returns: a static element, the active view.
    internal static class ec79acfd41f43b6ef9ac8ba11926b6f82f0
    {
        internal static Element ec8891c8d34aaa140386e906e3845576110() => ResourceSource.ActiveView;
    }

    // Called with the sheet's document and id after its placed views are deleted; its result is
    // discarded. RemoveSheetSchedules keeps the sheet, so this only looks the sheet up again.
    internal static class ece639279d71e7731b8a296c7a7534e63b0
    {
        internal static void ec7a59ad40f5a883eaa70a722c8e5266cb0(Document document, ElementId sheetId) => document.GetElement(sheetId);
    }

    internal static class ElementCollectionCaster
    {
        internal static ElementCollection<Element> CastToElementCollection(object value) => (ElementCollection<Element>)value;
    }

    internal static class ElementFilterRuleCaster
    {
        /// <summary>
        /// Null when the value is not a filter rule.
        /// </summary>
        internal static ElementFilterRule AsElementFilterRule(object value) => value as ElementFilterRule;
    }

    internal static class ElementIdValueGetter
    {
        internal static FamilyInstance Apply(LbsLocation location) => location.Instance;
    }

    internal static class ElementSource
    {
        internal static IEnumerable<ElementUpdater> Call(PaneRegistrar source) => source.Updaters;
    }

    internal static class EmptyLateBoundObject
    {
        internal static LateBoundObject Value => null;
    }

    internal static class ErrorMessageReader
    {
        internal static string Invoke(global::alleBex.Core.Revit.LorbenixApi.Responses.Error error) => error.title;
    }

    internal static class ElementQueryFactory
    {
        internal static Element[] Select(Element element, Func<Autodesk.Revit.DB.Connector, bool> connectorFilter) => RevitExtensions.GetConnectedElements(element, connectorFilter);
    }

    internal static class ExportSettingsHolder
    {
        /// <summary>
        /// Always null.
        /// </summary>
        internal static global::alleBex.Core.Revit.Spooling.SpoolingRememberedData Settings => null;
    }
}
