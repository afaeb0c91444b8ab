// Proxies: each class calls the one real member that its call sites imply, its receiver first.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Core.Revit;
using alleBex.Core.Revit.AssignLevel;
using alleBex.Core.Revit.FamilyBrowser;
using alleBex.Core.Revit.FamilyBrowser.Forms;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.HangerPlacement;
using alleBex.Core.Revit.Integration;
using alleBex.Core.Revit.Integration.Forms;
using alleBex.Core.Revit.LocationArea;
using alleBex.Core.Revit.LocationArea.Forms;
using alleBex.Core.Revit.MultiRun;
using alleBex.Core.Revit.ParameterSync;
using alleBex.Core.Revit.ParameterSync.Forms;
using alleBex.Core.Revit.Points;
using alleBex.Core.Revit.ProductInfo;
using alleBex.Core.Revit.Renumber;
using alleBex.Core.Revit.Reporting;
using alleBex.Core.Revit.RunAlignment;
using alleBex.Core.Revit.SelectionFilter;
using alleBex.Core.Revit.Settings;
using alleBex.Core.Revit.Settings.Forms;
using alleBex.Core.Revit.Sheets;
using alleBex.Core.Revit.Shortcuts;
using alleBex.Core.Revit.Sleeves;
using alleBex.Core.Revit.Sleeves.Forms;
using alleBex.Core.Revit.Spooling;
using alleBex.Core.Revit.Spooling.Forms;
using alleBex.Core.Revit.UI;
using alleBex.Core.Revit.UI.Forms;
using alleBex.Core.Revit.Utilities;
using alleBex.Core.Revit.HangerPlacement.Forms;
using alleBex.Core.Revit.LorbenixApi;
using alleBex.Core.Revit.Points.Forms;
using alleBex.Core.Revit.ProductInfo.Forms;
using alleBex.Core.Revit.Renumber.Forms;
using alleBex.Core.Revit.Reporting.Forms;
using alleBex.Core.Revit.SelectionFilter.Forms;
using alleBex.Core.Revit.Sheets.Forms;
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
    internal static class LabelBuilder
    {
        internal static TValue Invoke<TKey, TValue>(ref KeyValuePair<TKey, TValue> pair) => pair.Value;
    }

    internal static class LabelControlHolder
    {
        internal static DevExpress.XtraEditors.LabelControl Label => null;
    }

    internal static class LaurelCatalog
    {
        internal static string Execute(ProjectConfigurationData configuration) => configuration.ProjectId;
    }

    internal static class LaurelIndex
    {
        internal static string Invoke() => alleBex.Properties.Resources.LaurelIndex;
    }

    internal static class LaurelRoster
    {
        internal static bool Invoke(string source, string pattern, Microsoft.VisualBasic.CompareMethod compareOption) => Microsoft.VisualBasic.CompilerServices.LikeOperator.LikeString(source, pattern, compareOption);
    }

    internal static class LaurelTable
    {
        internal static System.Collections.ObjectModel.ReadOnlyCollection<Exception> Invoke(AggregateException exception) => exception.InnerExceptions;
    }

    internal static class LayoutBuilder
    {
        internal static void Invoke(Hashtable table, object key, object value) => table[key] = value;
    }

    internal static class LeaderLine
    {
        internal static ArgumentOutOfRangeException ec8891c8d34aaa140386e906e3845576110(string paramName, object actualValue, string message) => new ArgumentOutOfRangeException(paramName, actualValue, message);
    }

    internal static class LegendBox
    {
        internal static double Invoke(Connector connector) => connector.Radius;
    }

    internal static class LengthReader
    {
        internal static int GetLength(Array array) => array.Length;
    }

    internal static class LevelRenamer
    {
        internal static string Call() => alleBex.Properties.Resources.LevelRenamer;
    }

    internal static class LineCacheAction
    {
        internal static void Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary) => dictionary.Clear();
    }


    internal static class LineCaster
    {
        internal static Line AsLine(Curve curve) => curve as Line;
    }

    internal static class LineCaster2
    {
        internal static Line CastToLine(Curve curve) => (Line)curve;
    }

    internal static class LineFactory
    {
        internal static Line Invoke(XYZ start, XYZ end) => Line.CreateBound(start, end);

        internal static Line Call(XYZ start, XYZ end) => Line.CreateBound(start, end);
    }

    internal static class LinePointReader
    {
        internal static XYZ Invoke(Line line) => line.Origin;
    }


    internal static class ListAppender
    {
        internal static void Apply<T>(ICollection<T> collection, T item) => collection.Add(item);
    }

    internal static class ListButtonFlagSetter
    {
        internal static void Invoke(Autodesk.Windows.RibbonListButton list, bool value) => list.IsSynchronizedWithCurrentItem = value;
    }

    internal static class ListCountReader
    {
        internal static int Apply<T>(ICollection<T> collection) => collection.Count;
    }

    internal static class ListRemover
    {
        internal static int Call<T>(List<T> list, Predicate<T> match) => list.RemoveAll(match);
    }

    internal static class LoadResultCheck
    {
        internal static bool Call(FamilyLoadResult result) => result.FamilyFound;
    }

    internal static class LocaleFormatter
    {
        internal static void Invoke(DWGExportOptions options, bool mergedViews) => options.MergedViews = mergedViews;
    }

    internal static class LocaleSelector
    {
        internal static string Invoke() => alleBex.Properties.Resources.LocaleSelector;
    }

    // The localised name of a task key; no resource set in src is named for it.
    internal static class Localizer
    {
        internal static string GetString(string key) => throw new NotImplementedException("Localizer: which localised text set a task name key is read from can't be told");
    }

    internal static class LocationCurveCaster
    {
        internal static LocationCurve CastToLocationCurve(Location location) => (LocationCurve)location;
    }

    internal static class LocationListConverter
    {
        internal static T[] Invoke<T>(List<T> list) => list.ToArray();
    }



    internal static class LocationPointCaster
    {
        internal static LocationPoint AsLocationPoint(Location location) => location as LocationPoint;
    }

    internal static class LocationPointHolder
    {
        internal static LocationPoint DefaultLocationPoint => null;
    }

    internal static class LocationTransformer
    {
        internal static bool Invoke(Location location, Line axis, double angle) => location.Rotate(axis, angle);
    }

    internal static class LocationXSetter
    {
        internal static void Invoke(alleBex.Core.Revit.Framework.UserFormConfigurationData configuration, int x) => configuration.LocationX = x;
    }

    internal static class LogMessageHolder
    {
        internal static string Invoke() => alleBex.Properties.Resources.LogMessageHolder;
    }

    internal static class LunarRipple
    {
        internal static void Invoke(DevExpress.Data.Filtering.ICustomFunctionOperator[] functions) => DevExpress.Data.Filtering.CriteriaOperator.RegisterCustomFunctions(functions);
    }

    internal static class LineCacheHolder
    {
        internal static Dictionary<ElementId, LineSegment[]> Call(ConnectivityAnalyzer analyzer) => analyzer.ElementLines;
    }

    internal static class LineProxy
    {
        internal static ConnectivityAnalyzer Invoke(RunPathFinder finder) => finder.Traversal;
    }

    internal static class LocationNumberPathWriter
    {
        internal static void Invoke(alleBex.Core.Revit.LorbenixApi.Responses.Location location, string value) => location.FullLocationId = value;
    }

    internal static class LocationPathReader
    {
        internal static string Invoke(alleBex.Core.Revit.LorbenixApi.Responses.Location location) => location.FullLocationName;
    }
}
