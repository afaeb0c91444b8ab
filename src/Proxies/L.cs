// Proxies: each class calls the one real member that its call sites imply, its receiver first.
using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.ProductInfo;

namespace alleBex
{
    internal static class LabelBuilder
    {
        /// <summary>
        /// The pair is taken by reference so the struct is not copied; it is only read.
        /// </summary>
        internal static TValue Invoke<TKey, TValue>(ref KeyValuePair<TKey, TValue> pair) => pair.Value;
    }

    internal static class LabelControlHolder
    {
        /// <summary>
        /// Always null.
        /// </summary>
        internal static DevExpress.XtraEditors.LabelControl Label => null;
    }

    internal static class LaurelCatalog
    {
        internal static string Execute(ProjectConfigurationData configuration) => configuration.ProjectId;
    }

    internal static class LaurelIndex
    {
        /// <summary>
        /// Looked up on each call through the generated resource manager, so the text follows the
        /// resource culture or the current UI culture.
        /// </summary>
        internal static string Invoke() => alleBex.Properties.Resources.LaurelIndex;
    }

    internal static class LaurelRoster
    {
        /// <summary>
        /// Uses Visual Basic Like rules: ?, *, # and bracketed sets are wildcards. Binary compares
        /// ordinally and case-sensitively, while Text ignores case.
        /// </summary>
        internal static bool Invoke(string source, string pattern, Microsoft.VisualBasic.CompareMethod compareOption) => Microsoft.VisualBasic.CompilerServices.LikeOperator.LikeString(source, pattern, compareOption);
    }

    internal static class LaurelTable
    {
        internal static System.Collections.ObjectModel.ReadOnlyCollection<Exception> Invoke(AggregateException exception) => exception.InnerExceptions;
    }

    internal static class LayoutBuilder
    {
        /// <summary>
        /// The indexer adds or overwrites, so a repeated key replaces the earlier value instead of
        /// throwing as Add would. A null key still throws.
        /// </summary>
        internal static void Invoke(Hashtable table, object key, object value) => table[key] = value;
    }

    internal static class LeaderLine
    {
        /// <summary>
        /// Only builds the exception; the caller decides whether to throw it.
        /// </summary>
        internal static ArgumentOutOfRangeException ec8891c8d34aaa140386e906e3845576110(string paramName, object actualValue, string message) => new ArgumentOutOfRangeException(paramName, actualValue, message);
    }

    internal static class LegendBox
    {
        /// <summary>
        /// Only valid for round connectors; Revit throws for other shapes.
        /// </summary>
        internal static double Invoke(Connector connector) => connector.Radius;
    }

    internal static class LengthReader
    {
        /// <summary>
        /// Counts every element across all dimensions, not just the first dimension.
        /// </summary>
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
        /// <summary>
        /// Returns null for arcs and other non-line curves, where LineCaster2 would throw.
        /// </summary>
        internal static Line AsLine(Curve curve) => curve as Line;
    }

    internal static class LineCaster2
    {
        /// <summary>
        /// Throws InvalidCastException when the curve is not a Line.
        /// </summary>
        internal static Line CastToLine(Curve curve) => (Line)curve;
    }

    internal static class LineFactory
    {
        /// <summary>
        /// Revit rejects endpoints closer than its short-curve tolerance, so identical points
        /// throw. Both methods behave the same.
        /// </summary>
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
        /// <summary>
        /// Returns how many items were removed, which is zero when nothing matched.
        /// </summary>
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

    // The localised name of a task key, read from the product's resource strings.
    internal static class Localizer
    {
        internal static string GetString(string key) => ResourceStrings.Current.GetString(key);
    }

    internal static class LocationCurveCaster
    {
        /// <summary>
        /// Throws InvalidCastException for point-based elements, whose location is a LocationPoint.
        /// </summary>
        internal static LocationCurve CastToLocationCurve(Location location) => (LocationCurve)location;
    }

    internal static class LocationListConverter
    {
        /// <summary>
        /// Copies into a new array, so later changes to the list do not show in it.
        /// </summary>
        internal static T[] Invoke<T>(List<T> list) => list.ToArray();
    }



    internal static class LocationPointCaster
    {
        /// <summary>
        /// Returns null instead of throwing when the location is a curve or absent.
        /// </summary>
        internal static LocationPoint AsLocationPoint(Location location) => location as LocationPoint;
    }

    internal static class LocationPointHolder
    {
        internal static LocationPoint DefaultLocationPoint => null;
    }

    internal static class LocationTransformer
    {
        /// <summary>
        /// The angle is in radians about the axis. Returns false when the element cannot be
        /// rotated.
        /// </summary>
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
        /// <summary>
        /// Registration is static and applies to the whole process, not to one grid or editor.
        /// </summary>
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
