/*
 * Extension helpers for a Revit add-in that parse and format measurements with a document's unit
 * settings, switch registered updaters on or off, and read changed elements out of updater
 * callbacks, plus small element, selection and filter helpers. Reformatting text goes through a
 * parse into Revit's internal value followed by a display format, so any accepted input comes back
 * in the document's display style. The updater helpers check UpdaterRegistry before acting, so an
 * id that was never registered produces false rather than a registry call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.UI.Selection;


namespace alleBex
{
    internal static partial class RevitExtensions
    {
        public static IReadOnlyDictionary<AssemblyDetailViewOrientation, string> AssemblyDetailViewOrientationLookup
        {
            get { return OrientationLabels; }
        }

        /// <summary>
        /// Only 32-character strings reach the parser, which matches the "N" layout of 32 hex
        /// digits without hyphens; null, hyphenated or braced forms return false.
        /// </summary>
        public static bool IsGuid(this string value)
        {
            if (value != null && value.Length == 32)
                return Guid.TryParseExact(value, "N", out Guid guid);

            return false;
        }

        public static IEnumerable<Element> GetMemberElements(this AssemblyInstance assemblyInstance)
        {
            // A null instance makes the ?. chain yield null, which ?? turns into an empty
            // sequence; GetElement runs lazily, only when the result is enumerated.
            return assemblyInstance?.GetMemberIds()
                .Select(assemblyInstance.Document.GetElement)
                ?? Enumerable.Empty<Element>();
        }

        public static string AppendText(this string str, string value)
        {
            return StringExtensions.SplitJoin(str, "\n".ToCharArray(), value);
        }

        public static Autodesk.Revit.DB.Color ToRevitColor(this System.Drawing.Color color)
        {
            // Only R, G and B are copied, so any alpha in the source color is dropped.
            return new Autodesk.Revit.DB.Color(color.R, color.G, color.B);
        }

        public static void ClearSelection(this Selection selection)
        {
            // Setting an empty id list leaves nothing selected.
            selection.SetElementIds(new List<ElementId>());
        }

        public static FamilyInstance GetTitleBlock(this ViewSheet sheet)
        {
            // A null sheet yields null instead of throwing.
            if (sheet is null)
                return null;

            // Takes the first title block the collector finds among elements owned by the sheet;
            // with none, FirstOrDefault gives null, and so does the as-cast.
            return new FilteredElementCollector(sheet.Document)
                .OfCategory(BuiltInCategory.OST_TitleBlocks)
                .OwnedByView(sheet.Id)
                .FirstOrDefault() as FamilyInstance;
        }

        /// <summary>
        /// Disables the updater and keeps its registration; returns true only when it was
        /// registered and enabled, so an already disabled updater gives false.
        /// </summary>
        public static bool TryUnregisterUpdater(this UpdaterId id)
        {
            if (id is not null
                && Autodesk.Revit.DB.UpdaterRegistry.IsUpdaterRegistered(id)
                && Autodesk.Revit.DB.UpdaterRegistry.IsUpdaterEnabled(id))
            {
                Autodesk.Revit.DB.UpdaterRegistry.DisableUpdater(id);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Never registers anything: null or unregistered ids return false, otherwise the updater
        /// is enabled if needed and the final enabled state is reported.
        /// </summary>
        public static bool EnsureRegistered(this UpdaterId id)
        {
            if (id is null || !Autodesk.Revit.DB.UpdaterRegistry.IsUpdaterRegistered(id))
                return false;

            if (!Autodesk.Revit.DB.UpdaterRegistry.IsUpdaterEnabled(id))
                Autodesk.Revit.DB.UpdaterRegistry.EnableUpdater(id);

            return Autodesk.Revit.DB.UpdaterRegistry.IsUpdaterEnabled(id);
        }

        public static string DescribeUpdater(this UpdaterData data)
        {
            // Builds four CRLF-separated lines: document title, then added, modified and deleted
            // ids.
            return string.Concat(GetDocumentTitle(data.GetDocument()),
                "\r\n",
                data.GetAddedElementIds().Join(),
                "\r\n",
                data.GetModifiedElementIds().Join(),
                "\r\n",
                data.GetDeletedElementIds().Join());
        }

        public static IEnumerable<ElementId> GetChangedIds(this UpdaterData data)
        {
            // Lazy concatenation with added ids first; deleted ids are left out because they no
            // longer resolve to elements.
            return data.GetAddedElementIds().Concat(data.GetModifiedElementIds());
        }

        /// <summary>
        /// Returns the added and modified elements that match <typeparamref name="T"/>
        /// </summary>
        public static IEnumerable<T> GetChangedElements<T>(this UpdaterData data) where T : Element
        {
            return data.GetAddedElements<T>().Concat(data.GetModifiedElements<T>());
        }

        /// <summary>
        /// Returns the added elements that match <typeparamref name="T"/>
        /// </summary>
        public static IEnumerable<T> GetAddedElements<T>(this UpdaterData data) where T : Element
        {
            Document doc = data.GetDocument();
            // OfType drops both ids that resolve to null and elements that are not T.
            return data.GetAddedElementIds().Select(doc.GetElement).OfType<T>();
        }

        /// <summary>
        /// Returns the modified elements that match <typeparamref name="T"/>
        /// </summary>
        public static IEnumerable<T> GetModifiedElements<T>(this UpdaterData data) where T : Element
        {
            Document doc = data.GetDocument();
            return data.GetModifiedElementIds().Select(doc.GetElement).OfType<T>();
        }

        /// <summary>
        /// Parses a formatted value using the document's units
        /// </summary>
        public static double ParseDisplayValue(this string str, Document doc, UnitSettings unit)
        {
            // A failed parse returns -1 instead of the out value.
            if (!str.TryParseDisplayValue(doc, unit, out double inches))
                return -1;
            return inches;
        }

        /// <summary>
        /// Parses a formatted value using the document's units
        /// </summary>
        public static bool TryParseDisplayValue(this string str, Document doc, UnitSettings unit, out double inches)
        {
            Units docUnits = doc.GetUnits();
            ForgeTypeId unitTypeId = UnitForgeTypeAccessor.GetForgeTypeId(unit);

            // Null text becomes empty so TryParse always receives a string; the out value is in
            // Revit's internal units for the chosen unit type.
            str ??= "";

            return UnitFormatUtils.TryParse(docUnits, unitTypeId, str, out inches);
        }

        /// <summary>
        /// Formats a value using the document's units
        /// </summary>
        public static string FormatValue(this double inches, Document doc, UnitSettings unit, bool useSlashForSymbol = true)
        {
            // forEditing false asks for the display form, the one shown in the UI rather than in
            // edit fields.
            string value = UnitFormatUtils.Format(doc.GetUnits(), UnitForgeTypeAccessor.GetForgeTypeId(unit), inches, forEditing: false);

            if (useSlashForSymbol) 
            {
                value = value.NormalizeNumberText();
            }

            return value;
        }

        public static string FormatValue(this string str, Document doc, UnitSettings unit, bool useSlashForSymbol = true)
        {
            // On failure the result is an empty string, never null.
            if (!str.TryFormatValue(doc, unit, out string value, useSlashForSymbol))
                value = "";

            return value;
        }

        public static bool TryFormatValue(this string str, Document doc, UnitSettings unit, out string value, bool useSlashForSymbol = true)
        {
            str ??= "";
            value = null;

            // Round trip: the text is parsed into an internal value and then formatted again, so
            // the output follows the document's display settings.
            if (str.TryParseDisplayValue(doc, unit, out double inches))
                value = inches.FormatValue(doc, unit, useSlashForSymbol);

            // True only when parsing succeeded and formatting produced non-empty text.
            return !StringExtensions.IsNullOrEmpty(value);
        }

        public static string NormalizeNumberText(this string value)
        {
            // Only text ending in an inch mark is changed; every double quote is removed and
            // trailing space trimmed, so 1' 6" becomes 1' 6.
            if (value.EndsWith("\""))
            {
                value = value.Replace("\"", "").TrimEnd();

                if (value.EndsWith("-"))
                    value = value.Substring(1).TrimEnd();
            }
            return value;
        }

        public static double RoundToDisplayPrecision(this double value, Document doc, UnitSettings unit)
        {
            FormatOptions options = doc.GetUnits().GetFormatOptions(UnitForgeTypeAccessor.GetForgeTypeId(unit));
            double accuracy = options.Accuracy;
            // Snaps to the nearest multiple of the display accuracy; with accuracy 0.25, a value
            // of 2.37 gives 9.48 steps, rounded to 9, so 2.25. Math.Round uses banker's rounding,
            // so exact midpoints go to the even step.
            return Math.Round(value / accuracy) * accuracy;
        }

        /// <summary>
        /// Multiplies by 12, so 2.5 becomes 30.
        /// </summary>
        public static double ConvertToMetric(this double feet) => feet * 12 / 1;

        /// <summary>
        /// Divides by 12, so 30 becomes 2.5.
        /// </summary>
        public static double ConvertToImperial(this double inches) => inches * 1 / 12;

        public static void ResetNativeHandle()
        {
            // The current foreground handle must be captured before switching, so it can be
            // restored after Revit's main window is briefly brought forward.
            IntPtr foregroundWindow = NativeMethods.GetForegroundWindow();
            NativeMethods.SetForegroundWindow(Autodesk.Windows.ComponentManager.ApplicationWindow);
            NativeMethods.SetForegroundWindow(foregroundWindow);
        }

        public static ElementFilter ToCategoryFilter(this IEnumerable<BuiltInCategory> categories)
        {
            // An element passes if it is in any of the given categories; ToList materializes the
            // filters, because LogicalOrFilter takes a list.
            return new LogicalOrFilter(categories
                .Select(category => new ElementCategoryFilter(category))
                .Cast<ElementFilter>()
                .ToList());
        }

        public static ElementFilter ToCategoryFilter(this IEnumerable<Type> types)
        {
            // Uses class filters, not category filters: an element passes if its class matches any
            // of the given types.
            return new LogicalOrFilter(types
                .Select(type => new ElementClassFilter(type))
                .Cast<ElementFilter>()
                .ToList());
        }

        public static string GetDisplayName(this BuiltInCategory category)
        {
            // LabelUtils returns the name as shown in Revit's user interface language.
            return LabelUtils.GetLabelFor(category);
        }

        public static string GetDisplayName(this BuiltInParameter parameter)
        {
            return LabelUtils.GetLabelFor(parameter);
        }
    }
}
