using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using View = Autodesk.Revit.DB.View;

namespace alleBex
{
    internal static class DahliaBoard
    {
        internal static ParameterSpec GetValue() => ParameterSpec.ElectricalDemandFactor;
    }



    internal static class DateFormatter
    {
        internal static void Invoke(System.Xml.Linq.XElement element, string value) => element.Value = value;
    }

    internal static class DateRangeParser
    {
        internal static TValue Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key) => dictionary[key];
    }

    internal static class DateTimeTypeHandles
    {
        internal static RuntimeTypeHandle GetDateTimeTypeHandle() => typeof(DateTime).TypeHandle;
    }

    internal static class DecimalTypeHandle
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(decimal).TypeHandle;
    }

    internal static class DecodedLengthReader
    {
        /// <summary>
        /// Parses with NumberStyles.Integer, so "12" gives 12 but "1,000" or "1.5" throws
        /// FormatException. Values outside the Int32 range throw OverflowException. The provider
        /// only sets symbols such as the minus sign.
        /// </summary>
        internal static int Call(string text, IFormatProvider provider) => int.Parse(text, provider);
    }

    internal static class DecryptorFactory
    {
        /// <summary>
        /// Key and IV lengths must suit the algorithm; AES, for example, takes a 16-byte IV. The
        /// returned transform is disposable.
        /// </summary>
        internal static System.Security.Cryptography.ICryptoTransform Run(System.Security.Cryptography.SymmetricAlgorithm algorithm, byte[] rgbKey, byte[] rgbIV) => algorithm.CreateDecryptor(rgbKey, rgbIV);
    }

    internal static class DefaultDirection
    {
        internal static XYZ Call() => XYZ.Zero;
    }

    internal static class DefaultSource
    {
        /// <summary>
        /// A method-group conversion, so each call creates a new delegate over the same static
        /// method.
        /// </summary>
        internal static Func<bool> Invoke() => SpoolSheetsCommand.GetAssignTemplateSetting;
    }

    internal static class DefaultUvHolder
    {
        internal static UV DefaultUv => null;
    }

    internal static class DefinitionBindingHolder
    {
        internal static Autodesk.Revit.DB.Binding Binding => null;
    }

    internal static class DellHolder
    {
        internal static string Invoke(Element element) => element.Name;
    }

    internal static class DependencyResolver
    {
        internal static ParameterSpec GetValue() => ParameterSpec.Image;
    }

    internal static class DesignOptionResolver
    {
        /// <summary>
        /// A live view of the keys that tracks later changes. Enumerating it while the dictionary
        /// changes throws.
        /// </summary>
        internal static Dictionary<TKey, TValue>.KeyCollection Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary) => dictionary.Keys;
    }

    internal static class DialogFactory
    {
        internal static int GetCount(FabricationPart part) => part.GetProductListEntryCount();
        internal static int Invoke(FabricationPart part) => part.GetProductListEntryCount();
    }

    internal static class DialogResultReader
    {
        internal static System.Windows.Forms.DialogResult Invoke(System.Windows.Forms.Form form) => form.DialogResult;
    }

    internal static class DialogTextSetter
    {
        internal static void Invoke(DevExpress.XtraEditors.XtraFolderBrowserDialog dialog, string description) => dialog.Description = description;
    }

    internal static class DiamondShape
    {
        internal static void Call(FabricationPart part, int dataId, string value) => part.SetPartCustomDataText(dataId, value);
    }

    internal static class DictionarySetter
    {
        /// <summary>
        /// Adds or overwrites, so a duplicate key replaces the old value.
        /// </summary>
        internal static void Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key, TValue value) => dictionary[key] = value;
    }

    internal static class DimensionStyleReader
    {
        internal static FilterRule Call(string parameterName) => ParameterFilterRuleFactory.CreateSharedParameterApplicableRule(parameterName);
    }

    internal static class DirectionFactory
    {
        /// <summary>
        /// Returns a new vector and leaves the argument unchanged.
        /// </summary>
        internal static XYZ Invoke(XYZ vector) => vector.Negate();
    }

    internal static class DirectionHolder
    {
        /// <summary>
        /// The arguments run y then x. The result is in radians from -π to π: Atan2(1, 0) is π/2,
        /// Atan2(0, -1) is π, and Atan2(0, 0) is 0.
        /// </summary>
        internal static double Build(double y, double x) => Math.Atan2(y, x);
    }

    internal static class DiscountPolicy
    {
        /// <summary>
        /// Null when the element has no box in that view, and a null view gives the model box.
        /// Apply and Invoke match.
        /// </summary>
        internal static BoundingBoxXYZ Apply(Element element, View view) => element.get_BoundingBox(view);
        internal static BoundingBoxXYZ Invoke(Element element, View view) => element.get_BoundingBox(view);
    }

    internal static class DisplayNameSetter
    {
        internal static void Invoke(ElementContext context, string title) => context.Title = title;
    }

    internal static class DisposableCaster
    {
        internal static IDisposable AsDisposable(object value) => value as IDisposable;
    }

    internal static class DocumentAction
    {
        /// <summary>
        /// Both overloads need an open transaction. Delete also returns the ids of dependent
        /// elements removed with the element.
        /// </summary>
        internal static void Invoke(Document document) => document.Regenerate();
        internal static ICollection<ElementId> Invoke(Document document, ElementId elementId) => document.Delete(elementId);
    }

    internal static class DocumentHolder
    {
        internal static Document Document => null;
    }

    internal static class DocumentRegenerator
    {
        internal static void Invoke(Document document) => document.Regenerate();
        internal static void Regenerate(Document document) => document.Regenerate();
    }

    internal static class DoubleArrayFactory
    {
        /// <summary>
        /// Elements start at 0.0.
        /// </summary>
        internal static double[] CreateDoubleArray(int length) => new double[length];
    }

    internal static class DoubleArrayHolder
    {
        internal static double[] DoubleValues => null;
    }

    internal static class DoubleSetterHolder
    {
        internal static void Call(FabricationPart part, int dataId, double value) => part.SetPartCustomDataReal(dataId, value);
    }

    internal static class DoubleTypeHolder
    {
        /// <summary>
        /// Non-null only for a boxed double. A boxed int 5 gives null, because the as operator does
        /// no numeric conversion.
        /// </summary>
        internal static double? TryCast(object value) => value as double?;
    }

    internal static class DoubleTypeProvider
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(double).TypeHandle;
    }

    internal static class DriftHolder
    {
        internal static string Invoke() => alleBex.Properties.Resources.DriftHolder;
    }


    internal static class DualHolder54
    {
        /// <summary>
        /// Null when the element has no such parameter. The three methods match.
        /// </summary>
        internal static Parameter Apply(Element element, BuiltInParameter parameterId) => element.get_Parameter(parameterId);
        internal static Parameter Call(Element element, BuiltInParameter parameterId) => element.get_Parameter(parameterId);
        internal static Parameter Invoke(Element element, BuiltInParameter parameterId) => element.get_Parameter(parameterId);
    }


    internal static class DualHolder72
    {
        /// <summary>
        /// Null when no element has that id, for example InvalidElementId. The four methods match.
        /// </summary>
        internal static Element Apply(Document document, ElementId id) => document.GetElement(id);
        internal static Element Call(Document document, ElementId id) => document.GetElement(id);
        internal static Element Invoke(Document document, ElementId id) => document.GetElement(id);
        internal static Element Run(Document document, ElementId id) => document.GetElement(id);
    }

    internal static class DualHolder82
    {
        /// <summary>
        /// Finds public properties only. Returns null when none has the name, and an ambiguous name
        /// throws AmbiguousMatchException.
        /// </summary>
        internal static System.Reflection.PropertyInfo Call(Type type, string name) => type.GetProperty(name);
    }

    internal static class DuctCaster
    {
        internal static Autodesk.Revit.DB.Mechanical.Duct AsDuct(Element element) => element as Autodesk.Revit.DB.Mechanical.Duct;
    }

    internal static class DurationConverter
    {
        /// <summary>
        /// Gives fractional milliseconds, so 1.5 seconds gives 1500.0. The ref avoids copying the
        /// struct.
        /// </summary>
        internal static double Invoke(ref TimeSpan timeSpan) => timeSpan.TotalMilliseconds;
    }


    internal static class DuskyFalcon
    {
        internal static View Apply(Autodesk.Revit.UI.UIDocument document) => document.ActiveView;
        internal static View Call(Autodesk.Revit.UI.UIDocument document) => document.ActiveView;
        internal static View Get(Autodesk.Revit.UI.UIDocument document) => document.ActiveView;
        internal static View Invoke(Autodesk.Revit.UI.UIDocument document) => document.ActiveView;
    }

    internal static class DuskyIsle
    {
        internal static void Apply(MultiRunConfiguration configuration, double endDistance) => configuration.EndDistance = endDistance;
    }

    // The entry's type catalog (the .txt beside the family file): a family that has one is not
    // loaded directly, and the user is sent to the library's menu of its category instead.
    internal static class DuskyLantern
    {
        internal static string Call(FamilyEntry entry) => entry.ConfigPath;
    }

    internal static class DocumentTaskCaster
    {
        internal static DocumentTask AsDocumentTask(object value) => value as DocumentTask;
    }

    internal static class DahliaCatalog
    {
        internal static Document Invoke(HangerPlacementBase placement) => placement.Document;
    }

    internal static class DefaultConfigurationProvider
    {
        /// <summary>
        /// A new dialog on each call; as a form, it is the caller's to dispose.
        /// </summary>
        internal static global::alleBex.Core.Revit.Utilities.Forms.PropertiesPanelConfigurationDialog Invoke() => new global::alleBex.Core.Revit.Utilities.Forms.PropertiesPanelConfigurationDialog();
    }

    internal static class DelegateCacheFactory
    {
        internal static global::alleBex.Core.Revit.HangerPlacement.Forms.HangerFamiliesConfigurationBase.PredicateCache Call() => new global::alleBex.Core.Revit.HangerPlacement.Forms.HangerFamiliesConfigurationBase.PredicateCache();
    }

    internal static class DualHolder57
    {
        internal static LineElements[] Get(RunLine line) => line.Runs;
        internal static LineElements[] Invoke(RunLine line) => line.Runs;
    }

    internal static class DahliaVault
    {
        internal static string Invoke() => PropertiesPanelCommand.HelpLinkUrl;
    }

    internal static class DualHolder123
    {
        internal static bool Invoke(global::alleBex.Core.Revit.Utilities.PropertiesPanelProfileData data) => data.IsEnabledOnPanel1;
    }

    internal static class DuskyEmber
    {
        internal static int Invoke(global::alleBex.Core.Revit.Utilities.PropertiesPanelProfileData data) => data.OrderOnPanel1;
    }

    internal static class DataProfileFieldBindingListHolder
    {
        /// <summary>
        /// One list, made once when the type is first used and shared by every caller. Changes
        /// raise ListChanged to any bound controls.
        /// </summary>
        internal static System.ComponentModel.BindingList<global::alleBex.Core.Revit.Integration.DataProfileFieldDefinition> DataProfileFieldBindingList { get; } = new System.ComponentModel.BindingList<global::alleBex.Core.Revit.Integration.DataProfileFieldDefinition>();
    }
}
