// Proxies: each class calls the one real member that its call sites imply, its receiver first.
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class NameMatcher
    {
        /// <summary>
        /// Ordinal and case-sensitive. Two nulls are equal, but null and an empty string are not.
        /// All four methods behave the same.
        /// </summary>
        internal static bool Invoke(string first, string second) => first == second;

        internal static bool Call(string first, string second) => first == second;

        internal static bool Get(string first, string second) => first == second;

        internal static bool ec8891c8d34aaa140386e906e3845576110(string first, string second) => first == second;
    }

    internal static class NaveButtress
    {
        internal static DevExpress.XtraGrid.Views.Grid.GridOptionsView Invoke(DevExpress.XtraGrid.Views.Grid.GridView view) => view.OptionsView;

        internal static DevExpress.XtraGrid.Views.Grid.GridOptionsView Apply(DevExpress.XtraGrid.Views.Grid.GridView view) => view.OptionsView;
    }

    internal static class NavigatorButtonEnabler
    {
        internal static void Invoke(DevExpress.XtraEditors.NavigatorButton button, bool enabled) => button.Enabled = enabled;
    }

    internal static class NimbusTunnel
    {
        internal static void Invoke(DevExpress.XtraGrid.Views.Grid.GridOptionsSelection options, DevExpress.Utils.DefaultBoolean value) => options.ShowCheckBoxSelectorInColumnHeader = value;
    }

    internal static class NodeCheckSetter
    {
        internal static void Invoke(DevExpress.XtraTreeList.Nodes.TreeListNode node, bool check) => node.Checked = check;
    }

    internal static class NodeListFactory
    {
        internal static List<INode> Call() => new List<INode>();
    }

    internal static class NoneElementIdProvider
    {
        /// <summary>
        /// The id that matches no element, used where no element applies. Both methods return it.
        /// </summary>
        internal static ElementId Invoke() => ElementId.InvalidElementId;

        internal static ElementId Get() => ElementId.InvalidElementId;
    }

    internal static class NotchCutter
    {
        /// <summary>
        /// Uses the current culture, so the result can differ by locale, as with the Turkish dotted
        /// i.
        /// </summary>
        internal static string Invoke(string text) => text.ToUpper();

        internal static string Apply(string text) => text.ToUpper();
    }

    internal static class NotificationArrayLength
    {
        internal static int GetLength(Array array) => array.Length;
    }

    internal static class NotificationCenter
    {
        internal static string Get() => alleBex.Properties.Resources.NotificationCenter;
    }

    internal static class NotificationFlagWriter
    {
        internal static void Execute(alleBex.Core.Revit.ProductInfo.NotificationInfo info, bool value) => info.DisplayPopup = value;
    }



    internal static class NudgeStep
    {
        internal static bool Invoke(FabricationPart part) => part.IsAHanger();
    }

    internal static class NullElements
    {
        /// <summary>
        /// Always null.
        /// </summary>
        internal static Element Value => null;
    }

    internal static class NullEnumerators
    {
        internal static IEnumerator<(Autodesk.Revit.DB.Connector, double)> Value => null;
    }

    internal static class NullValues
    {
        internal static Func<Autodesk.Revit.DB.Connector, bool> Value => null;
    }

    internal static class NullableAccessor
    {
        /// <summary>
        /// Only reports whether a value is present; it never throws.
        /// </summary>
        internal static bool Invoke<T>(ref T? value) where T : struct => value.HasValue;
    }

    internal static class NullableBoolReader
    {
        /// <summary>
        /// A missing value reads as false. Both methods behave the same.
        /// </summary>
        internal static bool GetValueOrDefault(ref bool? value) => value.GetValueOrDefault();
        internal static bool Invoke(ref bool? value) => value.GetValueOrDefault();
    }

    internal static class NullableBoolResetter
    {
        /// <summary>
        /// Clears the value; a later Value read throws.
        /// </summary>
        internal static void ResetNullableBool(ref bool? value) => value = null;
    }

    internal static class NullableCheckHolder
    {
        internal static bool Invoke<T>(ref T? value) where T : struct => value.HasValue;
    }

    internal static class NullableDoubleResetter
    {
        internal static void ResetToDefault(ref double? value) => value = null;
    }

    internal static class NullableIntConverter
    {
        /// <summary>
        /// A boxed value type comes back as a fresh copy, so changing the result leaves the
        /// argument unchanged. References pass through as they are.
        /// </summary>
        internal static object Convert(object value) => System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(value);
    }

    internal static class NullableIntReset
    {
        internal static void ResetValue(ref int? value) => value = null;
    }

    internal static class NullableSecondaryStructResetter
    {
        internal static void ResetNullableSecondaryStruct(ref ParameterSpec? value) => value = null;
    }

    internal static class NullableStorageReader
    {
        /// <summary>
        /// Throws InvalidOperationException when no value is set, so check HasValue first.
        /// </summary>
        internal static T Call<T>(ref T? value) where T : struct => value.Value;
    }

    internal static class NullableStorageTypeResetter
    {
        internal static void ResetNullableStorageType(ref StorageType? value) => value = null;
    }

    internal static class NullableTupleReader
    {
        /// <summary>
        /// Throws InvalidOperationException when no value is set.
        /// </summary>
        internal static T Invoke<T>(ref T? value) where T : struct => value.Value;
    }

    internal static class NullableValueResetter
    {
        internal static void ResetNullableValue(ref UnitSettings? value) => value = null;
    }

    internal static class NotificationStateReader
    {
        internal static bool Invoke(alleBex.Core.Revit.LorbenixApi.Responses.Notification notification) => notification.IsHighPriority;
    }

    internal static class NotifyHub
    {
        internal static string Call(alleBex.Core.Revit.LorbenixApi.Responses.MaterialsBatchStart start) => start.externalSourceImportId;
    }
}
