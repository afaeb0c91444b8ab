using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Plumbing;
using System.Windows;
using System.Windows.Forms;
using MessageBox = System.Windows.Forms.MessageBox;
using Autodesk.Revit.DB.ExtensibleStorage;
using alleBex.Core.Extensions;
using System.Windows.Input;
using UIFramework;
using MouseButtonState = System.Windows.Input.MouseButtonState;
using Key = System.Windows.Input.Key;
using DataGridColumn = System.Windows.Controls.DataGridColumn;
using View = Autodesk.Revit.DB.View;
using MessageBoxButton = System.Windows.MessageBoxButton;
using ComboBox = System.Windows.Controls.ComboBox;

using alleBex.Core.Revit.SelectionFilter;
using alleBex.Core.Revit.Settings;
using Talnelia.Autodesk.Revit.PublicDefinitions;
using Autodesk.Revit.Exceptions;

namespace alleBex
{
    #region RevitExtensions2 Class

    /// <summary>
    ///     Contains the assembly, sheet and view helper methods for the application.
    /// </summary>
    internal static class RevitExtensions2
    {
        #region public methods

        [Serializable]
        public class SpoolingException : System.Exception
        {
            public SpoolingException(string message) : base(message)
            {
                
            }
        }

        /// <summary>
        ///     Writes the assembly name to the fabrication parts of the assembly.
        /// </summary>
        public static void SetFabricationParameter(this AssemblyInstance assemblyInstance)
        {
            SetFabricationParameter(RevitExtensions.GetMemberElements(assemblyInstance), assemblyInstance.Name);

        }
        public static void SetFabricationParameter(this IEnumerable<Element> elems,string text)
        {
            // Only FabricationPart members receive the name; other elements are skipped.
            elems.OfType<FabricationPart>().ForEach(e =>
            {
                e.SpoolName = text;

            });


        }
        public static IEnumerable<FabricationPart> GetFabricationParts(this AssemblyInstance assemblyInstance)
        {
            return RevitExtensions.GetMemberElements(assemblyInstance).OfType<FabricationPart>();
        }
        /// <summary>
        ///     Returns the sorted, distinct parameter names of the document.
        /// </summary>
        public static string[] GetParameterNames(Document doc)
        {
            return RevitExtensions.EncloseSortedDistinct(EnumerateParameterNames(doc)).ToArray();
        }

        public static IEnumerable<string> EnumerateParameterNames(Document doc)
        {
            SelectionFilter filter;
            SelectionConfiguration.Load().ForDocument(doc).GetSelectionFilter(
                SelectionConfigurationFeatures.Spooling,
                out filter);
            // Names are gathered per built-in category of the assemblies-only filter. Names
            // repeated across categories are removed by the Distinct below.
            var results = filter.GetBuiltInCategories().SelectMany(
                bic => RevitExtensions.GetParameterNames(doc, CollectionHelper.Yield(bic), ParameterScope.All, true));
            return results.OrderBy(x => x).Distinct();

        }

        /// <summary>
        /// Nested elements are included and those with an invalid category are dropped. When ids
        /// repeat, DistinctBy keeps the first element.
        /// </summary>
        internal static Element[] CollectMatchingElementIds(IEnumerable<Element> elements)
        {
            return elements.SelectMany(e => RevitExtensions.GetNestedElements(e, true))
                .Where(e => RevitExtensions.GetCategory(e) != BuiltInCategory.INVALID)
                .DistinctBy(x => x.Id)
                .ToArray();
        }

        public static bool ActivateSheets(UIDocument uiDoc, ViewSheet[] views)
        {
            const int revitMaxOpenViews = 15;
            int viewsToOpenCount =views.Count();
            // Above 15 sheets the user must confirm. Declining returns false and opens nothing.
            // Confirming requests only the first 15 sheets in the array.
            if (viewsToOpenCount > revitMaxOpenViews)
            {

                if (MessageBox.Show(
                        $@"{viewsToOpenCount} won't be able to open in Revit. {Environment.NewLine}Do you want to preview the first {revitMaxOpenViews} sheets on the list ",
                        @"Error", MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    return false;
                }

            }

            views.Take(revitMaxOpenViews).ForEach(view => uiDoc.RequestViewChange(view));

            return true;
        }

        /// <summary>
        ///     Renames the assembly instance and carries the new name to its parts, sheets and views.
        /// </summary>
        public static void UpdateSheetParameter(this AssemblyInstance instance, string text)
        {
            var doc =instance.Document;
            // This holds the name from before the rename. Every sheet and view match below uses
            // it.
            var assemblyName = instance.Name;



            // When the name is unchanged, the parts, sheets and views are all left untouched.
            if (assemblyName == text)
            {
                return;
            }

            instance.AssemblyTypeName = text;

            // This runs after AssemblyTypeName is set, so the parts receive instance.Name as it
            // reads after that assignment.
            instance.SetFabricationParameter();

            var sheet = instance.FindSheetForAssembly();

            // The sheet is renamed only when its name holds the old assembly name. Replace swaps
            // every occurrence, so "P1 - P1" renamed from P1 to P2 becomes "P2 - P2".
            if (sheet != null && sheet.Name.Contains(assemblyName))
            {
                sheet.Name = sheet.Name.Replace(assemblyName, text);
            }

            var views = new FilteredElementCollector(doc).OfClass(typeof(View)).Cast<View>()
                .Where(v => v.AssociatedAssemblyInstanceId == instance.Id);
            var sheets = doc.GetAllSheets().Where(s => s.SheetNumber == assemblyName);

            // A sheet tied to the assembly can come from both sequences. On the second visit its
            // number no longer equals the old name, so it is not renumbered twice.
            foreach (var elem in views.Concat(sheets))
            {

                var viewSheet = elem as ViewSheet;
                if (viewSheet != null)
                {
                    // The sheet number changes only on an exact match, while names below change
                    // wherever the old name appears inside them.
                    if(viewSheet.SheetNumber == assemblyName)
                    {
                        viewSheet.SheetNumber = text;
                    }
                }

                if (elem.Name.Contains(assemblyName))
                {
                    elem.Name = elem.Name.Replace(assemblyName, text);
                }
            }

        }

        /// <summary>
        ///     Returns the name of the assembly instance.
        /// </summary>
        public static string GetAssemblyName(this AssemblyInstance instance)
        {
            return Identity(instance.Name);
        }


        public static string Identity(string drawingCode)
        {
            return drawingCode;
        }

        public static IEnumerable<ViewSheet> GetAllSheets(this Document doc)
        {
            return new FilteredElementCollector(doc).OfClass(typeof(ViewSheet))
                .Cast<ViewSheet>();
        }

        public static ViewSheet FindSheetForAssembly(this AssemblyInstance instance)
        {
            if (instance == null)
            {
                return null;
            }

            return FindSheetByNumber(instance.Document, GetAssemblyName(instance));
        }
        /// <summary>
        ///     The elements that a spool keeps as members: elements still in the model that are not
        ///     nested in another family.
        /// </summary>
        public static IEnumerable<Element> FilterSpoolElements(IEnumerable<Element> elements)
        {
            return elements.Where(element => element != null && !SpoolNameReader.IsNested(element));
        }

        /// <summary>
        ///     The 3D views of the document, templates excluded, in which the element has a box.
        /// </summary>
        public static IEnumerable<View3D> Views_3D(this Element element)
        {
            return new FilteredElementCollector(element.Document).OfClass(typeof(View3D)).Cast<View3D>()
                .Where(view => !view.IsTemplate && element.get_BoundingBox(view) != null);
        }

        /// <summary>
        ///     True when the element belongs to no assembly.
        /// </summary>
        public static bool Is_Not_AssemblyMember(this Element element)
        {
            return element.AssemblyInstanceId == ElementId.InvalidElementId;
        }

        public static ViewSheet FindSheetByNumber(this Document doc, string sheetNumber)
        {
            // This is an exact match that takes the first sheet in collector order, so "P1" does
            // not match a sheet numbered "P10".
            return GetAllSheets(doc).FirstOrDefault(s => s.SheetNumber == sheetNumber);
        }
        
        public static void ReassignSheetElements(this AssemblyInstance instance)
        {
            if (instance == null)
            {
                return;
            }

            MoveElementToSheet(instance.Document, GetAssemblyName(instance), instance.Id);

        }

        /// <summary>
        /// This deletes the first sheet whose number equals sheetNumber, then every assembly
        /// view tied to elementId. It moves nothing.
        /// </summary>
        public static void MoveElementToSheet(Document doc, string sheetNumber, ElementId elementId)
        {
            var targetSheet = FindSheetByNumber(doc, sheetNumber);
            if (targetSheet != null)
            {
                doc.Delete(targetSheet.Id);
            }

            var viewIds = new FilteredElementCollector(doc).OfClass(typeof(View)).Cast<View>()
                .Where(w => w.IsAssemblyView)
                .Where(w => w.AssociatedAssemblyInstanceId == elementId)
                .Select(s => s.Id).ToList();

            viewIds.ForEach(x => doc.Delete(x));

        }

        /// <summary>
        ///     Returns the level of the assembly instance, or else the most common level of its members.
        /// </summary>
        public static Level GetAssemblyLevel(this AssemblyInstance instance)
        {
            if (instance == null) return null;

            var projectDoc = instance.Document;

            // The assembly's own level wins. Otherwise members without a level are dropped and the
            // most common LevelId is taken, so members on L1, L1, L2 give L1.
            if (RevitExtensions.IsValidElementId(instance.LevelId))
            {
                return projectDoc.GetElement(instance.LevelId) as Level;
            }

            return CollectionHelper.MostCommonBy(
                CollectionHelper.WhereNotNull(
                    RevitExtensions.GetMemberElements(instance).Select(e => RevitExtensions.GetLevel(e))),
                l => l.LevelId);

        }
        #endregion

    }
    #endregion
}
