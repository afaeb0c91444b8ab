/*
 * Builds a grid form that gathers point family instances, scope points and, optionally,
 * linked-document points into one bindable list, with coordinates expressed relative to a chosen
 * origin. The constructor reads the survey point, the project base point, the angle to true north
 * and the stored coordinate configuration. It fills both look-up editors, then calls ApplyOrigin
 * before RefreshPoints, because RefreshPoints hands the CoordinateSystem transform built by
 * ApplyOrigin to GetScopePoints. RefreshPoints rebuilds Points and numbers its entries through
 * ApplyNumberForPoint, which keeps DefaultOrLastUsedNumberForPoint as the seed for the next
 * number.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Autodesk.Revit.DB;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using alleBex.Core.Revit.UI;
using alleBex.Core.Revit.Utility.Extensions;

namespace alleBex.Core.Revit.Points.Forms
{
    internal partial class PointManager : ValidatedForm
    {
        #region ----------------------------------------------=| Controls |=----------------------------------------------
        private IContainer components;
        private GridControl CoordinatesGridControl;
        private GridView GridView;
        private GridColumn XGridColumn;
        private GridColumn YGridColumn;
        private GridColumn ZGridColumn;
        private GridColumn DescriptionGridColumn;
        private ConfigurationFormAction ConfigurationFormAction;
        private GridColumn NumberGridColumn;
        private GridColumn HostGridColumn;
        private GridColumn IsNestedGridColumn;
        private GridColumn LayerGridColumn;
        private GridColumn TypeNameGridColumn;
        private BarManager BarManager;
        private Bar Bar;
        private BarButtonItem AutoButton;
        private BarButtonItem ExportGridDataButton;
        private BarButtonItem ExportPointsButton;
        private BarEditItem SelectionScopeBarEditItem;
        private RepositoryItemLookUpEdit SelectionScopeLookUpEdit;
        private BarEditItem OriginBarEditItem;
        private RepositoryItemLookUpEdit OriginLookUpEdit;
        private BarCheckItem UseTrueNorthBarCheckItem;
        private BarCheckItem IncludeDwgExportCheckItem;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private GridColumn StatusGridColumn;
        private GridColumn ExportedDateGridColumn;
        private GridColumn DocumentGridColumn;
        private BarCheckItem ShowLinkedPointsBarCheckItem;
        private BarButtonItem ImportPointsButtonItem;
        #endregion

        #region --------------------------------------------=| Properties |=--------------------------------------------

        /// <summary>
        /// Configuration read once from the document; its OriginPoint, UseTrueNorth and
        /// IncludeLinkedDocuments settings drive ApplyOrigin and RefreshPoints.
        /// </summary>
        private PointCoordinateSystemData CoordinateSystemData { get; }
        /// <summary>
        /// Snapshot of the configuration's Instance value taken when the form opens.
        /// </summary>
        private string LastSavedCoordinateSystemData { get; set; }

        private BasePoint SurveyPoint { get; }
        private BasePoint ProjectBasePoint { get; }

        internal BindingList<PointManagerData> Points { get; set; }

        private Transform CoordinateSystem { get; set; }

        /// <summary>
        /// Only points with no Origin and with Export set; PointNumbers draws on this subset, so it
        /// decides which numbers count as taken.
        /// </summary>
        private IEnumerable<PointManagerData> Points2 => this.Points.Where(x => x.Origin == null).Where(x => x.Export);

        /// <summary>
        /// Unboxes the bar editor's value, so EditValue must hold a CollectionScope; the
        /// constructor sets it before ApplyOrigin or RefreshPoints reads it.
        /// </summary>
        private RevitFamilyHelper.CollectionScope CurrentSelectionScope => (RevitFamilyHelper.CollectionScope) this.SelectionScopeBarEditItem.EditValue;

        internal string DefaultOrLastUsedNumberForPoint { get; set; }

        /// <summary>
        /// Re-evaluated on every access, so it always reflects the current contents of Points.
        /// </summary>
        private string[] PointNumbers => this.Points2.Select(x => x.Number).ToArray();

        private double AngleToTrueNorth { get; }
        #endregion

        #region --------------------------------------------=| Constructors |=-------------------------------------------
        public PointManager(RevitFamilyHelper.CollectionScope selectionScope)
        {
            InitializeComponent();

            this.SurveyPoint = GetBasePointForCategory(BuiltInCategory.OST_SharedBasePoint);
            this.ProjectBasePoint = GetBasePointForCategory(BuiltInCategory.OST_ProjectBasePoint);
            // The angle parameter may be missing; in that case the angle falls back to zero, which
            // means no rotation is applied.
            var angle = this.ProjectBasePoint.get_Parameter(BuiltInParameter.BASEPOINT_ANGLETON_PARAM);
            this.AngleToTrueNorth = angle is null ? 0.0 : angle.AsDouble();
            this.CoordinateSystemData = ResourceSource.Document.GetConfiguration<PointCoordinateSystemData>();
            this.LastSavedCoordinateSystemData = this.CoordinateSystemData.Instance;

            //SELECTION SCOPE
            ColumnEditorBinder.PopulateLookUp(this.SelectionScopeLookUpEdit, new Dictionary<RevitFamilyHelper.CollectionScope, string>() { 
                { RevitFamilyHelper.CollectionScope.SelectAll, RevitFamilyHelper.CollectionScope.SelectAll.GetDescription() },
                { RevitFamilyHelper.CollectionScope.SelectInView, RevitFamilyHelper.CollectionScope.SelectInView.GetDescription() },
                { RevitFamilyHelper.CollectionScope.SelectNonGroupedInView, RevitFamilyHelper.CollectionScope.SelectNonGroupedInView.GetDescription() }},
                "Description", StringHolder.Text);
            this.SelectionScopeBarEditItem.EditValue = selectionScope;

            //ORIGIN
            ColumnEditorBinder.PopulateLookUp(this.OriginLookUpEdit, new Dictionary<OriginPoint, string>() {
                { OriginPoint.SurveyPoint, OriginPoint.SurveyPoint.GetDescription() },
                { OriginPoint.ProjectBasePoint, OriginPoint.ProjectBasePoint.GetDescription() },
                { OriginPoint.InternalOrigin, OriginPoint.InternalOrigin.GetDescription() } },
                null, StringHolder.Text);

            this.ApplyOrigin();
            this.RefreshPoints();
            this.DefaultOrLastUsedNumberForPoint = ResourceSource.Document.GetConfiguration<PointGenerationData>().StartingPointNumber;
        }
        #endregion

        #region ---------------------------------------=| Point Number Methods |=---------------------------------------
        /// <summary>
        /// Uses the given number as the base, or the last used number when it is null.
        /// BuildUniqueName checks the base against the current exported numbers, and the result is
        /// stored so the next call continues from it.
        /// </summary>
        private string ApplyNumberForPoint(string number)
        {
            var baseNumber = number ?? this.DefaultOrLastUsedNumberForPoint;
            this.DefaultOrLastUsedNumberForPoint = RevitFamilyHelper.BuildUniqueName(baseNumber, this.PointNumbers, true).Item1;
            return this.DefaultOrLastUsedNumberForPoint;
        }
        #endregion

        #region --------------------------=| Transformation & CoordinateSystem Methods |=----------------------------

        private void ApplyOrigin()
        {
            var selectedOriginPoint = this.CoordinateSystemData.OriginPoint;
            XYZ location;
            switch (selectedOriginPoint)
            {
                case OriginPoint.InternalOrigin:
                    location = XYZ.Zero;
                    break;
                case OriginPoint.ProjectBasePoint:
                    //PROJECT BASE POINT LOCATION
                    location = this.ProjectBasePoint.Position;
                    break;
                case OriginPoint.SurveyPoint:
                    //SURVEY POINT LOCATION
                    location = this.SurveyPoint.Position.Subtract(Transform.CreateRotation(XYZ.BasisZ, this.AngleToTrueNorth).OfVector(this.SurveyPoint.SharedPosition));
                    break;
                default:
                    // Any OriginPoint value other than the three handled here throws.
                    throw new ArgumentOutOfRangeException();
            }
            var xyz = location;
            this.CoordinateSystem = Transform.Identity;
            if (this.CoordinateSystemData.UseTrueNorth)
            {
                // Revit's Multiply applies its argument first. Because the translation is
                // multiplied in afterwards, points are shifted by the negated location and then
                // rotated by minus the true-north angle. For example, a point at (8,0,0) with
                // location (6,0,0) becomes (2,0,0) before the rotation.
                this.CoordinateSystem = this.CoordinateSystem.Multiply(Transform.CreateRotation(XYZ.BasisZ, -this.AngleToTrueNorth));
            }
            this.CoordinateSystem = this.CoordinateSystem.Multiply(Transform.CreateTranslation(xyz.Negate()));
            // Points is still null during the constructor's call, because RefreshPoints has not
            // run yet. On later calls, only points with a user-defined point are passed to
            // AssignOwner again.
            var points = this.Points;
            if (points != null)
            {
                points.Where(x => x.HasUserDefinedPoint).ForEach(this.AssignOwner);
            }
            this.CoordinatesGridControl.Refresh();
        }
        #endregion

        #region ---------------------------------------=| PointManager Methods |=---------------------------------------
        private void RefreshPoints()
        {
            // The non-grouped-in-view scope forces linked points off and locks the toggle; any
            // other scope re-enables it.
            this.ShowLinkedPointsBarCheckItem.Enabled = true;
            if (this.CurrentSelectionScope == RevitFamilyHelper.CollectionScope.SelectNonGroupedInView)
            {
                this.ShowLinkedPointsBarCheckItem.Checked = false;
                this.ShowLinkedPointsBarCheckItem.Enabled = false;
            }
            FamilyInstance[] familyInstances;
            string[] errorMessages;
            RevitFamilyHelper.CollectPointInstances(ResourceSource.Document, this.CurrentSelectionScope, out familyInstances, out errorMessages);
            // The list order is collected instances first, then scope points (a null result counts
            // as empty), then linked-document points, which are added only when the configuration
            // includes linked documents.
            this.Points = new BindingList<PointManagerData>(familyInstances.Select(x => this.CreatePointData(x)).Concat(PointManagerData.GetScopePoints(ResourceSource.UIDocument, ResourceSource.Document, this.CoordinateSystem, this.CurrentSelectionScope) ?? Enumerable.Empty<PointManagerData>()).Concat(this.CoordinateSystemData.IncludeLinkedDocuments ? this.GetLinkedPointData() : Enumerable.Empty<PointManagerData>()).ToList());
            foreach (var point in this.Points)
            {
                // Only points without an Origin receive a number; PassWildCardTest gets a callback
                // that produces a unique number through ApplyNumberForPoint.
                if (point.Origin is null)
                {
                    point.Number.PassWildCardTest(() => this.ApplyNumberForPoint(point.Number));
                }
                // Reset after numbering so that the freshly loaded list starts with no tracked
                // changes.
                point.SetChangeState(ChangeTrackerState.NoChange);
            }
            // The DWG export option is shown only when the entire scope is being selected.
            this.IncludeDwgExportCheckItem.Visibility = this.IsSelectingEntireScope ? BarItemVisibility.Always : BarItemVisibility.Never;
            // The grid is rebound to the new list, because RefreshPoints replaces the BindingList
            // instance rather than editing it.
            this.CoordinatesGridControl.DataSource = this.Points;
            this.CoordinatesGridControl.Refresh();
        }
        #endregion

    }
}
