using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

namespace alleBex.Core.Revit.Points
{
    /// <summary>
    /// Finds, places and names the instances of the point family.
    /// </summary>
    internal static class RevitFamilyHelper
    {
        internal const string PointFamilyName = nameof(PointFamilyName);

        /// <summary>
        /// The parameters of the point family that the point tools write.
        /// </summary>
        internal static class ParameterNames
        {
            internal const string PointIdName = nameof(PointIdName);
            internal const string PointDescriptionName = nameof(PointDescriptionName);
            internal const string PointLayerName = nameof(PointLayerName);
        }

        /// <summary>
        /// The types of the point family that the place-point dialog offers.
        /// </summary>
        internal static class PointTypeNames
        {
            internal const string Point = nameof(Point);
        }

        /// <summary>
        /// Which point instances are collected.
        /// </summary>
        internal enum CollectionScope
        {
            All,
            SelectAll,
            SelectInView,
            SelectNonGroupedInView
        }

        internal static bool HasText(string text)
        {
            return !string.IsNullOrWhiteSpace(text);
        }

        /// <summary>
        /// The type of the point family with the given name, or the family's first type when no
        /// name is given; the family is loaded from the add-in's folder when the document lacks it.
        /// Null with the reason when there is none.
        /// </summary>
        internal static FamilySymbol GetOrLoadFamilySymbol(Document document, string typeName, out string errorMessage)
        {
            errorMessage = null;
            FamilySymbol symbol = FindFamilySymbol(document, typeName);
            if (symbol == null)
            {
                string path = Path.Combine(ResourceSource.ExtensionDirectory ?? "", PointFamilyName + ".rfa");
                RevitExtensions.LoadFamily(document, PointFamilyName, File.Exists(path) ? path : null);
                symbol = FindFamilySymbol(document, typeName);
                if (symbol == null)
                {
                    errorMessage = string.Concat(PointFamilyName, " ", typeName, " ", path);
                }
            }
            return symbol;
        }

        private static FamilySymbol FindFamilySymbol(Document document, string typeName)
        {
            FamilySymbol[] symbols = new FilteredElementCollector(document)
                .OfClass(typeof(FamilySymbol))
                .Cast<FamilySymbol>()
                .Where(symbol => symbol.FamilyName == PointFamilyName)
                .ToArray();
            return HasText(typeName) ? symbols.FirstOrDefault(symbol => symbol.Name == typeName) : symbols.FirstOrDefault();
        }

        /// <summary>
        /// The instances of the point family in the scope, and the point numbers that they carry.
        /// </summary>
        internal static void CollectPointInstances(Document document, CollectionScope scope, out FamilyInstance[] instances, out string[] names)
        {
            FilteredElementCollector collector = scope == CollectionScope.SelectInView || scope == CollectionScope.SelectNonGroupedInView
                ? new FilteredElementCollector(document, document.ActiveView.Id)
                : new FilteredElementCollector(document);
            instances = collector
                .OfClass(typeof(FamilyInstance))
                .Cast<FamilyInstance>()
                .Where(instance => instance.Symbol?.FamilyName == PointFamilyName)
                .Where(instance => scope != CollectionScope.SelectNonGroupedInView || instance.GroupId == ElementId.InvalidElementId)
                .ToArray();
            names = instances
                .Select(instance => RevitExtensions.GetParameterValue<string>(instance, ParameterNames.PointIdName))
                .Where(HasText)
                .ToArray();
        }

        /// <summary>
        /// A name that none of the existing names has: the given name, or the next one when
        /// increment is set, counted up further while it is taken. The flag tells whether it had
        /// to be counted up because it was taken.
        /// </summary>
        internal static (string, bool) BuildUniqueName(string name, IEnumerable<string> existingNames, bool increment)
        {
            HashSet<string> taken = new HashSet<string>(existingNames ?? Enumerable.Empty<string>());
            string unique = increment ? NameCounter.Next(name) : name ?? "";
            bool changed = false;
            while (taken.Contains(unique))
            {
                unique = NameCounter.Next(unique);
                changed = true;
            }
            return (unique, changed);
        }

        /// <summary>
        /// Places a new point of the type at the location, or moves an existing one there and
        /// gives it the type when they are given; then writes its number, layer and description,
        /// and the value of the target parameter when there is one.
        /// </summary>
        internal static FamilyInstance PlaceOrUpdatePoint(Document document, FamilyInstance instance, XYZ location, string number, string layer, FamilySymbol symbol, string description, string targetParameterName, string targetValue)
        {
            if (instance == null)
            {
                if (!symbol.IsActive)
                {
                    symbol.Activate();
                }
                instance = document.Create.NewFamilyInstance(location, symbol, StructuralType.NonStructural);
            }
            else
            {
                if (location != null && instance.Location is LocationPoint point)
                {
                    point.Point = location;
                }
                if (symbol != null)
                {
                    instance.ChangeTypeId(symbol.Id);
                }
            }
            SetPointParameters(instance, ParameterNames.PointIdName, number);
            SetPointParameters(instance, ParameterNames.PointLayerName, layer);
            SetPointParameters(instance, ParameterNames.PointDescriptionName, description);
            if (HasText(targetParameterName) && HasText(targetValue))
            {
                SetPointParameters(instance, targetParameterName, targetValue);
            }
            return instance;
        }

        internal static bool SetPointParameters(Element element, string parameterName, string value)
        {
            return RevitExtensions.TrySetParameterValue(element, parameterName, value ?? "");
        }

        /// <summary>
        /// Writes the value (or the nested instance's own value when none is given) to the
        /// parameter of the parent instance when the predicate accepts that parameter.
        /// </summary>
        internal static bool CopyParameterValue(FamilyInstance source, FamilyInstance target, string parameterName, string value, Func<Parameter, bool> predicate)
        {
            if (!RevitExtensions.TryGetParameter(target, parameterName, out Parameter parameter) || parameter.IsReadOnly || !predicate(parameter))
            {
                return false;
            }
            return RevitExtensions.TrySetParameterValue(target, parameterName, value ?? RevitExtensions.GetParameterValue<string>(source, parameterName));
        }

        /// <summary>
        /// The names of the parameters of the instance; none for no instance.
        /// </summary>
        internal static IEnumerable<string> GetParameterNames(Element element)
        {
            if (element == null)
            {
                return Enumerable.Empty<string>();
            }
            return element.Parameters.Cast<Parameter>().Select(parameter => parameter.Definition.Name).Distinct();
        }
    }
}
