// Stand-in of the Revit API (views, sheets and viewports) for building and running alleBex without Revit.

using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    /// <summary>A view: its directions, crop box, template, hidden and isolated elements and graphic overrides.</summary>
    public class View : Element
    {
        internal readonly HashSet<ElementId> hiddenIds = new HashSet<ElementId>();
        internal readonly Dictionary<ElementId, OverrideGraphicSettings> overrides = new Dictionary<ElementId, OverrideGraphicSettings>();
        private HashSet<ElementId> isolatedIds;
        private ICollection<ElementId> nonControlledTemplateParameterIds = new List<ElementId>();

        public ViewType ViewType { get; internal set; }

        public bool IsTemplate { get; internal set; }

        public bool CanBePrinted => !IsTemplate;

        internal bool WorkPlaneShown { get; private set; }

        public void ShowActiveWorkPlane() => WorkPlaneShown = true;

        public ElementId ViewTemplateId { get; set; } = ElementId.InvalidElementId;

        public int Scale { get; set; } = 96;

        public BoundingBoxXYZ CropBox { get; set; } = new BoundingBoxXYZ { Min = new XYZ(-50, -50, -50), Max = new XYZ(50, 50, 50) };

        public bool CropBoxActive { get; set; }

        public bool CropBoxVisible { get; set; }

        public XYZ Origin { get; internal set; } = XYZ.Zero;

        public XYZ ViewDirection { get; internal set; } = XYZ.BasisZ;

        public XYZ RightDirection { get; internal set; } = XYZ.BasisX;

        public XYZ UpDirection { get; internal set; } = XYZ.BasisY;

        public SketchPlane SketchPlane { get; set; }

        public ElementId AssociatedAssemblyInstanceId { get; internal set; } = ElementId.InvalidElementId;

        public bool IsAssemblyView => AssociatedAssemblyInstanceId != ElementId.InvalidElementId;

        public void HideElements(ICollection<ElementId> elementIds)
        {
            List<ElementId> added = elementIds.Where(hiddenIds.Add).ToList();
            Document?.Change(this, () => added.ForEach(id => hiddenIds.Remove(id)));
        }

        /// <summary>Hides or shows every element of the category in this view.</summary>
        public void SetCategoryHidden(ElementId categoryId, bool hide)
        {
            // This hides only the elements that exist now, so elements of the category added later
            // still show. In Revit, the category itself is hidden, including later elements.
            List<ElementId> ids = new FilteredElementCollector(Document).WhereElementIsNotElementType().ToElements()
                .Where(e => e.Category != null && e.Category.Id == categoryId).Select(e => e.Id).ToList();
            if (hide)
                HideElements(ids);
            else
                UnhideElements(ids);
        }

        public void UnhideElements(ICollection<ElementId> elementIds)
        {
            List<ElementId> removed = elementIds.Where(hiddenIds.Remove).ToList();
            Document?.Change(this, () => removed.ForEach(id => hiddenIds.Add(id)));
        }

        /// <summary>Isolates the elements until the temporary mode is turned off.</summary>
        public void IsolateElementsTemporary(ICollection<ElementId> elementIds) => isolatedIds = new HashSet<ElementId>(elementIds);

        /// <summary>
        /// The mode is ignored: any mode reads as active while an isolation is set. Revit checks
        /// only the mode asked for.
        /// </summary>
        public bool IsInTemporaryViewMode(TemporaryViewMode mode) => isolatedIds != null;

        internal bool Shows(ElementId id) => !hiddenIds.Contains(id) && (isolatedIds == null || isolatedIds.Contains(id));

        /// <summary>
        /// The mode is ignored: any mode clears the isolation. Revit turns off only the given mode.
        /// </summary>
        public void DisableTemporaryViewMode(TemporaryViewMode mode) => isolatedIds = null;

        /// <summary>Hides for good what the temporary isolation hid.</summary>
        public void ConvertTemporaryHideIsolateToPermanent()
        {
            if (isolatedIds == null)
                return;
            HideElements(new FilteredElementCollector(Document, Id).WhereElementIsNotElementType().ToElementIds().Where(id => !isolatedIds.Contains(id)).ToList());
            isolatedIds = null;
        }

        public void SetElementOverrides(ElementId elementId, OverrideGraphicSettings overrideGraphicSettings)
        {
            overrides.TryGetValue(elementId, out OverrideGraphicSettings old);
            Document?.Change(this, () =>
            {
                if (old == null)
                    overrides.Remove(elementId);
                else
                    overrides[elementId] = old;
            });
            overrides[elementId] = overrideGraphicSettings;
        }

        public OverrideGraphicSettings GetElementOverrides(ElementId elementId) =>
            overrides.TryGetValue(elementId, out OverrideGraphicSettings settings) ? settings : new OverrideGraphicSettings();

        /// <summary>Copies the template's scale, crop and parameter values onto this view.</summary>
        public void ApplyViewTemplateParameters(View template)
        {
            Scale = template.Scale;
            foreach (Parameter source in template.parameterList.Where(p => !template.nonControlledTemplateParameterIds.Contains(p.Id)))
            {
                Parameter target = parameterList.FirstOrDefault(p => p.Definition.Name == source.Definition.Name);
                switch (source.StorageType)
                {
                    case StorageType.String:
                        target?.Set(source.AsString());
                        break;
                    case StorageType.Double:
                        target?.Set(source.AsDouble());
                        break;
                    case StorageType.Integer:
                        target?.Set(source.AsInteger());
                        break;
                    case StorageType.ElementId:
                        target?.Set(source.AsElementId());
                        break;
                }
            }
        }

        public ICollection<ElementId> GetNonControlledTemplateParameterIds() => nonControlledTemplateParameterIds.ToList();

        public void SetNonControlledTemplateParameterIds(ICollection<ElementId> newSet) => nonControlledTemplateParameterIds = newSet.ToList();

        internal static T Create<T>(Document document, ElementId typeId, string name, ViewType viewType)
            where T : View, new()
        {
            var view = new T { TypeId = typeId, ViewType = viewType };
            view.Name = name;
            return document.AddElement(view);
        }
    }

    public class View3D : View
    {
        private BoundingBoxXYZ sectionBox;

        public bool IsSectionBoxActive { get; set; }

        public static View3D CreateIsometric(Document document, ElementId viewFamilyTypeId)
        {
            var view = Create<View3D>(document, viewFamilyTypeId, "3D View", ViewType.ThreeD);
            view.ViewDirection = new XYZ(-1, 1, -1).Normalize();
            view.RightDirection = new XYZ(1, 1, 0).Normalize();
            view.UpDirection = view.RightDirection.CrossProduct(view.ViewDirection).Negate().Normalize();
            return view;
        }

        public void SetSectionBox(BoundingBoxXYZ boundingBox)
        {
            sectionBox = boundingBox;
            IsSectionBoxActive = true;
        }

        public bool IsLocked { get; private set; }

        public void SaveOrientationAndLock() => IsLocked = true;

        /// <summary>Looks along the forward direction from the eye, with the up direction up.</summary>
        public void SetOrientation(ViewOrientation3D newViewOrientation3D)
        {
            Origin = newViewOrientation3D.EyePosition;
            ViewDirection = newViewOrientation3D.ForwardDirection.Negate().Normalize();
            UpDirection = newViewOrientation3D.UpDirection.Normalize();
            RightDirection = UpDirection.CrossProduct(ViewDirection).Normalize();
        }

        /// <summary>Looks along the forward direction, keeping up as near the project's up as it can.</summary>
        public void OrientTo(XYZ forwardDirection)
        {
            ViewDirection = forwardDirection.Negate().Normalize();
            XYZ right = XYZ.BasisZ.CrossProduct(ViewDirection);
            RightDirection = right.IsZeroLength() ? XYZ.BasisX : right.Normalize();
            UpDirection = ViewDirection.CrossProduct(RightDirection).Normalize();
        }
    }

    /// <summary>A dimension (or an alignment lock) between references, owned by a view.</summary>
    public class Dimension : Element
    {
        internal readonly List<Reference> references = new List<Reference>();
    }

    public class ViewOrientation3D
    {
        public ViewOrientation3D(XYZ eyePosition, XYZ upDirection, XYZ forwardDirection)
        {
            EyePosition = eyePosition;
            UpDirection = upDirection;
            ForwardDirection = forwardDirection;
        }

        public XYZ EyePosition { get; }

        public XYZ UpDirection { get; }

        public XYZ ForwardDirection { get; }
    }

    public enum ViewType
    {
        Undefined,
        FloorPlan,
        ThreeD,
        Schedule,
        DrawingSheet,
        Section,
    }

    public class ViewPlan : View
    {
        /// <summary>A plan of the level, looking down.</summary>
        public static ViewPlan Create(Document document, ElementId viewFamilyTypeId, ElementId levelId)
        {
            var level = document.GetElement(levelId) as Level;
            var plan = Create<ViewPlan>(document, viewFamilyTypeId, level?.Name ?? "Plan", ViewType.FloorPlan);
            plan.LevelId = levelId;
            plan.Origin = new XYZ(0, 0, level?.Elevation ?? 0);
            return plan;
        }
    }

    public class ViewSection : View
    {
        /// <summary>A section whose box gives the crop; it looks along the box's -Z.</summary>
        public static ViewSection CreateSection(Document document, ElementId viewFamilyTypeId, BoundingBoxXYZ sectionBox)
        {
            var section = Create<ViewSection>(document, viewFamilyTypeId, "Section", ViewType.Section);
            section.CropBox = sectionBox;
            section.Origin = sectionBox.Transform.Origin;
            section.RightDirection = sectionBox.Transform.BasisX;
            section.UpDirection = sectionBox.Transform.BasisY;
            section.ViewDirection = sectionBox.Transform.BasisZ;
            return section;
        }
    }

    public class ViewSheet : View
    {
        public string SheetNumber { get; set; } = string.Empty;

        /// <summary>A sheet with an instance of the title block on it.</summary>
        public static ViewSheet Create(Document document, ElementId titleBlockTypeId)
        {
            var sheet = Create<ViewSheet>(document, ElementId.InvalidElementId, "Unnamed", ViewType.DrawingSheet);
            sheet.SheetNumber = (document.Elements.OfType<ViewSheet>().Count()).ToString();
            if (document.GetElement(titleBlockTypeId) is FamilySymbol titleBlock)
                FamilyInstance.Place(document, titleBlock, XYZ.Zero, sheet.Id);
            return sheet;
        }

        public ISet<ElementId> GetAllPlacedViews() =>
            new HashSet<ElementId>(Document.Elements.OfType<Viewport>().Where(v => v.SheetId == Id).Select(v => v.ViewId));
    }

    public class ViewSchedule : View
    {
        public ScheduleDefinition Definition { get; private set; }

        public static ViewSchedule CreateSchedule(Document document, ElementId categoryId)
        {
            var schedule = Create<ViewSchedule>(document, ElementId.InvalidElementId, "Schedule", ViewType.Schedule);
            schedule.Definition = new ScheduleDefinition(categoryId);
            return schedule;
        }
    }

    public class ViewFamilyType : ElementType
    {
        public ViewFamily ViewFamily { get; internal set; }
    }

    /// <summary>A view placed on a sheet; its box is the view's crop box at the view's scale.</summary>
    public class Viewport : Element
    {
        private XYZ center = XYZ.Zero;

        public ElementId SheetId { get; private set; }

        public ElementId ViewId { get; private set; }

        /// <summary>
        /// Any view not yet on a sheet passes, templates and schedules included. Revit refuses
        /// these.
        /// </summary>
        public static bool CanAddViewToSheet(Document document, ElementId viewSheetId, ElementId viewId) =>
            document.GetElement(viewSheetId) is ViewSheet && document.GetElement(viewId) is View
            && !document.Elements.OfType<Viewport>().Any(v => v.ViewId == viewId);

        /// <summary>
        /// No check is made here. Revit throws when CanAddViewToSheet would be false.
        /// </summary>
        public static Viewport Create(Document document, ElementId viewSheetId, ElementId viewId, XYZ point)
        {
            var viewport = new Viewport { SheetId = viewSheetId, ViewId = viewId, center = point, OwnerViewId = viewSheetId };
            return document.AddElement(viewport);
        }

        public void SetBoxCenter(XYZ point)
        {
            XYZ old = center;
            Document?.Change(this, () => center = old);
            center = point;
        }

        public Outline GetBoxOutline()
        {
            var view = (View)Document.GetElement(ViewId);
            XYZ half = (view.CropBox.Max - view.CropBox.Min) / (2.0 * view.Scale);
            half = new XYZ(half.X, half.Y, 0);
            return new Outline(center - half, center + half);
        }
    }

    public class ScheduleSheetInstance : Element
    {
        public ElementId ScheduleId { get; private set; }

        public XYZ Point { get; set; }

        public static ScheduleSheetInstance Create(Document document, ElementId viewSheetId, ElementId scheduleId, XYZ origin)
        {
            var instance = new ScheduleSheetInstance { ScheduleId = scheduleId, Point = origin, OwnerViewId = viewSheetId };
            return document.AddElement(instance);
        }
    }

    /// <summary>Graphic overrides; each setter returns the settings so that calls chain.</summary>
    public class OverrideGraphicSettings
    {
        public Color ProjectionLineColor { get; private set; }

        public Color CutLineColor { get; private set; }

        public Color SurfaceForegroundPatternColor { get; private set; }

        public ElementId SurfaceForegroundPatternId { get; private set; } = ElementId.InvalidElementId;

        public bool IsSurfaceForegroundPatternVisible { get; private set; } = true;

        public Color SurfaceBackgroundPatternColor { get; private set; }

        public ElementId SurfaceBackgroundPatternId { get; private set; } = ElementId.InvalidElementId;

        public Color CutForegroundPatternColor { get; private set; }

        public ElementId CutForegroundPatternId { get; private set; } = ElementId.InvalidElementId;

        public bool IsCutForegroundPatternVisible { get; private set; } = true;

        public Color CutBackgroundPatternColor { get; private set; }

        public ElementId CutBackgroundPatternId { get; private set; } = ElementId.InvalidElementId;

        public bool Halftone { get; private set; }

        public int Transparency { get; private set; }

        private OverrideGraphicSettings With(Action set)
        {
            set();
            return this;
        }

        public OverrideGraphicSettings SetProjectionLineColor(Color color) => With(() => ProjectionLineColor = color);

        public OverrideGraphicSettings SetCutLineColor(Color color) => With(() => CutLineColor = color);

        public OverrideGraphicSettings SetSurfaceForegroundPatternColor(Color color) => With(() => SurfaceForegroundPatternColor = color);

        public OverrideGraphicSettings SetSurfaceForegroundPatternId(ElementId id) => With(() => SurfaceForegroundPatternId = id);

        public OverrideGraphicSettings SetSurfaceForegroundPatternVisible(bool visible) => With(() => IsSurfaceForegroundPatternVisible = visible);

        public OverrideGraphicSettings SetSurfaceBackgroundPatternColor(Color color) => With(() => SurfaceBackgroundPatternColor = color);

        public OverrideGraphicSettings SetSurfaceBackgroundPatternId(ElementId id) => With(() => SurfaceBackgroundPatternId = id);

        public OverrideGraphicSettings SetCutForegroundPatternColor(Color color) => With(() => CutForegroundPatternColor = color);

        public OverrideGraphicSettings SetCutForegroundPatternId(ElementId id) => With(() => CutForegroundPatternId = id);

        public OverrideGraphicSettings SetCutForegroundPatternVisible(bool visible) => With(() => IsCutForegroundPatternVisible = visible);

        public OverrideGraphicSettings SetCutBackgroundPatternColor(Color color) => With(() => CutBackgroundPatternColor = color);

        public OverrideGraphicSettings SetCutBackgroundPatternId(ElementId id) => With(() => CutBackgroundPatternId = id);

        public OverrideGraphicSettings SetHalftone(bool halftone) => With(() => Halftone = halftone);

        /// <summary>
        /// Any integer is kept. Revit throws for values outside 0 to 100.
        /// </summary>
        public OverrideGraphicSettings SetSurfaceTransparency(int transparency) => With(() => Transparency = transparency);
    }

    /// <summary>Views of an assembly: each is tied to the assembly and shows only its members.</summary>
    public static class AssemblyViewUtils
    {
        private static T ForAssembly<T>(T view, Document document, ElementId assemblyInstanceId, ElementId viewTemplateId, bool isAssigned)
            where T : View
        {
            var assembly = (AssemblyInstance)document.GetElement(assemblyInstanceId);
            view.AssociatedAssemblyInstanceId = assemblyInstanceId;
            view.Name = assembly.Name + " " + view.Name;
            if (isAssigned)
                view.ViewTemplateId = viewTemplateId;
            else if (document.GetElement(viewTemplateId) is View template)
                view.ApplyViewTemplateParameters(template);
            ICollection<ElementId> members = assembly.GetMemberIds();
            view.HideElements(document.Elements.Where(e => !members.Contains(e.Id) && e.Id != view.Id).Select(e => e.Id).ToList());
            return view;
        }

        public static ViewSection CreateDetailSection(Document document, ElementId assemblyInstanceId, AssemblyDetailViewOrientation viewOrientation, ElementId viewTemplateId, bool isAssigned) =>
            ForAssembly(View.Create<ViewSection>(document, ElementId.InvalidElementId, viewOrientation.ToString(), ViewType.Section), document, assemblyInstanceId, viewTemplateId, isAssigned);

        public static View3D Create3DOrthographic(Document document, ElementId assemblyInstanceId, ElementId viewTemplateId, bool isAssigned) =>
            ForAssembly(View3D.CreateIsometric(document, ElementId.InvalidElementId), document, assemblyInstanceId, viewTemplateId, isAssigned);

        public static ViewSchedule CreatePartList(Document document, ElementId assemblyInstanceId, ElementId viewTemplateId, bool isAssigned) =>
            ForAssembly(ViewSchedule.CreateSchedule(document, ElementId.InvalidElementId), document, assemblyInstanceId, viewTemplateId, isAssigned);

        public static ViewSchedule CreateSingleCategorySchedule(Document document, ElementId assemblyInstanceId, ElementId scheduleCategoryId, ElementId viewTemplateId, bool isAssigned) =>
            ForAssembly(ViewSchedule.CreateSchedule(document, scheduleCategoryId), document, assemblyInstanceId, viewTemplateId, isAssigned);
    }

    public static class ElementTransformUtils
    {
        public static void MoveElement(Document document, ElementId elementToMove, XYZ translation) =>
            document.GetElement(elementToMove).Location?.Move(translation);

        public static void RotateElements(Document document, ICollection<ElementId> elementsToRotate, Line axis, double angle)
        {
            foreach (ElementId id in elementsToRotate)
                RotateElement(document, id, axis, angle);
        }

        /// <summary>Turns the element's location about the axis.</summary>
        public static void RotateElement(Document document, ElementId elementToRotate, Line axis, double angle)
        {
            Element element = document.GetElement(elementToRotate);
            Transform rotation = Transform.CreateRotationAtPoint(axis.Direction, angle, axis.Origin);
            switch (element.Location)
            {
                case LocationPoint point:
                    point.Point = rotation.OfPoint(point.Point);
                    point.Rotation += axis.Direction.Z >= 0 ? angle : -angle;
                    break;
                case LocationCurve curve:
                    curve.Curve = curve.Curve.CreateTransformed(rotation);
                    break;
            }
        }

        /// <summary>Copies the elements into the destination document, moved by the transform.</summary>
        public static ICollection<ElementId> CopyElements(Document sourceDocument, ICollection<ElementId> elementsToCopy, Document destinationDocument, Transform transform, CopyPasteOptions options)
        {
            // The options are ignored here. Revit uses them when copied types clash by name.
            var copies = new List<ElementId>();
            foreach (ElementId id in elementsToCopy)
            {
                Element copy = ModelFile.Copy(sourceDocument.GetElement(id), destinationDocument);
                if (transform != null && copy.Location is LocationPoint point)
                    point.Point = transform.OfPoint(point.Point);
                else if (transform != null && copy.Location is LocationCurve curve)
                    curve.Curve = curve.Curve.CreateTransformed(transform);
                copies.Add(copy.Id);
            }
            return copies;
        }
    }

    public class CopyPasteOptions
    {
    }

    public class SaveAsOptions
    {
        public bool OverwriteExistingFile { get; set; }
    }

    public class DWGExportOptions
    {
        public bool MergedViews { get; set; }
    }
}
