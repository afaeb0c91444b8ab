/*
 * Extension methods on a Revit Document for finding elements by name, ordering levels, locating
 * the level below a point, getting or creating a 3D view, and listing element types and solid fill
 * pattern names. Most read from FilteredElementCollector queries and return arrays, sequences or
 * single elements. CopyNamedElements and GetOrCreate3DView are the ones that write, and both do it
 * inside RunInTransaction. FindNearestLevel uses GetLevelsByElevation when the caller passes no
 * levels.
 */
using Autodesk.Revit.DB;

using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal static partial class RevitExtensions
    {
        /// <summary>
        /// Opens the file at sourcepath and picks its valid ETO elements whose Name is in
        /// copyelementnames, narrowed first by filter if one is given. It copies them into thisdoc
        /// in one transaction, then keeps only the copies that are ETO and whose names are still in
        /// the set. A Revit ArgumentException from the copy, or an OperationCanceledException from
        /// any step, is swallowed and gives an empty array.
        /// </summary>
        public static ETO[] CopyNamedElements<ETO>(
            this Document thisdoc,
            HashSet<string> copyelementnames,
            string sourcepath,
            ElementFilter filter = null,
            CopyPasteOptions copyPasteOptions = null)
             where ETO : Element
        {
            Document sourcedocument = null;
            try
            {
                sourcedocument = thisdoc.Application.OpenDocumentFile(sourcepath);
                FilteredElementCollector collector = new FilteredElementCollector(sourcedocument);
                FilteredElementCollector prefiltered = filter is null ? collector : collector.WherePasses(filter);
                ETO[] sourceelements = prefiltered
                    .OfClass(typeof(ETO))
                    .Cast<ETO>()
                    .Where(a => a.IsValidObject)
                    .Where(a => copyelementnames.Contains(a.Name))
                    .ToArray();
                ElementId[] idss = sourceelements.Select(a => a.Id).ToArray();
                try
                {
                    ICollection<ElementId> copiedids = null;
                    RunInTransaction(thisdoc, "CopyInstancesToRevitLink", () =>
                    {
                        copiedids = ElementTransformUtils.CopyElements(sourcedocument, idss, thisdoc, null, copyPasteOptions);
                    });
                    return new FilteredElementCollector(thisdoc, copiedids)
                        .OfClass(typeof(ETO))
                        .Cast<ETO>()
                        .Where(a => copyelementnames.Contains(a.Name))
                        .ToArray();
                }
                catch (Autodesk.Revit.Exceptions.ArgumentException)
                {
                }
            }
            catch (Autodesk.Revit.Exceptions.OperationCanceledException)
            {
            }
            finally
            {
                // The source document is closed on every path, including after an exception; the
                // flag passed to Close comes from the constant table.
                if (sourcedocument is not null)
                {
                    sourcedocument.Close(ConstantTable.ReadInt32(40500) != 0);
                }
            }
            return Array.Empty<ETO>();
        }
        public static Level[] GetLevelsByElevation(
            this Document doc)
        {
            return new FilteredElementCollector(doc)
                .OfClass(typeof(Level))
                .Cast<Level>()
                .OrderBy(a => a.ProjectElevation)
                .ToArray();
        }
        /// <summary>
        /// Walks levels in the given order and keeps the last one whose Elevation is at or below
        /// the point's Z, together with its index as ret. With levels at 0, 3 and 6 and Z = 4, the
        /// result is the level at 3 with ret 1. If no level qualifies, the level is null and ret is
        /// 0. The returned point is the input point minus a Z offset built from that level's
        /// ProjectElevation, or from a table value when there is no level.
        /// </summary>
        public static (Level level, XYZ projectedpoint, int ret) FindNearestLevel(this Document doc, XYZ docpoint, Level[] levels = default)
        {
            if (levels is null) { levels = doc.GetLevelsByElevation(); }
            var (f, r) = levels
                .Select((a, b) => (a, b))
                .DefaultIfEmpty((levels.FirstOrDefault(), levels.Any() ? ConstantTable.ReadInt32(40508) : ConstantTable.ReadInt32(40504)))
                .LastOrDefault(a => a.Item1 is Level l && l.Elevation <= docpoint.Z);

            return (f, docpoint.Subtract(WithZ(XYZ.Zero, f?.ProjectElevation ?? ConstantTable.ReadDouble(40512))), r);
        }
        /// <summary>
        /// Returns the active view if it is a 3D view that passes the test, which by default
        /// compares the Name with Lang_0529. Otherwise it returns the first non-template 3D view
        /// that passes.
        /// </summary>
        public static View3D GetOrCreate3DView(
            this Document doc,
            Predicate<View3D> testforreturn = default)
        {
            #region defaults
            if (testforreturn is null)
            {
                testforreturn = a => a.Name == Language.IsDebuggerEnabled.Lang_0529;
            }
            #endregion

            var doc3dview = doc.ActiveView as View3D;

            if (doc3dview is not null)
            {
                if (testforreturn(doc3dview))
                {
                    return doc3dview;
                }
            }
            doc3dview = new FilteredElementCollector(doc)
                .OfClass(typeof(View3D))
                .Cast<View3D>()
                .Where(a => !a.IsTemplate)
                .FirstOrDefault(a => testforreturn(a));
            if (doc3dview is not null)
            {
                return doc3dview;
            }
            var view3dTypeId = doc.GetDefaultElementTypeId(
                (ElementTypeGroup)ConstantTable.ReadInt32(40520));

            // This fallback ignores the test. It takes the active 3D view, then any non-template
            // 3D view, and only then creates an isometric view from the default view type and
            // names it Lang_0529. The result is null if that type is not a ViewFamilyType.
            RunInTransaction(doc, "CreateParticularView3D", () =>
            {
                if (doc.ActiveView is not View3D view3d)
                {
                    doc3dview = new FilteredElementCollector(doc)
                    .OfClass(typeof(View3D))
                    .Cast<View3D>()
                    .FirstOrDefault(a => !a.IsTemplate);

                    if (doc3dview is null)
                    {
                        ViewFamilyType View3DType = doc.GetElement(view3dTypeId) as ViewFamilyType;

                        if (View3DType is not null)
                        {
                            doc3dview = Autodesk.Revit.DB.View3D.CreateIsometric(
                                doc,
                                View3DType.Id);
                            doc3dview.Name=Language.IsDebuggerEnabled.Lang_0529;
                        }
                    }
                }
                else
                {
                    doc3dview = view3d;
                }
            });

            return doc3dview;
        }
        /// <summary>
        /// The filter defaults to IsValidObject and is applied before the name test. Without
        /// exactMatch, the name test is a case-sensitive substring check. Returns null when nothing
        /// matches.
        /// </summary>
        public static T FindElementByName<T>(
            this Document doc,
            string name,
            Func<T, bool> filter = null,
            bool exactMatch = false)
            where T : Element
        {
            if (filter is null)
            {
                filter = a => a.IsValidObject;
            }
            return new FilteredElementCollector(doc)
                .OfClass(typeof(T))
                .Cast<T>()
                .Where(filter)
                .FirstOrDefault(exactMatch
                    ? new Func<T, bool>(a => a.Name == name)
                    : new Func<T, bool>(a => a.Name.Contains(name)));
        }

        #region variables
        /// <summary>
        /// Splitting on single spaces yields one-token entries such as "{" or "|".
        /// GetFillPatternNames excludes any pattern whose whole name equals one of them.
        /// </summary>
        static readonly string[] forbidden = "{ } ( ) [ ] . < > | & | ! | ~ | ^ | % | - | + | * | / | \\ | ` | \" | ' | = | ; | : | ? | # | @".Split(' ');
        #endregion
        /// <summary>
        /// Looks up the group's default type only to learn its runtime class, then returns every
        /// element type of that class in the document.
        /// </summary>
        public static IEnumerable<ElementType> GetElementTypesInGroup(
            this Document thisdoc,
            ElementTypeGroup type)
        {
            var eltt = thisdoc.GetElement(thisdoc.GetDefaultElementTypeId(type));
            return new FilteredElementCollector(thisdoc)
                .WhereElementIsElementType()
                .OfClass(eltt.GetType())
                .Cast<ElementType>();
        }
        public static IEnumerable<ElementType> GetAllElementTypes(
            this Document doc)
        {
            return 
                new FilteredElementCollector(doc)
                .WhereElementIsElementType()
                .Where(a=>a is ElementType)
                .Cast<ElementType>();
        }
        /// <summary>
        /// Keeps only solid-fill patterns whose names are not in forbidden, and returns their names
        /// sorted with the default string comparer.
        /// </summary>
        public static IEnumerable<string> GetFillPatternNames(
            this Document doc)
        {
            return new FilteredElementCollector(doc)
                .OfClass(typeof(FillPatternElement))
                .Cast<FillPatternElement>()
                .Where(a => !forbidden.Contains(a.GetFillPattern().Name))
                .Where(a=>a.GetFillPattern().IsSolidFill)
                .Select(a => a.GetFillPattern().Name)
                .OrderBy(a => a);
        }
    }
}
