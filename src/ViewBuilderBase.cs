/*
 * Builds Revit views from an element context, fits and places them on sheets, and scores
 * detail-curve elements to find one whose box overlaps a target. Configure fills the slot size,
 * location, template, view type and label, and TryPlaceOnSheet uses them through ComputeViewScale
 * and ComputeSheetLocation. The viewport it creates is kept so RepositionViewport can move it
 * later. GetScoredElements, ScoreElement and CreateTransformedBox turn each detail curve element's
 * lines in a 3D view into a box and a score, which FindBestElement filters and ranks.
 */
using Talnelia.Autodesk.Revit.PublicDefinitions;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal abstract partial class ViewBuilderBase
    {
        /// <summary>
        /// Slot height in sheet units, set by Configure as the Y distance from the context's start
        /// to its end; it is negative if the end lies below the start.
        /// </summary>
        private double height;

        /// <summary>
        /// Slot origin taken from the context's start point; sheet locations are offset from it.
        /// </summary>
        private XYZ location;

        private bool placeOnSheet;

        private string title;

        private ElementId viewTemplateId;

        /// <summary>
        /// Backs ViewLabel, not ViewType.
        /// </summary>
        private string viewType;

        /// <summary>
        /// Backs ViewType and holds the found ViewFamilyType itself rather than an id.
        /// </summary>
        private ViewFamilyType viewTypeId;

        private double width;

        /// <summary>
        /// Set only by TryPlaceOnSheet; RepositionViewport does nothing while it is null.
        /// </summary>
        private Viewport createdViewport;

        private readonly List<string> notes = new List<string>();

        protected ViewBuilderBase()
        {
            // This default is overwritten by Configure from the element context.
            this.placeOnSheet = ConstantTable.ReadInt32(14004) != 0;
        }

        internal double Height { get => this.height; set => this.height = value; }

        internal XYZ Location { get => this.location; set => this.location = value; }

        internal bool PlaceOnSheet { get => this.placeOnSheet; set => this.placeOnSheet = value; }

        internal string Title { get => this.title; set => this.title = value; }

        internal ElementId ViewTemplateId { get => this.viewTemplateId; set => this.viewTemplateId = value; }

        internal string ViewLabel { get => this.viewType; set => this.viewType = value; }

        internal ViewFamilyType ViewType { get => this.viewTypeId; set => this.viewTypeId = value; }

        internal double Width { get => this.width; set => this.width = value; }

        protected Viewport CreatedViewport { get => this.createdViewport; set => this.createdViewport = value; }

        /// <summary>
        /// Sets the scale of the view so that it fits the assembly
        /// </summary>
        /// <param name="view">View to be scaled</param>
        /// <param name="viewSize">Size to use instead of the view's crop box</param>
        internal void CenterViewOnSheet(View view, UV viewSize = null)
        {
            // Only the scale changes here; the view is not moved or placed on a sheet.
            view.Scale = this.ComputeViewScale(view, viewSize);
        }

        /// <summary>
        /// Returns the location of the view on the sheet
        /// </summary>
        /// <param name="view">View with crop region to get offset of</param>
        /// <param name="overrideHeight">Height to manually override the offset with set manually</param>
        /// <returns></returns>
        internal XYZ ComputeSheetLocation(View view, double overrideHeight = 0)
        {
            // Override falls back to the crop box X extent, then to Height, when each value is
            // almost equal to its table value.
            if (NumericExtensions.IsAlmostEqualTo(overrideHeight, ConstantTable.ReadDouble(13864), null))
            {
                // The crop box X extent replaces the argument, so callers passing the matching
                // table value get a size taken from the view itself.
                overrideHeight = view.CropBox.Max.X - view.CropBox.Min.X;
                if (NumericExtensions.IsAlmostEqualTo(overrideHeight, ConstantTable.ReadDouble(13872), null))
                {
                    overrideHeight = this.Height;
                }
            }

            // X is offset by a table fraction of Width and Y by the same kind of fraction of the
            // chosen height, while Z is fixed by the table.
            return new XYZ(this.Location.X + this.Width / ConstantTable.ReadDouble(13880), this.Location.Y + overrideHeight / ConstantTable.ReadDouble(13888), ConstantTable.ReadDouble(13896));
        }

        /// <summary>
        /// Computes the scale the view needs to fit the assembly
        /// </summary>
        /// <param name="view">View to retrieve size from</param>
        /// <param name="viewSize">Size to use instead of the view's crop box</param>
        /// <returns>Returns the new scale of the view</returns>
        internal int ComputeViewScale(View view, UV viewSize = null)
        {
            // The crop box size is the default; a non-null viewSize replaces both values, so
            // TryPlaceOnSheet can pass the measured viewport outline instead.
            double viewWidth = view.CropBox.Max.X - view.CropBox.Min.X;
            double viewHeight = view.CropBox.Max.Y - view.CropBox.Min.Y;
            if (viewSize != null)
            {
                viewWidth = viewSize.U;
                viewHeight = viewSize.V;
            }

            // The ratio compares the view's shape with the slot's. Example: Height 2, Width 4, a
            // view of 10 by 3 at scale 48 gives 2/4*3 = 1.5, which is not above 10, so the factor
            // is 10/2 = 5 and the result is ceil(48*5) = 240.
            double scaleByHeight = this.Height / this.Width * viewHeight > viewWidth ? viewHeight / this.Width : viewWidth / this.Height;
            // The ceiling rounds the scale up, so the fitted view never comes out larger than the
            // computed fit.
            return (int)Math.Ceiling(view.Scale * scaleByHeight);
        }

        /// <summary>
        /// Reads the view settings from the provided assembly
        /// </summary>
        /// <param name="info">Holds data about which assembly information to use</param>
        /// <param name="doc">Document to be modified</param>
        internal virtual void Configure(ElementContext info, Document doc)
        {
            // Title and ViewLabel both use Name in place of an empty value.
            this.Title = StringExtensions.OrIfEmpty(info.Title, info.Name);
            this.Location = info.Start.Origin;
            // Width and Height come from the corner difference and are not made positive.
            this.Width = info.End.Origin.X - info.Start.Origin.X;
            this.Height = info.End.Origin.Y - info.Start.Origin.Y;
            this.PlaceOnSheet = info.PlaceOnSheet;

            //Adds the view template
            View viewTemplate = RevitExtensions.FindElementByName<View>(doc, info.TemplateName, view => view.IsTemplate, ConstantTable.ReadInt32(13904) != 0);
            // An unfound template leaves InvalidElementId rather than null, so later code can
            // compare ids without a null check.
            this.ViewTemplateId = viewTemplate?.Id ?? ElementId.InvalidElementId;

            //Adds the view type
            string viewTypeName = RevitExtensions.GetParameterValue<string>(info.DrivingAnnotation, ParameterIds.ReadString(66161), null, (ParameterScope)ConstantTable.ReadInt32(13908));
            this.ViewType = RevitExtensions.FindElementByName<ViewFamilyType>(doc, viewTypeName, null, ConstantTable.ReadInt32(13912) != 0);
            this.ViewLabel = StringExtensions.OrIfEmpty(info.Label, info.Name);
        }

        /// <summary>
        /// Places the view on the sheet, scaling it to fit the viewport
        /// </summary>
        /// <param name="sheet">Sheet to place the view on</param>
        /// <param name="view">View to be placed</param>
        /// <param name="viewTypeId">Id of the view type</param>
        public bool TryPlaceOnSheet(ViewSheet sheet, View view, ElementId viewTypeId)
        {
            Document doc = view.Document;
            // Placement is skipped when placing is turned off, when Revit will not accept the view
            // on this sheet, or when the crop box has no X extent, which would make the fit
            // meaningless.
            if (this.PlaceOnSheet
                && Viewport.CanAddViewToSheet(doc, sheet.Id, view.Id)
                && !NumericExtensions.IsAlmostEqualTo(view.CropBox.Max.X, view.CropBox.Min.X, null))
            {
                // Trial placement, rescale, deletion and final placement all run in one
                // transaction named after the title.
                RevitExtensions.RunInTransaction(doc, string.Format(ParameterIds.ReadString(66180), this.Title), () =>
                {
                    // A trial viewport is placed only to measure the box outline Revit gives it at
                    // the current scale.
                    Viewport viewport = this.PlaceViewport(ConstantTable.ReadInt32(72160) != 0, doc, sheet.Id, view.Id, view, viewTypeId);
                    Outline outline = viewport.GetBoxOutline();
                    UV viewportSize = new UV(outline.MaximumPoint.X - outline.MinimumPoint.X, outline.MaximumPoint.Y - outline.MinimumPoint.Y);
                    int scale = this.ComputeViewScale(view, viewportSize);
                    // The new scale is applied only above a table threshold; otherwise the view
                    // keeps its scale.
                    if (scale > ConstantTable.ReadInt32(72164))
                    {
                        view.Scale = scale;
                    }

                    // The trial viewport is deleted and a new one is placed, so the kept viewport
                    // reflects the new scale and is centred by a fresh ComputeSheetLocation.
                    doc.Delete(viewport.Id);
                    // Storing the viewport here lets RepositionViewport move it later.
                    this.CreatedViewport = this.PlaceViewport(ConstantTable.ReadInt32(72168) != 0, doc, sheet.Id, view.Id, view, viewTypeId);
                });
                return ConstantTable.ReadInt32(13920) != 0;
            }

            return ConstantTable.ReadInt32(13916) != 0;
        }

        /// <summary>
        /// Places the view on the sheet at its location in the slot; the viewport takes the given
        /// type unless the default type is kept or the id is invalid.
        /// </summary>
        private Viewport PlaceViewport(bool keepDefaultType, Document doc, ElementId sheetId, ElementId viewId, View view, ElementId viewTypeId)
        {
            // The location is computed with the default override of 0, so the crop box and Height
            // rules in ComputeSheetLocation decide the vertical offset.
            Viewport viewport = Viewport.Create(doc, sheetId, viewId, this.ComputeSheetLocation(view));
            if (!keepDefaultType && viewTypeId != ElementId.InvalidElementId)
            {
                viewport.ChangeTypeId(viewTypeId);
            }

            return viewport;
        }

        /// <summary>
        /// Hides the elements of the view that match the parameter filter of the value, except
        /// the excluded ones.
        /// </summary>
        protected static void HideFilteredElements(Document doc, View view, string filterValue, ICollection<ElementId> excludedElementIds)
        {
            var collector = new FilteredElementCollector(doc, view.Id).WherePasses(FilterHelpers.CreateParameterFilter(doc, filterValue));

            // Excluding is called only with a non-empty set, because the Revit API rejects an
            // empty exclusion set.
            if (excludedElementIds.Any())
            {
                collector = collector.Excluding(excludedElementIds);
            }

            ICollection<ElementId> idsToHide = collector.ToElementIds();

            // A transaction is opened only when there are elements to hide.
            if (idsToHide.Any())
            {
                RevitExtensions.RunInTransaction(doc, StringKeys.keyTransactionName_ChartingPlanFC, () => view.HideElements(idsToHide));
            }
        }

        /// <summary>
        /// Keeps a note about the view that the builder makes.
        /// </summary>
        internal void AddNote(string note)
        {
            // Notes are appended in call order, and duplicates are kept.
            this.notes.Add(note);
        }

        public void RepositionViewport()
        {
            if (this.CreatedViewport == null)
            {
                return;
            }

            // The view is looked up again from the viewport's ViewId, and the location is
            // recomputed with a table override so the crop box and Height rules apply again.
            XYZ location = this.ComputeSheetLocation((View)this.CreatedViewport.Document.GetElement(this.CreatedViewport.ViewId), ConstantTable.ReadDouble(13940));
            this.CreatedViewport.SetBoxCenter(location);
        }

        public static void DrawViewBoundary(View view, double angle)
        {
            Document doc = view.Document;
            // Element ids are collected in one crop state, then the state is switched and the view
            // regenerated, so the first new element that shows up is taken as the crop region
            // element.
            view.CropBoxActive = ConstantTable.ReadInt32(13948) != 0;
            // Regenerate is needed so the collector sees the elements of the changed crop state.
            doc.Regenerate();
            ICollection<ElementId> elementIds = new FilteredElementCollector(doc, view.Id).ToElementIds();
            view.CropBoxActive = ConstantTable.ReadInt32(13952) != 0;
            doc.Regenerate();
            Element cropElement = new FilteredElementCollector(doc, view.Id).Excluding(elementIds).FirstElement();
            // Without a crop element there is nothing to rotate.
            if (cropElement == null)
            {
                return;
            }

            BoundingBoxXYZ cropBox = view.CropBox;
            // The rotation axis is a vertical line through a table-scaled sum of the crop box
            // corners; RotateElement takes the angle in radians.
            XYZ center = ConstantTable.ReadDouble(13956) * (cropBox.Max + cropBox.Min);
            Line axis = Line.CreateBound(center, center + XYZ.BasisZ);
            ElementTransformUtils.RotateElement(doc, cropElement.Id, axis, angle);
        }

        public XYZ GetElementPoint(Element element)
        {
            if (element == null)
            {
                return null;
            }

            View3D view3D = RevitExtensions.GetOrCreate3DView(element.Document, ViewFilterCache.ViewFilter);
            // Only curves whose direction Z equals the table value exactly are kept; the exact
            // comparison means nearly equal values are dropped.
            IEnumerable<Line> lines = CollectionHelper.WhereNotNull(RevitExtensions.CreateViewContext(element, view3D, ConstantTable.ReadInt32(13964) != 0).Curves.Cast<Line>())
                .Where(line => line.Direction.Z == ConstantTable.ReadDouble(72136));
            Func<Line, double> keySelector = line => line.Length;
            // The result is the direction of the first line in length order, not a point on the
            // element.
            return QueryHelpers.FirstItem<Line>(QueryHelpers.OrderByKey<Line, double>(lines, keySelector)).Direction;
        }

        private static (Element, TransformedBox, double)[] GetScoredElements(Document doc)
        {
            View3D view3D = RevitExtensions.GetOrCreate3DView(doc, ViewFilterCache.ViewFilter);
            // Each detail curve element gives one tuple of element, box and score, measured in a
            // shared 3D view.
            return RevitExtensions.GetDetailCurveElements(doc).Select(element => ScoreElement(element, view3D)).ToArray();
        }

        private static (Element, TransformedBox, double) ScoreElement(Element element, View3D view3D)
        {
            Line[] lines = RevitExtensions.CreateViewContext(element, view3D, ConstantTable.ReadInt32(72172) != 0).Curves.Cast<Line>().ToArray();
            // minAngle holds the lowest origin Z among the lines, and the lines at that height
            // form the bottom outline.
            double minAngle = lines.Min(line => line.Origin.Z);
            Line[] bottomLines = lines
                .Where(line => NumericExtensions.IsAlmostEqualTo(line.Origin.Z, minAngle, InstanceHolder0444.GetTolerance()))
                .Where(line => NumericExtensions.IsAlmostEqualTo(line.Direction.Z, ConstantTable.ReadDouble(72144), InstanceHolder0444.GetTolerance()))
                .ToArray();
            // The height comes from the first line collinear with the Z axis within the table
            // tolerance.
            double height = lines.First(line => RevitExtensions.IsCollinearWith(line.Direction, XYZ.BasisZ, ConstantTable.ReadDouble(72152))).Length;
            double[] lengths = bottomLines.Select(line => line.Length).ToArray();
            // The score is the mean length times the total length. Example: bottom lengths 2, 2, 4
            // and 4 give 3 * 12 = 36.
            double score = lengths.Average() * lengths.Sum();
            return (element, CreateTransformedBox(bottomLines, height), score);
        }

        public static Element FindBestElement(Document doc, TransformedBox targetScore)
        {
            IEnumerable<(Element, TransformedBox, double)> matches = GetScoredElements(doc)
                .Where(scored => scored.Item2 != null && scored.Item2.Overlaps(targetScore));
            // The first element in score order is returned, or null when nothing overlaps the
            // target.
            return QueryHelpers.OrderByScore<(Element, TransformedBox, double), double>(matches, scored => scored.Item3)
                .Select(scored => scored.Item1)
                .FirstOrDefault();
        }

        private static TransformedBox CreateTransformedBox(Line[] lines, double height)
        {
            // Only a set with the table's exact line count is turned into a box; other counts give
            // null.
            if (lines.Length != ConstantTable.ReadInt32(13968))
            {
                return null;
            }

            // The reference direction is that of the first line in length order, and lines
            // collinear with it form the aligned set, which must also have the table's count.
            XYZ origin = QueryHelpers.FirstItem<Line>(QueryHelpers.OrderByKey<Line, double>(lines, line => line.Length)).Direction;
            Line[] alignedLines = lines.Where(line => RevitExtensions.IsCollinearWith(line.Direction, origin, ConstantTable.ReadDouble(72176))).ToArray();
            if (alignedLines.Length != ConstantTable.ReadInt32(13972))
            {
                return null;
            }

            // The collinearity flag is turned into 1 or 0 and matched against the table value,
            // which selects lines by whether or not they run along the reference direction. A
            // point of one aligned line is projected onto each selected line.
            IEnumerable<XYZ> intersections = lines
                .Where(line => (RevitExtensions.IsCollinearWith(line.Direction, origin, ConstantTable.ReadDouble(72184)) ? 1 : 0) == ConstantTable.ReadInt32(72192))
                .Select(line => ProjectPointOnLine(alignedLines[ConstantTable.ReadInt32(72196)].Origin, line));
            // Projecting those points onto another aligned line gives the opposite corners, and
            // the first and last of them are appended to form the corner list.
            IEnumerable<XYZ> projections = intersections.Select(point => ProjectPointOnLine(point, alignedLines[ConstantTable.ReadInt32(72200)]));
            XYZ[] corners = CollectionHelper.Append(CollectionHelper.Append(intersections, projections.First()), projections.Last()).ToArray();

            // The box frame starts at one corner, and its X and Y axes come from normalized
            // differences between corners chosen by the table. BasisZ keeps the value set by
            // CreateTranslation.
            Transform transform = Transform.CreateTranslation(corners[ConstantTable.ReadInt32(13976)]);
            transform.BasisX = (corners[ConstantTable.ReadInt32(13980)] - corners[ConstantTable.ReadInt32(13984)]).Normalize();
            transform.BasisY = (corners[ConstantTable.ReadInt32(13988)] - corners[ConstantTable.ReadInt32(13992)]).Normalize();

            // The corners are mapped into the frame so the box extents can be taken as local
            // minimums and maximums.
            XYZ[] localCorners = corners.Select(point => transform.Inverse.OfPoint(point)).ToArray();
            double maxX = localCorners.Max(point => point.X);
            double maxY = localCorners.Max(point => point.Y);
            double minX = localCorners.Min(point => point.X);
            double minY = localCorners.Min(point => point.Y);
            double bottom = ConstantTable.ReadDouble(13996);
            // The vertical extent runs from a table base up by the measured height, so the box
            // does not use the lines' own Z.
            double top = bottom + height;
            return new TransformedBox(transform, new XYZ(maxX, maxY, top), new XYZ(minX, minY, bottom));
        }

        internal static XYZ ProjectPointOnLine(XYZ point, Line line)
        {
            // Line.Project gives the closest point on the bound line, and a null result is passed
            // on to the caller as null.
            IntersectionResult result = line.Project(point);
            if (result == null)
            {
                return null;
            }

            return result.XYZPoint;
        }
    }
}
