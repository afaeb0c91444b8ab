// Proxies: each class calls the one real member that its call sites imply, its receiver first.
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    internal static class OakHolder
    {
        /// <summary>
        /// Unit vector from the line's start towards its end. All three methods return it.
        /// </summary>
        internal static XYZ Get(Line line) => line.Direction;

        internal static XYZ Invoke(Line line) => line.Direction;

        internal static XYZ Apply(Line line) => line.Direction;
    }

    internal static class ObjectArrayFactory
    {
        /// <summary>
        /// Entries start null. A negative length throws OverflowException.
        /// </summary>
        internal static object[] CreateArray(int length) => new object[length];
    }

    internal static class ObjectHolder
    {
        /// <summary>
        /// Always null.
        /// </summary>
        internal static object Value => null;
    }

    internal static class ObjectHolder002
    {
        internal static ElementId ec7a59ad40f5a883eaa70a722c8e5266cb0(Element element) => element.Id;
    }

    internal static class ObjectHolder009
    {
        /// <summary>
        /// The logon name of the user the process runs as, without the domain.
        /// </summary>
        internal static string Invoke() => Environment.UserName;
    }


    internal static class ObjectHolder033
    {
        /// <summary>
        /// The geometry is transformed into model coordinates, unlike the symbol geometry.
        /// </summary>
        internal static GeometryElement GetGeometry(GeometryInstance instance) => instance.GetInstanceGeometry();
    }

    internal static class ObjectHolder050
    {
        internal static ParameterSpec GetValue() => ParameterSpec.CrackWidth;
    }

    internal static class ObjectHolder052
    {
        internal static string Call(FamilyEntry entry) => entry.Name;
    }

    internal static class ObjectHolder064
    {
        /// <summary>
        /// The type must not be void, which throws ArgumentException.
        /// </summary>
        internal static System.Linq.Expressions.ParameterExpression Invoke(Type type, string name) => System.Linq.Expressions.Expression.Parameter(type, name);
    }

    internal static class ObjectHolder066
    {
        internal static ParameterSpec GetValue() => ParameterSpec.Url;
    }

    internal static class ObjectHolder071
    {
        internal static ParameterSpec GetValue() => ParameterSpec.HVACSpecificHeat;
    }

    internal static class ObjectHolder072
    {
        internal static bool Invoke(FabricationServiceButton button) => button.IsAHanger;
    }

    internal static class ObjectHolder082
    {
        internal static System.Text.StringBuilder Invoke(string value) => new System.Text.StringBuilder(value);

        /// <summary>
        /// Returns a string with the same content as the input.
        /// </summary>
        internal static string Get(string value) => new System.Text.StringBuilder(value).ToString();
    }



    internal static class ObjectHolder090
    {
        /// <summary>
        /// Empty for an assembly loaded from bytes; otherwise the full path of its file.
        /// </summary>
        internal static string Invoke(System.Reflection.Assembly assembly) => assembly.Location;
    }

    internal static class ObjectHolder095
    {
        /// <summary>
        /// Returns false when the item was absent, and the set is unchanged.
        /// </summary>
        internal static bool Call<T>(HashSet<T> set, T item) => set.Remove(item);
    }


    internal static class ObjectHolder107
    {
        /// <summary>
        /// Null when the control is not placed on a form.
        /// </summary>
        internal static System.Windows.Forms.Form Invoke(System.Windows.Forms.Control control) => control.FindForm();
    }

    internal static class ObjectHolder110
    {
        internal static string Get() => alleBex.Core.Revit.RunAlignment.RunAlignmentResources.SelectEdgeForAlignmentPrompt;
    }

    internal static class ObjectHolder116
    {
        /// <summary>
        /// Undefined before the first MoveNext and after MoveNext has returned false.
        /// </summary>
        internal static T Invoke<T>(IEnumerator<T> enumerator) => enumerator.Current;
    }

    internal static class ObjectHolder117
    {
        /// <summary>
        /// InvalidElementId when the element belongs to no assembly. All three methods return the
        /// same.
        /// </summary>
        internal static ElementId Invoke(Element element) => element.AssemblyInstanceId;

        internal static ElementId Call(Element element) => element.AssemblyInstanceId;

        internal static ElementId Apply(Element element) => element.AssemblyInstanceId;
    }


    internal static class ObjectHolder119
    {
        internal static string Invoke() => alleBex.Properties.Resources.ObjectHolder119;
    }

    internal static class ObjectHolder121
    {
        internal static TValue Invoke<TKey, TValue>(ref KeyValuePair<TKey, TValue> pair) => pair.Value;
    }

    internal static class ObjectHolderD
    {
        internal static ElementRecord StoredValueD => null;
    }

    internal static class ObjectJaggedArrayFactory
    {
        /// <summary>
        /// Only the outer array is created; each row stays null until it is assigned.
        /// </summary>
        internal static object[][] CreateArray(int length) => new object[length][];
    }

    internal static class ObjectJaggedArrayLength
    {
        internal static int GetLength(Array array) => array.Length;
    }

    internal static class ObjectPicker
    {
        /// <summary>
        /// Pressing Esc throws OperationCanceledException. The filter limits what can be picked.
        /// </summary>
        internal static IList<Reference> Invoke(Autodesk.Revit.UI.Selection.Selection selection, Autodesk.Revit.UI.Selection.ObjectType objectType, Autodesk.Revit.UI.Selection.ISelectionFilter filter, string statusPrompt) => selection.PickObjects(objectType, filter, statusPrompt);
    }

    internal static class OffsetReader
    {
        internal static double Invoke(alleBex.Core.Revit.RunAlignment.AlignmentAndSpacingPreferences preferences) => preferences.OffsetValue;
    }

    internal static class OpaqueItemArrayLength
    {
        internal static int GetLength(Array array) => array.Length;
    }



    internal static class OrielBracket
    {
        internal static string Create() => alleBex.Properties.Resources.OrielBracket;

        internal static string Invoke() => alleBex.Properties.Resources.OrielBracket;
    }

    internal static class OsierTrestle
    {
        internal static string Create() => alleBex.Properties.Resources.OsierTrestle;
    }

    internal static class ObjectHolderE
    {
        internal static HolderItemType StoredValueE => null;
    }

    internal static class ObjectHolder088
    {
        internal static OpaqueComparableType Call(ElementCluster cluster) => cluster.InsulatedAreaInformation;
    }

    internal static class ObjectHolder096
    {
        internal static void Call(FabricationJoiner joiner, XYZ direction) => joiner.BankBDirectionVector = direction;

        internal static void Invoke(ProfileMap map, XYZ direction) => map.SecondDirection = direction;
    }

    internal static class OwnerFlagHolder
    {
        internal static bool Run(AssemblySheetBuilder builder) => builder.AssignTemplate;
    }

    internal static class ObjectHolder118
    {
        internal static void Invoke(PartGeometry geometry, double value) => geometry.FullWidth = value;
    }

    internal static class ObjectHolder032
    {
        internal static Autodesk.Revit.UI.ExternalEvent Invoke() => EventDispatcher2.RevitExternalEvent;
    }

    internal static class OpaqueTypeHandleC
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(UserSettingsCommand).TypeHandle;
    }

    internal static class ObjectHolder089
    {
        internal static string Get(SleevePlacementDefinition definition) => definition.RuleName;
    }

    internal static class OpaqueTypeHandleB
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(CommandAvailability).TypeHandle;
    }
}
