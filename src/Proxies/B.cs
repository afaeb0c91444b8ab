using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using View = Autodesk.Revit.DB.View;

namespace alleBex
{
    internal static class BadgeVault
    {
        internal static string Invoke(string path) => System.IO.File.ReadAllText(path);
    }

    internal static class BandedViewCommand
    {
        internal static void Invoke(DevExpress.XtraGrid.Views.BandedGrid.BandedGridView view) => view.ShowCustomization();
    }





    internal static class BarItemBinder
    {
        internal static void Invoke(DevExpress.XtraBars.BarItem item, string caption) => item.Caption = caption;
    }

    internal static class BarItemClickBinder
    {
        internal static void Invoke(DevExpress.XtraBars.BarItem item, DevExpress.XtraBars.ItemClickEventHandler handler) => item.ItemClick += handler;
    }

    internal static class BarItemHelper
    {
        internal static string Invoke(DevExpress.XtraBars.BarItem item) => item.Caption;
    }

    internal static class BaseNameSetter
    {
        internal static void Invoke(ElementContext context, string name) => context.Name = name;
    }

    internal static class BasilArchive
    {
        internal static ParameterSpec GetValue() => ParameterSpec.HVACAirflow;
    }

    internal static class BasilHub
    {
        internal static TKey Call<TKey, TValue>(ref KeyValuePair<TKey, TValue> pair) => pair.Key;
    }


    internal static class BayHolder
    {
        internal static void Call<T>(List<T> list, IEnumerable<T> collection) => list.AddRange(collection);
    }

    internal static class BeaconHolder
    {
        internal static void Apply(BoundingBoxXYZ box, XYZ min) => box.Min = min;
        internal static void Call(BoundingBoxXYZ box, XYZ min) => box.Min = min;
        internal static void Invoke(BoundingBoxXYZ box, XYZ min) => box.Min = min;
    }


    internal static class BehaviorOptionSetter
    {
        internal static void Invoke(DevExpress.XtraGrid.Views.Grid.GridOptionsBehavior options, DevExpress.Utils.DefaultBoolean value) => options.AllowFixedGroups = value;
    }

    internal static class BindingCast
    {
        internal static Autodesk.Revit.DB.Binding Cast(object value) => (Autodesk.Revit.DB.Binding)value;
    }

    internal static class BindingHandleCaster
    {
        internal static NodeBase CastToBindingHandle(object value) => (NodeBase)value;
    }

    internal static class BitmapCodec
    {
        internal static OverrideGraphicSettings Call(View view, ElementId elementId) => view.GetElementOverrides(elementId);
    }

    internal static class BitmapFrameHolder
    {
        internal static System.Windows.Media.Imaging.BitmapFrame Frame => null;
    }

    internal static class BluffHolder
    {
        internal static System.Text.StringBuilder Invoke(System.Text.StringBuilder builder, string value) => builder.Append(value);
        internal static System.Text.StringBuilder Run(System.Text.StringBuilder builder, string value) => builder.Append(value);
    }

    internal static class BoolArrayFactory
    {
        internal static bool[] CreateArray(int length) => new bool[length];
    }

    internal static class BoolArrayHolder
    {
        internal static bool[] Flags => null;
    }

    internal static class BoolConverter
    {
        internal static object Convert(object value) => System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(value);
    }

    internal static class BoolTypeHandle
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(bool).TypeHandle;
    }

    internal static class BorderStyle
    {
        internal static int Apply(HashSet<string> set) => set.Count;
    }

    internal static class BottomNameHolder
    {
        internal static string Invoke() => alleBex.Properties.Resources.BottomNameHolder;
    }


    internal static class BoxMaxSetter
    {
        internal static void Apply(BoundingBoxXYZ box, XYZ max) => box.Max = max;
        internal static void Call(BoundingBoxXYZ box, XYZ max) => box.Max = max;
        internal static void Invoke(BoundingBoxXYZ box, XYZ max) => box.Max = max;
    }

    internal static class BramblePylon
    {
        internal static bool Invoke<T>(HashSet<T> set, T item) => set.Contains(item);
    }

    internal static class BrickBond
    {
        internal static T Invoke<T>(IEnumerator<T> enumerator) => enumerator.Current;
    }

    internal static class BriskAnchor
    {
        internal static XYZ Invoke(View view) => view.UpDirection;
    }

    internal static class BriskConduit
    {
        internal static Lazy<string> Apply(Func<string> valueFactory) => new Lazy<string>(valueFactory);
    }

    internal static class BriskCradle
    {
        internal static System.Xml.Linq.XAttribute Call(System.Xml.Linq.XName name, object value) => new System.Xml.Linq.XAttribute(name, value);
    }

    internal static class BriskLantern
    {
        internal static int Invoke(string text) => int.Parse(text);
    }

    internal static class BriskSpindle
    {
        internal static T Call<T>(Func<T> function) => function();
    }

    internal static class BuilderAppender
    {
        internal static System.Text.StringBuilder Invoke(System.Text.StringBuilder builder, string oldValue, string newValue) => builder.Replace(oldValue, newValue);
    }

    internal static class ButtonAccessor
    {
        internal static DevExpress.XtraBars.BarItemImageOptions Invoke(DevExpress.XtraBars.BarItem item) => item.ImageOptions;
    }

    internal static class ButtonCaption
    {
        internal static string Get() => alleBex.Properties.Resources.ButtonCaption;
    }


    internal static class ButtonTextHolder
    {
        internal static string Get() => alleBex.Properties.Resources.ButtonTextHolder;
        internal static string Invoke() => alleBex.Properties.Resources.ButtonTextHolder;
    }

    internal static class ByteArrayFactory
    {
        internal static byte[] CreateByteArray(int length) => new byte[length];
    }

    internal static class ByteArrayHolder
    {
        internal static byte[] DefaultByteArray => null;
    }

    internal static class ByteArrayLength
    {
        internal static int GetLength<T>(T[] array) => array.Length;
    }

    internal static class ByteFormatter
    {
        internal static string Invoke(ref byte value, string format) => value.ToString(format);
    }

    internal static class BytesToStringProxy
    {
        internal static string Run(System.Text.Encoding encoding, byte[] bytes) => encoding.GetString(bytes);
    }

    internal static class ButtonEditRepositoryHolder
    {
        internal static DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit ButtonEdit => null;
    }

    internal static class BankAReader
    {
        internal static ScheduleItem[] Call(FabricationJoiner joiner) => joiner.BankA;
    }

    internal static class BankAccessor
    {
        internal static Flag Invoke(ScheduleItem item) => item.Bank;
    }

    internal static class BankBReader
    {
        internal static ScheduleItem[] Call(FabricationJoiner joiner) => joiner.BankB;
    }

    internal static class BankFlagReader
    {
        internal static Flag Invoke(ScheduleItem item) => item.Bank;
    }

    internal static class BoundingBoxReader
    {
        internal static ScheduleItem[] Call(FabricationJoiner joiner) => joiner.AllElements;
    }

    internal static class ButtonEditBinder
    {
        internal static void Invoke(SelectionFilterEditRepositoryItem item, string dialogTitle) => item.DialogTitle = dialogTitle;
    }

    internal static class BasilVault
    {
        internal static ScheduleFilterType Apply(global::alleBex.Core.Revit.LocationArea.LocationConfigurationData configuration) => configuration.ScheduleFilterCondition;
    }

    internal static class BeamOffsetConverter
    {
        internal static double Get(global::alleBex.Core.Revit.HangerPlacement.HangerFamiliesConfigurationProfileBase profile) => profile.BeamOffsetDistance;
        internal static double Invoke(global::alleBex.Core.Revit.HangerPlacement.HangerFamiliesConfigurationProfileBase profile) => profile.BeamOffsetDistance;
    }
}
