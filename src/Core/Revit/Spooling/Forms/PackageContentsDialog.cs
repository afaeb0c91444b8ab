/*
 * Builds a read-only grid that lists, for each sheet record in a package group, one row per
 * element it holds, pairing the record with a flat summary of that element. The constructor passes
 * each record through Do with a ResolveSheet call, then takes its selected elements, drops any
 * flagged as fabrication-packaged or FRP components, and appends the record's assemblies. Each
 * element is wrapped in PackageContentsData and added to PackageData. On Load that list becomes
 * the grid's data source and columns are bound to tuple members. A display-text handler then
 * blanks lengths that hold the NotValid marker.
 */
using Autodesk.Revit.DB;
using DevExpress.XtraGrid.Views.Base;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Talnelia.Autodesk.Revit.PublicDefinitions;
using static Talnelia.Autodesk.Revit.PublicDefinitions.Definitions;
using static alleBex.RevitExtensions;

namespace alleBex.Core.Revit.Spooling.Forms
{
    internal class PackageContentsDialog : ValidatedForm
    {
        private System.ComponentModel.IContainer components;
        private alleBex.Core.Revit.UI.ConfigurationFormAction ConfigurationFormAction;
        private DevExpress.XtraGrid.GridControl PackageContentsGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView PackageContentsGridView;
        private DevExpress.XtraGrid.Columns.GridColumn PackageNameGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn SpoolNameGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ElementLevelGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ElementStatusGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn FamilyNameGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn FamilyTypeGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn LengthGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn PackageStatusGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn PackageLevelGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn PackageTitleBlockGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn SizeGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn CategoryGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn PackageTitleBlockTypeGridColumn;

        public PackageContentsDialog(IEnumerable<SheetRecord> packageGroup)
        {
            InitializeComponent();

            // The nested query yields one tuple per element. A record with 3 kept selected
            // elements and 2 assemblies adds 5 rows, and a record with neither adds none. Only
            // selected elements are filtered; assemblies are concatenated after the filters and
            // always kept.
            CollectionHelper.AddRange(PackageData, from package in packageGroup.Do(q => q.ResolveSheet(ViewSheetSequenceHolder.Sheets))
                                 from data in from sub in
                                                   (from element in package.GetSelectedElements()
                                                    where GetIsPackagedByFabrication(element) == false
                                                    select element).Where(q => GetIsFrpComponent(q) == false).Concat(package.GetAssemblies())
                                               select (package, new PackageContentsData(sub))
                                 select data);
        }

        /// <summary>
        /// Snapshot of one element's display values, read once in the constructor and never changed
        /// afterwards.
        /// </summary>
        internal class PackageContentsData
        {
            public PackageContentsData(Element element)
            {
                // Defaults cover fields that do not apply to one kind of element, so they show
                // NOT_APPLICABLE. Length uses NotValid (-1) because a double cannot hold that
                // text.
                FamilyName = EmptyText;
                FamilyType = EmptyText;
                Length = NotValid;
                Size = EmptyText;
                SpoolName = EmptyText;
                Status = EmptyText;

                // Assembly instances set only category, level and spool name, so family, type,
                // length and size keep their defaults. Ordinary elements keep the default spool
                // name.
                if (element is AssemblyInstance subSpool)
                {
                    CategoryName = Holder096.GetAssemblyCategoryName();
                    // A missing level gives an empty string, not NOT_APPLICABLE.
                    Level = RevitExtensions.GetLevel(subSpool)?.Name ?? "";
                    SpoolName = subSpool.Name;
                }
                else
                {
                    CategoryName = RevitExtensions.GetDisplayName(RevitExtensions.GetBuiltInCategory(element));
                    // When no element type is found, FamilyName becomes null and replaces the
                    // NOT_APPLICABLE default.
                    FamilyName = RevitExtensions.GetElementType(element)?.FamilyName;
                    var fabricationPart = element as FabricationPart;
                    // Fabrication parts show their product entry number, joined through OrIfEmpty
                    // with the general description. Other elements show their type name.
                    FamilyType = fabricationPart is { } ? ProductEntryNumber(fabricationPart).OrIfEmpty(ProductEntryGeneralDescription(fabricationPart)) : RevitExtensions.GetTypeName(element);
                    Length = RevitExtensions.GetLength(element);
                    Level = RevitExtensions.GetLevel(element)?.Name ?? "";
                    Size = RevitExtensions.GetParameterValue<string>(element, PublicParameterName.Size);
                }

                // Applies to both branches; without the parameter, Status stays NOT_APPLICABLE.
                if (RevitExtensions.TryGetParameter(element, Status_Parameter, out var p))
                {
                    Status = p.AsString();
                }
            }

            public string CategoryName { get; }
            public string FamilyName { get; }
            public string FamilyType { get; }
            public double Length { get; }
            public string Level { get; }
            public string Size { get; }
            public string SpoolName { get; }
            public string Status { get; }

            /// <summary>
            /// Marker for "no length", matched exactly in the display handler.
            /// </summary>
            internal const double NotValid = -1;

            private static string EmptyText => NOT_APPLICABLE;
        }

        /// <summary>
        /// Rows are (record, element) tuples, so one record repeats across all of its element rows.
        /// </summary>
        private BindingList<(SheetRecord package, PackageContentsData element)> PackageData { get; } = new();

        private void PackageContentsDialog_Load(object sender, EventArgs e)
        {
            PackageContentsGridControl.DataSource = PackageData;
            // The grid only shows computed content, so adding or deleting rows through the view is
            // turned off.
            PackageContentsGridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            PackageContentsGridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            // Size and Length are bound with the current unit settings; the other columns show
            // their values as they are.
            PackageContentsGridView.Bind<(SheetRecord package, PackageContentsData element)>()
                .BindProperty(PackageNameGridColumn, c => c.package.Name)
                .BindProperty(PackageStatusGridColumn, c => c.package.Status)
                .BindProperty(PackageLevelGridColumn, c => c.package.Level)
                .BindProperty(PackageTitleBlockGridColumn, c => c.package.TitleBlock)
                .BindProperty(PackageTitleBlockTypeGridColumn, c => c.package.TitleBlockType)
                .BindProperty(CategoryGridColumn, c => c.element.CategoryName)
                .BindProperty(SpoolNameGridColumn, c => c.element.SpoolName)
                .BindProperty(ElementLevelGridColumn, c => c.element.Level)
                .BindProperty(ElementStatusGridColumn, c => c.element.Status)
                .BindProperty(FamilyNameGridColumn, c => c.element.FamilyName)
                .BindProperty(FamilyTypeGridColumn, c => c.element.FamilyType)
                .BindProperty(SizeGridColumn, c => c.element.Size, unit: UnitSettings.Current)
                .BindProperty(LengthGridColumn, c => c.element.Length, unit: UnitSettings.Current)
                .ConfigureView()
                .ConfigureDataTableButton();
            // Attached on each Load, after the columns are bound.
            PackageContentsGridView.CustomColumnDisplayText += PackageContentsGridView_CustomColumnDisplayText;
        }

        /// <summary>
        /// Changes only displayed text, so sorting and the underlying value still use -1.
        /// </summary>
        private void PackageContentsGridView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // For example, an assembly row stores Length -1 and shows an empty cell rather than
            // "-1". The exact comparison works because the default is assigned straight from the
            // constant.
            if (e.Column == LengthGridColumn)
                if (e.Value is double value && value == PackageContentsData.NotValid)
                {
                    e.DisplayText = "";
                }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal, not from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order of the AddRange column array sets the grid's column order, not the order in
        /// which the fields are declared.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PackageContentsDialog));
            this.ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
            this.PackageContentsGridControl = new DevExpress.XtraGrid.GridControl();
            this.PackageContentsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.PackageNameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.PackageStatusGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.PackageLevelGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.PackageTitleBlockGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CategoryGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.SpoolNameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ElementLevelGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ElementStatusGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.FamilyNameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.FamilyTypeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.SizeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.LengthGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.PackageTitleBlockTypeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.PackageContentsGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PackageContentsGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // ConfigurationFormAction
            // 
            resources.ApplyResources(this.ConfigurationFormAction, "ConfigurationFormAction");
            this.ConfigurationFormAction.Name = "ConfigurationFormAction";
            // 
            // PackageContentsGridControl
            // 
            resources.ApplyResources(this.PackageContentsGridControl, "PackageContentsGridControl");
            this.PackageContentsGridControl.MainView = this.PackageContentsGridView;
            this.PackageContentsGridControl.Name = "PackageContentsGridControl";
            this.PackageContentsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.PackageContentsGridView});
            // 
            // PackageContentsGridView
            // 
            this.PackageContentsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.PackageNameGridColumn,
            this.PackageStatusGridColumn,
            this.PackageLevelGridColumn,
            this.PackageTitleBlockGridColumn,
            this.PackageTitleBlockTypeGridColumn,
            this.CategoryGridColumn,
            this.SpoolNameGridColumn,
            this.ElementLevelGridColumn,
            this.ElementStatusGridColumn,
            this.FamilyNameGridColumn,
            this.FamilyTypeGridColumn,
            this.SizeGridColumn,
            this.LengthGridColumn});
            this.PackageContentsGridView.GridControl = this.PackageContentsGridControl;
            this.PackageContentsGridView.Name = "PackageContentsGridView";
            // 
            // PackageNameGridColumn
            // 
            resources.ApplyResources(this.PackageNameGridColumn, "PackageNameGridColumn");
            this.PackageNameGridColumn.Name = "PackageNameGridColumn";
            // 
            // PackageStatusGridColumn
            // 
            resources.ApplyResources(this.PackageStatusGridColumn, "PackageStatusGridColumn");
            this.PackageStatusGridColumn.Name = "PackageStatusGridColumn";
            // 
            // PackageLevelGridColumn
            // 
            resources.ApplyResources(this.PackageLevelGridColumn, "PackageLevelGridColumn");
            this.PackageLevelGridColumn.Name = "PackageLevelGridColumn";
            // 
            // PackageTitleBlockGridColumn
            // 
            resources.ApplyResources(this.PackageTitleBlockGridColumn, "PackageTitleBlockGridColumn");
            this.PackageTitleBlockGridColumn.Name = "PackageTitleBlockGridColumn";
            // 
            // CategoryGridColumn
            // 
            resources.ApplyResources(this.CategoryGridColumn, "CategoryGridColumn");
            this.CategoryGridColumn.Name = "CategoryGridColumn";
            // 
            // SpoolNameGridColumn
            // 
            resources.ApplyResources(this.SpoolNameGridColumn, "SpoolNameGridColumn");
            this.SpoolNameGridColumn.Name = "SpoolNameGridColumn";
            // 
            // ElementLevelGridColumn
            // 
            resources.ApplyResources(this.ElementLevelGridColumn, "ElementLevelGridColumn");
            this.ElementLevelGridColumn.Name = "ElementLevelGridColumn";
            // 
            // ElementStatusGridColumn
            // 
            resources.ApplyResources(this.ElementStatusGridColumn, "ElementStatusGridColumn");
            this.ElementStatusGridColumn.Name = "ElementStatusGridColumn";
            // 
            // FamilyNameGridColumn
            // 
            resources.ApplyResources(this.FamilyNameGridColumn, "FamilyNameGridColumn");
            this.FamilyNameGridColumn.Name = "FamilyNameGridColumn";
            // 
            // FamilyTypeGridColumn
            // 
            resources.ApplyResources(this.FamilyTypeGridColumn, "FamilyTypeGridColumn");
            this.FamilyTypeGridColumn.Name = "FamilyTypeGridColumn";
            // 
            // SizeGridColumn
            // 
            resources.ApplyResources(this.SizeGridColumn, "SizeGridColumn");
            this.SizeGridColumn.Name = "SizeGridColumn";
            // 
            // LengthGridColumn
            // 
            resources.ApplyResources(this.LengthGridColumn, "LengthGridColumn");
            this.LengthGridColumn.Name = "LengthGridColumn";
            // 
            // PackageTitleBlockTypeGridColumn
            // 
            resources.ApplyResources(this.PackageTitleBlockTypeGridColumn, "PackageTitleBlockTypeGridColumn");
            this.PackageTitleBlockTypeGridColumn.Name = "PackageTitleBlockTypeGridColumn";
            // 
            // PackageContentsDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PackageContentsGridControl);
            this.Controls.Add(this.ConfigurationFormAction);
            this.Name = "PackageContentsDialog";
            this.Load += new System.EventHandler(this.PackageContentsDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PackageContentsGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PackageContentsGridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
