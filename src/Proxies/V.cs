// Proxy classes: each wraps one real member, its receiver first.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.VisualBasic.CompilerServices;
using alleBex.Core.Revit.RunAlignment;
using alleBex.Core.Revit.Settings;
using View = Autodesk.Revit.DB.View;
using alleBex.Core.Revit.Spooling.Forms;

namespace alleBex
{
    internal static class ValidationRule3
    {
        /// <summary>
        /// Result blocks the calling thread until the task finishes, and a faulted or cancelled
        /// task throws an AggregateException here rather than its inner exception.
        /// </summary>
        internal static HttpResponseMessage Invoke(Task<HttpResponseMessage> task) => task.Result;
    }

    internal static class ValidationRule4
    {
        internal static ParameterSpec GetValue() => ParameterSpec.PipingVelocity;
    }

    internal static class ValueComparison
    {
        /// <summary>
        /// This is true when both are null and false when only one is. Otherwise
        /// first.Equals(second) decides, so boxed numbers compare by value.
        /// </summary>
        internal static bool AreEqual(object first, object second) => object.Equals(first, second);
    }


    internal static class ValueEqualityHelper
    {
        internal static bool AreEqual(ParameterSpec left, ParameterSpec right) => left == right;
    }

    internal static class ValueHolder
    {
        internal static int Invoke(ElementId id) => id.IntegerValue;
    }

    internal static class ValueHolder012
    {
        /// <summary>
        /// Activate changes the document, so it needs an open transaction. A symbol must be active
        /// before instances of it are placed.
        /// </summary>
        internal static void Call(FamilySymbol symbol) => symbol.Activate();
    }

    internal static class ValueHolder018
    {
        internal static InvalidOperationException Call() => new InvalidOperationException();
        internal static InvalidOperationException Invoke() => new InvalidOperationException();
    }

    internal static class ValueHolder019
    {
        internal static ParameterSpec GetValue() => ParameterSpec.ElectricalResistivity;
    }

    internal static class ValueHolder021
    {
        internal static GridOptionsSelection Invoke(GridView view) => view.OptionsSelection;
    }

    internal static class ValueHolder030
    {
        internal static ParameterSpec GetValue() => ParameterSpec.WireSize;
    }


    internal static class ValueHolder044
    {
        /// <summary>
        /// Each call opens a fresh enumerator, and the caller must dispose it.
        /// </summary>
        internal static IEnumerator<T> Invoke<T>(IEnumerable<T> enumerable) => enumerable.GetEnumerator();
    }

    internal static class ValueHolder055
    {
        internal static void Invoke(RepositoryItemLookUpEdit properties, string member) => properties.DisplayMember = member;
    }


    internal static class ValueHolder068
    {
        /// <summary>
        /// The indexer adds a missing key and overwrites an existing one, so a duplicate key never
        /// throws as Add would. A null key throws ArgumentNullException.
        /// </summary>
        internal static void Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key, TValue value) => dictionary[key] = value;
    }

    internal static class ValueHolder069
    {
        internal static List<(string, string)> Invoke() => new List<(string, string)>();
    }

    internal static class ValueHolder070
    {
        internal static ScheduleDefinition Invoke(ViewSchedule schedule) => schedule.Definition;
    }

    internal static class ValueHolder079
    {
        /// <summary>
        /// All four return the same value, which is null when no document is open in the session.
        /// </summary>
        internal static UIDocument Apply(UIApplication application) => application.ActiveUIDocument;
        internal static UIDocument Call(UIApplication application) => application.ActiveUIDocument;
        internal static UIDocument Get(UIApplication application) => application.ActiveUIDocument;
        internal static UIDocument Invoke(UIApplication application) => application.ActiveUIDocument;
    }

    internal static class ValueHolder102
    {
        internal static string Call() => global::alleBex.Properties.Resources.ValueHolder102;
    }

    internal static class ValueHolder103
    {
        /// <summary>
        /// The index may run from 0 to Count, where Count appends, and anything outside throws
        /// ArgumentOutOfRangeException. Inserting at 0 into [a, b] gives [item, a, b].
        /// </summary>
        internal static void Invoke<T>(List<T> list, int index, T item) => list.Insert(index, item);
    }

    internal static class ValueHolder104
    {
        internal static Dictionary<TKey, TValue>.ValueCollection Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary) => dictionary.Values;
    }

    internal static class ValueHolder110
    {
        /// <summary>
        /// The value is only read. A null or empty format gives the general "G" pattern, an unknown
        /// one throws FormatException, and the current culture applies.
        /// </summary>
        internal static string Invoke(ref DateTime value, string format) => value.ToString(format);
    }


    internal static class ValueHolder118
    {
        /// <summary>
        /// This works only on const fields and throws InvalidOperationException on any other field.
        /// An enum constant comes back as its underlying integer, not as the enum.
        /// </summary>
        internal static object Call(FieldInfo field) => field.GetRawConstantValue();
    }

    internal static class ValueHolder119
    {
        internal static void Invoke(Exception ex) => ProjectData.SetProjectError(ex);
    }

    internal static class ValueHolder124
    {
        internal static T Invoke<T>(ref T? value) where T : struct => value.Value;
    }

    internal static class ValueHolder132
    {
        /// <summary>
        /// The value to assign travels as the last element of arguments, with any earlier elements
        /// being indexes. An unknown member throws MissingMemberException.
        /// </summary>
        internal static void ec8891c8d34aaa140386e906e3845576110(object instance, Type type, string memberName, object[] arguments, string[] argumentNames, Type[] typeArguments) => NewLateBinding.LateSet(instance, type, memberName, arguments, argumentNames, typeArguments);
    }


    internal static class ValueTupleArrayLength
    {
        internal static int GetValueTupleCount<T>(T[] array) => array.Length;
    }

    internal static class ValueWriter
    {
        internal static void Invoke<T>(ICollection<T> collection, T item) => collection.Add(item);
    }

    internal static class VectorAdder
    {
        /// <summary>
        /// XYZ is immutable, so both operands stay as they were and the sum is a new point: (1,2,3)
        /// plus (4,0,-1) gives (5,2,2).
        /// </summary>
        internal static XYZ Invoke(XYZ point, XYZ other) => point.Add(other);
    }

    internal static class VectorScaler
    {
        internal static XYZ Invoke(XYZ vector, double value) => vector.Multiply(value);
    }

    internal static class View3DHolder
    {
        /// <summary>
        /// This is always null, and callers must treat the view as absent.
        /// </summary>
        internal static View3D View3D => null;
    }

    internal static class ViewAxisReader
    {
        internal static XYZ Invoke(View view) => view.RightDirection;
    }

    internal static class ViewFamilyTypeCaster
    {
        internal static ViewFamilyType CastToViewFamilyType(Element element) => (ViewFamilyType)element;
    }

    internal static class ViewFamilyTypeHandle
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(ViewFamilyType).TypeHandle;
    }

    internal static class ViewFilterCopier
    {
        internal static bool Invoke(AlignmentAndSpacingPreferences preferences) => preferences.RunHorizontalSpacing;
    }

    internal static class ViewHolder
    {
        internal static View CurrentView => null;
    }

    internal static class ViewLegendWriter
    {
        internal static bool Call<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key) => dictionary.ContainsKey(key);
    }

    internal static class ViewNavigator
    {
        internal static object Invoke(Func<object> factory) => factory();
    }

    internal static class ViewRangeAdjuster
    {
        internal static string GetMessage() => global::alleBex.Properties.Resources.ViewRangeAdjuster;
    }

    // The single-category schedule of an assembly that ScheduleViewBuilder makes: every
    // CreateSchedule caller passes the assembly's id first. The schedule takes the builder's name.
    internal static class ViewScheduleFactory
    {
        internal static ViewSchedule Create(Document document, ElementId assemblyId, ElementId categoryId, string name, bool assignTemplate)
        {
            // Passing InvalidElementId applies no view template.
            ViewSchedule schedule = AssemblyViewUtils.CreateSingleCategorySchedule(document, assemblyId, categoryId, ElementId.InvalidElementId, assignTemplate);
            // Revit rejects a name already used by another view, so the name must be unique within
            // the document.
            schedule.Name = name;
            return schedule;
        }
    }

    internal static class ViewSheetHolder
    {
        internal static ViewSheet DefaultViewSheet => null;
    }

    internal static class ViewSheetSequenceHolder
    {
        internal static IEnumerable<ViewSheet> Sheets => null;
    }

    internal static class ViewSheetSetTypeHandle
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(ViewSheetSet).TypeHandle;
    }

    // Group rows stay fixed while scrolling where the view offers grouping (ColumnGridBinder.Contexts.cs
    // ApplyGridSettings); AllowAddRows stays the form's own, which ApplyNewItemRowPosition reads.
    internal static class ViewTypeFinder
    {
        internal static bool Invoke(GridOptionsView options) => options.ShowGroupPanel;
    }

    internal static class ViewTypeProvider
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(ViewSheet).TypeHandle;
    }

    internal static partial class ValueHolder034
    {
        /// <summary>
        /// The Invoke overloads in this partial class differ only by receiver type, and the
        /// compile-time type of the argument picks one.
        /// </summary>
        internal static global::alleBex.Core.Revit.Spooling.SpoolPackage Invoke(PackageWorker worker) => worker.Package;
    }

    internal static class ValueHolder111
    {
        internal static SelectionConfigurationDataBase Apply(SelectionConfiguration configuration, Document document) => configuration.ForDocument(document);
        internal static SelectionConfigurationDataBase Call(SelectionConfiguration configuration, Document document) => configuration.ForDocument(document);
        internal static SelectionConfigurationDataBase Invoke(SelectionConfiguration configuration, Document document) => configuration.ForDocument(document);
    }

    internal static class ValueHolder117
    {
        internal static Dictionary<LineElements, RunPlacement> Apply(ConnectivityAnalyzer analyzer) => analyzer.PlacementDataByRun;
        internal static Dictionary<LineElements, RunPlacement> Call(ConnectivityAnalyzer analyzer) => analyzer.PlacementDataByRun;
    }

    internal static class ValueEqualityChecker
    {
        internal static bool AreEqual(RunPlacement left, RunPlacement right) => left != right;
    }

    internal static class ValueHolder135
    {
        internal static ScheduleBuilder[] Invoke(AssemblySheetBuilder.AssemblyDetailSheetBuilder builder) => builder.ScheduleViews;
    }

    internal static class VistaHolder
    {
        internal static string Invoke() => PowerShellScriptCommand.HelpLinkUrl;
    }

    internal static partial class ValueHolder034
    {
        internal static global::alleBex.Core.Revit.Spooling.SpoolPackage Invoke(SheetSpooler spooler) => spooler.Package;
    }

    internal static class ValueHolder061
    {
        internal static string Invoke(StringExtensions.AesCipher cipher) => cipher.Vector;
    }

    internal static class ViewportSerializer
    {
        internal static string Invoke(global::alleBex.Core.Revit.Utilities.PropertiesPanelProfileData profile) => profile.DisplayTextOnPanel1;
    }
}
