using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class GZipStreamFactory
    {
        /// <summary>
        /// This overload closes the wrapped stream when the GZipStream is disposed. The compressed
        /// data is complete only after that dispose, so read a MemoryStream target with ToArray
        /// afterwards, which still works on a closed MemoryStream.
        /// </summary>
        internal static System.IO.Compression.GZipStream Invoke(System.IO.Stream stream, System.IO.Compression.CompressionLevel compressionLevel) => new System.IO.Compression.GZipStream(stream, compressionLevel);
    }

    internal static class GarnetArchive
    {
        internal static string Call() => alleBex.Properties.Resources.GarnetArchive;
    }

    internal static class GarnetBoard
    {
        internal static TResult Invoke<T, TResult>(Func<T, TResult> function, T arg) => function(arg);
    }


    internal static class GarnetStore
    {
        /// <summary>
        /// Throws FormatException when a placeholder index is not below args.Length. For example,
        /// "{1}" with one argument throws.
        /// </summary>
        internal static string Call(string format, object[] args) => string.Format(format, args);
    }

    internal static class GarnetTable
    {
        internal static void Apply(DevExpress.XtraGrid.GridControl control, object dataSource) => control.DataSource = dataSource;
    }

    internal static class GaugeMeter
    {
        internal static void Invoke(ColumnBinding binding, bool marked) => binding.IsMarked = marked;
    }

    internal static class GentleEmber
    {
        internal static string Invoke() => alleBex.Properties.Resources.GentleEmber;
    }


    internal static class GentleIsle
    {
        internal static string Invoke() => alleBex.Properties.Resources.GentleIsle;
    }

    internal static class GeometryCache
    {
        internal static string Invoke(Definition definition) => definition.Name;
    }

    internal static class GestureTracker
    {
        /// <summary>
        /// All eight members do the same thing. A null argument throws NullReferenceException
        /// rather than being skipped.
        /// </summary>
        internal static void Apply(IDisposable disposable) => disposable.Dispose();
        internal static void Call(IDisposable disposable) => disposable.Dispose();
        internal static void Dispose(IDisposable disposable) => disposable.Dispose();
        internal static void ec7a59ad40f5a883eaa70a722c8e5266cb0(IDisposable disposable) => disposable.Dispose();
        internal static void Execute(IDisposable disposable) => disposable.Dispose();
        internal static void Invoke(IDisposable disposable) => disposable.Dispose();
        internal static void Release(IDisposable disposable) => disposable.Dispose();
        internal static void Run(IDisposable disposable) => disposable.Dispose();
    }

    internal static class GinkgoHolder
    {
        /// <summary>
        /// The ref parameter only avoids copying the pair. The pair itself is never changed.
        /// </summary>
        internal static TValue Call<TKey, TValue>(ref KeyValuePair<TKey, TValue> pair) => pair.Value;
    }

    internal static class GladeHolder
    {
        /// <summary>
        /// Names are matched case-sensitively when passed back to GetManifestResourceStream.
        /// </summary>
        internal static string[] Invoke(System.Reflection.Assembly assembly) => assembly.GetManifestResourceNames();
    }

    internal static class GlassPane
    {
        internal static double Apply(double value) => Math.Abs(value);
        internal static double Call(double value) => Math.Abs(value);
        internal static double Invoke(double value) => Math.Abs(value);
    }


    internal static class GorgeHolder
    {
        internal static string Get() => alleBex.Properties.Resources.GorgeHolder;
    }

    internal static class GridColumnArrayFactory
    {
        internal static DevExpress.XtraGrid.Columns.GridColumn[] CreateColumnArray(int length) => new DevExpress.XtraGrid.Columns.GridColumn[length];
    }

    internal static class GridColumnEnumerableHolder
    {
        internal static IEnumerable<DevExpress.XtraGrid.Columns.GridColumn> GridColumns => null;
    }

    internal static class GridColumnHolder
    {
        internal static DevExpress.XtraGrid.Columns.GridColumn Column => null;
    }

    internal static class GridLayout2
    {
        internal static string Invoke(global::alleBex.Core.Revit.Framework.ConfigurationDataBase configuration) => configuration.DefaultConfigurationFileName;
    }



    internal static class GridStringIdCaster
    {
        /// <summary>
        /// Nullable soft cast that gives null when the boxed value is not a GridStringId.
        /// </summary>
        internal static DevExpress.XtraGrid.Localization.GridStringId? AsGridStringId(object value) => value as DevExpress.XtraGrid.Localization.GridStringId?;
    }

    internal static class GridViewCastConverter
    {
        /// <summary>
        /// Hard cast that throws InvalidCastException for any view type other than GridView.
        /// GridViewCaster is the null-returning form.
        /// </summary>
        internal static DevExpress.XtraGrid.Views.Grid.GridView Cast(object view) => (DevExpress.XtraGrid.Views.Grid.GridView)view;
    }

    internal static class GridViewCaster
    {
        internal static DevExpress.XtraGrid.Views.Grid.GridView AsGridView(object view) => view as DevExpress.XtraGrid.Views.Grid.GridView;
    }

    internal static class GarnetRoster
    {
        internal static void Invoke(SpoolSheetManager.PackagePreFabTask task, SheetRecord packageData) => task.PackageData = packageData;
    }

    internal static class GentleHarbor
    {
        internal static FamilySymbol Invoke(SheetCreator creator) => creator.TitleBlockType;
    }

    internal static class GridStateHolder
    {
        internal static GridState State => null;
    }

    internal static class GridStateKeySetter
    {
        internal static void Invoke(GridState state, string name) => state.Name = name;
    }

    internal static class GlobalUserSettingsDataBaseTypeHandle
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(global::alleBex.Core.Revit.GlobalUserSettingsDataBase).TypeHandle;
    }
}
