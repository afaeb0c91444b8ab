/*
 * Binds a DevExpress column view over rows of type T to a Revit document, routing the view's
 * styling, editor, unbound-data, sorting, validation and data-source events to the binder's own
 * handlers. The constructor captures the grid, view and document first, checks the editable-host
 * case, then subscribes handlers and snapshots the view's current columns with their binding info.
 * Navigator setup runs only when revert is requested, while hidden bulk-edit and data-table
 * buttons are added in every case, followed by grid-state setup and a Leave handler.
 */
using Autodesk.Revit.DB;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.UI;
using Autodesk.Revit.Attributes;

namespace alleBex
{
    internal partial class ColumnGridBinder<T> where T : new()
    {
        /// <summary>
        /// Static in a generic class, so one image list exists per closed type
        /// ColumnGridBinder&lt;T&gt;, shared by all its instances.
        /// </summary>
        private static ImageList GridNavigatorImages;

        private readonly bool InDockPane;

        private NavigatorCustomButton DuplicateButton;
        private NavigatorCustomButton DuplicateButtonSpacer;

        private readonly GridControl Grid;
        private readonly ColumnView View;
        private readonly Document Document;

        private readonly System.Drawing.Color ReadOnlyRowColor = InstanceHolder914.ec8891c8d34aaa140386e906e3845576110();
        private readonly System.Drawing.Color ReadOnlyColumnColor = ColumnEditorBinder.DefaultBackColor;

        /// <summary>
        /// Built once in the constructor from the columns the view holds at that moment; columns
        /// added later have no entry here.
        /// </summary>
        private readonly Dictionary<GridColumn, ColumnBinding> Columns;

        private Action<int> customDuplicateAction;
        private string bulkUpdateText;
        private Action<GridColumn, object> bulkUpdateApplyAction;
        private Action afterBulkUpdateComplete;
        private GridColumn[] includeInBulkUpdate;
        private GridColumn[] excludeFromBulkUpdate;
        private Func<Dictionary<GridColumn, IEnumerable<string>>> columnTextProvider;
        private NavigatorCustomButton exportButton;
        /// <summary>
        /// Starts as an empty delegate, so it can be invoked after a duplicate without a null
        /// check.
        /// </summary>
        private Action<T, T> afterDuplicate = (original, duplicate) => { };

        /// <summary>
        /// Dictionary storing user defined information linked to specific grid columns
        /// </summary>
        internal System.Collections.Generic.Dictionary<DevExpress.XtraGrid.Columns.GridColumn, System.Nullable<UnitSettings>> UserDefinedColumnInfo { get; } = new Dictionary<GridColumn, System.Nullable<UnitSettings>>();


        private readonly bool HasGridStates;

        private readonly Control ParentControl;

        /// <summary>
        /// Predicate for determining if row is read-only; by default no row is.
        /// </summary>
        private System.Func<T, bool> ItemReadOnlyPredicate { get; set; } = _ => false;

        private bool dimReadOnlyColumns;

        /// <summary>
        /// Plain wrapper over dimReadOnlyColumns with no extra logic on get or set.
        /// </summary>
        private bool DimReadOnlyColumnsValue
        {
            get
            {
                return this.dimReadOnlyColumns;
            }
            set
            {
                this.dimReadOnlyColumns = value;
            }
        }

        /// <summary>
        /// Column for checkbox indicating PendingRequest status
        /// </summary>
        public DevExpress.XtraGrid.Columns.GridColumn PendingStatusColumn { get; }

        /// <summary>
        /// Column for checkbox indicating ErrorRequest status
        /// </summary>
        public DevExpress.XtraGrid.Columns.GridColumn ErrorStatusColumn { get; }

        private readonly List<Action> ExecuteBeforeShow = new List<Action> { };


        /// <summary>
        /// Evaluated on every read from the grid's current host rather than cached, so its result
        /// can change if the grid is re-hosted.
        /// </summary>
        private bool IsEditable => InstanceHolder666.ec7a59ad40f5a883eaa70a722c8e5266cb0(Grid) == ControlHolder.Host;

        public ColumnGridBinder(
            ColumnView view, Document document, bool hasGridStates,
            Control parentControl, bool inDockPane, bool showRevert
        )
        {

            Grid = view.GridControl;
            View = view;
            this.InDockPane = inDockPane;
            // A null document falls back to a shared document from ResourceSource, so Document is
            // never null when the argument is null.
            this.Document = document ?? ResourceSource.eccd7aa3b56e4a3d7a47046113fa89fbb60;
            HasGridStates = hasGridStates;
            ParentControl = parentControl;

            // An editable grid needs a parent control; without one the constructor throws
            // ArgumentException before any event is subscribed.
            if (IsEditable)
            {
                if (ParentControl == null)
                    throw new ArgumentException(ParameterIds.ecb441b6ba8da89dcfb8896454cf73b9af0(58105));
            }



            // Row cell styling and per-cell editors exist only on GridView, so other column views
            // such as layout views skip these subscriptions.
            var gridView = View as GridView;

            if (gridView != null)
            {
                //  Retrieve Pending & Error status columns for conditional row styling
                if (!IsEditable)
                {
                    // Status columns are created only for a non-editable grid whose row type
                    // matches this type handle; in every other case PendingStatusColumn and
                    // ErrorStatusColumn stay null.
                    if (System.Type.GetTypeFromHandle(UsedFormTypeHandle.GetTypeHandle()) == typeof(T))
                    {
                        ChangeTrackerGridExtensions.CreateStatusColumns(gridView, out var pendingColumn, out var errorColumn);
                        PendingStatusColumn = pendingColumn;

                        ErrorStatusColumn = errorColumn;
                    }
                }



                gridView.RowCellStyle += this.OnRowCellStyle;
                gridView.CustomRowCellEdit += this.OnCustomRowCellEdit;
            }

            // These handlers are attached for any ColumnView, not just GridView.
            View.CustomUnboundColumnData += this.OnCustomColumnData;
            View.ShowingEditor += this.OnShowingEditor;
            // Both DataSourceChanged handlers run in the order they are added, so
            // OnDataSourceChanged finishes before OnDataSourceChangedSelectRow.
            View.DataSourceChanged += this.OnDataSourceChanged;
            View.DataSourceChanged += this.OnDataSourceChangedSelectRow;
            View.CellValueChanged += this.OnCellValueChanged;
            View.CustomColumnSort += this.CompareCustomColumn;
            View.ValidatingEditor += this.OnEditorValidating;


            // Maps each column to the binding info returned by GetInfo; lookups in Columns depend
            // on this snapshot.
            Columns = view.Columns.ToDictionary(x => x, x => x.GetInfo());
            // Without showRevert the navigator setup is skipped, but the two hidden custom buttons
            // below are still added.
            if (showRevert)
            {
                SetupNavigator();
            }
            // The bulk-edit and data-table buttons start hidden; the binder's calls that configure
            // them find them by their tags, with or without the rest of the navigator.
            NavigatorCustomButton bulkEditButton = Grid.EmbeddedNavigator.Buttons.CustomButtons.Add();
            bulkEditButton.Tag = alleBexCustomNavigatorButtons.BulkEditButton;
            bulkEditButton.Visible = false;
            NavigatorCustomButton dataTableButton = Grid.EmbeddedNavigator.Buttons.CustomButtons.Add();
            dataTableButton.Tag = "AddToDataTable";
            dataTableButton.Visible = false;
            EnableGridStates();
            // Attached last, after grid states are enabled, so leaving the grid is handled only
            // once setup is complete.
            Grid.Leave += LBVC_Leave;

        }
    }

}
