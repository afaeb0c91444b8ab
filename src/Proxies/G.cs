using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Core.Revit;
using alleBex.Core.Revit.ParameterSync;
using alleBex.Core.Revit.UI;
using alleBex.Core.Revit.UI.Forms;
using System.Collections;
using System.IO;
using alleBex.Core.Revit.AssignLevel;
using alleBex.Core.Revit.FamilyBrowser;
using alleBex.Core.Revit.FamilyBrowser.Forms;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.HangerPlacement;
using alleBex.Core.Revit.HangerPlacement.Forms;
using alleBex.Core.Revit.Integration;
using alleBex.Core.Revit.Integration.Forms;
using alleBex.Core.Revit.LocationArea;
using alleBex.Core.Revit.LocationArea.Forms;
using alleBex.Core.Revit.LorbenixApi;
using alleBex.Core.Revit.MultiRun;
using alleBex.Core.Revit.ParameterSync.Forms;
using alleBex.Core.Revit.Points;
using alleBex.Core.Revit.Points.Forms;
using alleBex.Core.Revit.ProductInfo;
using alleBex.Core.Revit.ProductInfo.Forms;
using alleBex.Core.Revit.Renumber;
using alleBex.Core.Revit.Renumber.Forms;
using alleBex.Core.Revit.Reporting;
using alleBex.Core.Revit.Reporting.Forms;
using alleBex.Core.Revit.RunAlignment;
using alleBex.Core.Revit.SelectionFilter;
using alleBex.Core.Revit.SelectionFilter.Forms;
using alleBex.Core.Revit.Settings;
using alleBex.Core.Revit.Settings.Forms;
using alleBex.Core.Revit.Sheets;
using alleBex.Core.Revit.Sheets.Forms;
using alleBex.Core.Revit.Shortcuts;
using alleBex.Core.Revit.Sleeves;
using alleBex.Core.Revit.Sleeves.Forms;
using alleBex.Core.Revit.Spooling;
using alleBex.Core.Revit.Spooling.Forms;
using alleBex.Core.Revit.Utilities;
using alleBex.Core.Revit.Utilities.Forms;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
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
using Responses = alleBex.Core.Revit.LorbenixApi.Responses;
using Binding = Autodesk.Revit.DB.Binding;
using View = Autodesk.Revit.DB.View;

namespace alleBex
{
    internal static class GZipStreamFactory
    {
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
        internal static TValue Call<TKey, TValue>(ref KeyValuePair<TKey, TValue> pair) => pair.Value;
    }

    internal static class GladeHolder
    {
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
        internal static DevExpress.XtraGrid.Localization.GridStringId? AsGridStringId(object value) => value as DevExpress.XtraGrid.Localization.GridStringId?;
    }

    internal static class GridViewCastConverter
    {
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
