using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.Points.Forms
{
    /// <summary>
    /// One row of the point manager: a point family instance (or a point not placed yet), its
    /// number, layer and description, and its location shown in the manager's coordinate system.
    /// </summary>
    internal class PointManagerData : IStatusProvider
    {
        public PointManagerData()
        {
            StatusInfo = new ChangeTracker(true, Validate);
        }

        public PointManagerData(FamilyInstance instance, Transform manager)
            : this()
        {
            Instance = instance;
            Manager = manager;
            Refresh();
        }

        public ChangeTracker StatusInfo { get; }

        /// <summary>
        /// Each validator returns an error text, or null when the row is valid.
        /// </summary>
        public List<Func<string>> Validators { get; } = new List<Func<string>>();

        public FamilyInstance Instance { get; set; }

        public Element Element => Instance;

        /// <summary>
        /// The coordinate system that X, Y and Z are shown in: it maps model coordinates to shown
        /// ones.
        /// </summary>
        public Transform Manager { get; set; } = Transform.Identity;

        /// <summary>
        /// The point in model coordinates.
        /// </summary>
        public XYZ Location { get; set; }

        public bool IsLocationChanged { get; private set; }

        public bool HasUserDefinedPoint => Location != null;

        public string Number { get; set; }

        /// <summary>
        /// The layer of the point.
        /// </summary>
        public string Name { get; set; }

        public string Layer
        {
            get => Name;
            set => Name = value;
        }

        public string Description { get; set; }

        public string Type { get; set; }

        public string Host => Instance?.Host?.Name;

        public bool IsNested => Instance?.SuperComponent != null;

        public Document Document => Instance?.Document ?? ResourceSource.Document;

        public bool IsLinkedPoint { get; set; }

        public bool IsLinked => IsLinkedPoint || Document.IsLinked;

        /// <summary>
        /// The linked model that the point comes from; null for the model's own points.
        /// </summary>
        public Document Origin => IsLinked ? Document : null;

        public bool Export { get; set; } = true;

        public string Status => this.GetChangeState().GetDisplayText();

        public DateTime? ExportedDate { get; set; }

        public double X
        {
            get => ShownPoint.X;
            set => ShownPoint = new XYZ(value, ShownPoint.Y, ShownPoint.Z);
        }

        public double Y
        {
            get => ShownPoint.Y;
            set => ShownPoint = new XYZ(ShownPoint.X, value, ShownPoint.Z);
        }

        public double Z
        {
            get => ShownPoint.Z;
            set => ShownPoint = new XYZ(ShownPoint.X, ShownPoint.Y, value);
        }

        private XYZ ShownPoint
        {
            get => Location == null ? XYZ.Zero : Manager.OfPoint(Location);
            set
            {
                Location = Manager.Inverse.OfPoint(value);
                IsLocationChanged = true;
            }
        }

        /// <summary>
        /// The parameter that ParameterValue is written to; null writes it to the ID parameter.
        /// </summary>
        public string TargetParameter { get; set; }

        public bool UseIdParameter => TargetParameter == null || TargetParameter == RevitFamilyHelper.ParameterNames.PointIdName;

        public string ParameterValue => Number;

        /// <summary>
        /// Set before the model is written and cleared once the row has been written.
        /// </summary>
        public bool HasChanges { get; set; }

        public bool IsModified => this.GetChangeState() == ChangeTrackerState.Modified;

        public bool IsNew => this.GetChangeState() == ChangeTrackerState.New;

        public bool Exists => Instance != null && Instance.IsValidObject;

        public bool IsPlaced => !string.IsNullOrEmpty(Number);

        /// <summary>
        /// A row without a location is placed at the origin of the shown coordinates.
        /// </summary>
        public void PrepareForSave()
        {
            if (Location == null)
            {
                ShownPoint = XYZ.Zero;
            }
        }

        /// <summary>
        /// Reads the number, layer, description, type and location again from the instance.
        /// </summary>
        public void Refresh()
        {
            if (!Exists)
            {
                return;
            }
            Number = RevitExtensions.GetParameterValue<string>(Instance, RevitFamilyHelper.ParameterNames.PointIdName);
            Name = RevitExtensions.GetParameterValue<string>(Instance, RevitFamilyHelper.ParameterNames.PointLayerName);
            Description = RevitExtensions.GetParameterValue<string>(Instance, RevitFamilyHelper.ParameterNames.PointDescriptionName);
            Type = Instance.Symbol?.Name;
            Location = (Instance.Location as LocationPoint)?.Point;
            IsLocationChanged = false;
        }

        /// <summary>
        /// A surveyed point for the export, in the shown coordinates.
        /// </summary>
        public SurveyPoint2 ToSurveyPoint()
        {
            return new ElementPointSource(Instance)
            {
                Name = Number,
                Description = Description,
                Layer = Layer,
                X = X,
                Y = Y,
                Z = Z
            };
        }

        /// <summary>
        /// The selected elements of the scope that are not point instances but have a location
        /// point: each becomes a new point at that location. Null when nothing is selected.
        /// </summary>
        internal static IEnumerable<PointManagerData> GetScopePoints(UIDocument uiDocument, Document document, Transform coordinateSystem, RevitFamilyHelper.CollectionScope scope)
        {
            ICollection<ElementId> selectedIds = uiDocument?.Selection.GetElementIds();
            if (selectedIds == null || selectedIds.Count == 0)
            {
                return null;
            }
            return selectedIds
                .Select(document.GetElement)
                .Where(element => element != null && element.Location is LocationPoint)
                .Where(element => !(element is FamilyInstance instance) || instance.Symbol?.FamilyName != RevitFamilyHelper.PointFamilyName)
                .Where(element => scope != RevitFamilyHelper.CollectionScope.SelectNonGroupedInView || element.GroupId == ElementId.InvalidElementId)
                .Select(element => new PointManagerData
                {
                    Manager = coordinateSystem,
                    Location = ((LocationPoint)element.Location).Point,
                    Description = element.Name
                })
                .ToList();
        }

        private string Validate()
        {
            return Validators.Select(validator => validator()).FirstOrDefault(message => message != null);
        }
    }
}
