/*
 * Builds a two-tab window. One tab lists spools in a grid and the other lists prefab packages in a
 * second grid, and each tab has its own toolbar driven by a single bar manager. InitializeControls
 * creates all of its controls and components first, freezes them with BeginInit and SuspendLayout,
 * and then sets their properties and the links between them, reading localizable values from the
 * form's resources. It then releases them with EndInit and one final layout pass. One status combo
 * box editor is shared by the status columns of both grids. A status component and a family type
 * component are wired to the spool grid, and the form's Shown event is routed to OnFormShown.
 */
namespace alleBex.Core.Revit.Spooling.Forms
{
    internal partial class SpoolManager<T> : SpoolManager where T : SpoolManagerDataBase, new()
    {
        /// <summary>
        /// Every field it assigns stays null until this runs. Running it a second time would build
        /// a second set of controls and add them to the form next to the first set. The work falls
        /// into phases: construct, BeginInit/SuspendLayout, configure, then EndInit/ResumeLayout.
        /// Keeping the property assignments inside that suspended window lets each grid and bar
        /// apply its settings together instead of reacting to each one separately.
        /// </summary>
        private void InitializeControls()
        {
            // Container passed to the bar manager, status component, binding source and family
            // type component below. Components that register themselves in it are disposed when it
            // is disposed.
            this.components = new System.ComponentModel.Container();
            // Every ApplyResources and GetObject call below reads from this resource manager. If a
            // key string no longer matches a resource entry, ApplyResources finds nothing and
            // leaves that property at its default. GetObject returns null in that case instead.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpoolManager<T>));
            // The spool grid: a GridControl whose single GridView gets the seven columns created
            // on the following lines.
            this.SpoolsGridControl = new DevExpress.XtraGrid.GridControl();
            this.SpoolsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.ConditionColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.SpoolNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.SpoolPreFabPackageColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.LevelColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TitleBlockColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            // The title block column's editor. It is registered in the spool grid's own repository
            // further down.
            this.TitleBlockColumnComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.TitleBlockTypeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TitleBlockTypeComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.StatusColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            // The status editor is created once and later set as ColumnEdit on both the spool and
            // the prefab package status columns.
            this.StatusRepositoryItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.PreFabPackagesRepositoryItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
            // The one bar manager on the form. It owns both toolbars, all seven button items and
            // the six dock controls.
            this.BarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.SpoolsBar = new DevExpress.XtraBars.Bar();
            this.RenameButton = new DevExpress.XtraBars.BarButtonItem();
            this.CreatePreFabPackageButton = new DevExpress.XtraBars.BarButtonItem();
            this.GenerateSheetsButton = new DevExpress.XtraBars.BarButtonItem();
            this.OpenButton = new DevExpress.XtraBars.BarButtonItem();
            this.CreateViewSheetSetButton = new DevExpress.XtraBars.BarButtonItem();
            // Standalone dock target that is placed inside the spools tab, so the spool toolbar
            // appears only on that tab.
            this.SpoolsBarDockControl = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.PreFabPackagesBar = new DevExpress.XtraBars.Bar();
            this.RenamePackagesButton = new DevExpress.XtraBars.BarButtonItem();
            this.UnpackageButton = new DevExpress.XtraBars.BarButtonItem();
            this.PreFabPackagesBarDockControl = new DevExpress.XtraBars.StandaloneBarDockControl();
            // Edge dock controls for the bar manager. Both bars use standalone dock style instead,
            // so they are not placed on these edges.
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            // Holds the two pages. Each page later receives one grid and one standalone toolbar
            // dock control.
            this.TabControl = new DevExpress.XtraTab.XtraTabControl();
            this.SpoolsTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.PreFabPackagesTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.PreFabPackagesGridControl = new DevExpress.XtraGrid.GridControl();
            this.PreFabPackagesGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            // The package grid has six columns against the spool grid's seven; it has no package
            // column of its own.
            this.PreFabPackageConditionGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.PreFabPackageNameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.PreFabPackageLevelGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.PreFabPackageTitleBlockGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.PreFabPackageTitleBlockTypeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.PreFabPackageStatusGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.SpoolStatusComponent = new alleBex.Core.Revit.UI.StatusComponent(this.components);
            // Handed to the status component below. No DataSource is set on it in this method.
            this.StatusBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.SpoolFamilyTypeNamesComponent = new alleBex.FamilyTypeEditor(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.SpoolsGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpoolsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TitleBlockColumnComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TitleBlockTypeComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusRepositoryItemComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PreFabPackagesRepositoryItemComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).BeginInit();
            // Layout is suspended on the tab control and both pages as well as on the form. The
            // many size, dock and add operations below are then resolved in one pass at the end.
            this.TabControl.SuspendLayout();
            this.SpoolsTabPage.SuspendLayout();
            this.PreFabPackagesTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PreFabPackagesGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PreFabPackagesGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpoolStatusComponent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpoolFamilyTypeNamesComponent)).BeginInit();
            this.SuspendLayout();
            // 
            // PersistentRepository
            // 
            this.PersistentRepositories.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.StatusRepositoryItemComboBox});
            // 
            // SpoolsGridControl
            // 
            resources.ApplyResources(this.SpoolsGridControl, "SpoolsGridControl");
            // GetObject returns a boxed Padding. If the entry is missing it returns null, and
            // unboxing that to Padding throws, so this key has to exist.
            this.SpoolsGridControl.EmbeddedNavigator.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("SpoolsGridControl.EmbeddedNavigator.Margin")));
            // Lets this grid resolve editors from PersistentRepositories, where
            // StatusRepositoryItemComboBox was placed just above. The three editors registered on
            // the next lines live in this grid's own repository instead.
            this.SpoolsGridControl.ExternalRepository = this.PersistentRepositories;
            this.SpoolsGridControl.MainView = this.SpoolsGridView;
            this.SpoolsGridControl.Name = "SpoolsGridControl";
            // Title block, prefab package and title block type editors are registered locally on
            // the spool grid only.
            this.SpoolsGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.TitleBlockColumnComboBox,
            this.PreFabPackagesRepositoryItemComboBox,
            this.TitleBlockTypeComboBox});
            // The view is both MainView and the only entry in ViewCollection, and the view's
            // GridControl is set back to this grid below, so the link runs both ways.
            this.SpoolsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.SpoolsGridView});
            // 
            // SpoolsGridView
            // 
            this.SpoolsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.ConditionColumn,
            this.SpoolNameColumn,
            this.SpoolPreFabPackageColumn,
            this.LevelColumn,
            this.TitleBlockColumn,
            this.TitleBlockTypeColumn,
            this.StatusColumn});
            // The prefab package view receives the same DetailHeight, FixedLineWidth and zero
            // indents, which keeps the two grids alike.
            this.SpoolsGridView.DetailHeight = 284;
            this.SpoolsGridView.FixedLineWidth = 2;
            this.SpoolsGridView.GridControl = this.SpoolsGridControl;
            this.SpoolsGridView.LevelIndent = 0;
            this.SpoolsGridView.Name = "SpoolsGridView";
            this.SpoolsGridView.PreviewIndent = 0;
            // 
            // ConditionColumn
            // 
            resources.ApplyResources(this.ConditionColumn, "ConditionColumn");
            // The narrowest minimum width on the form, 28, is also used by the package condition
            // column.
            this.ConditionColumn.MinWidth = 28;
            this.ConditionColumn.Name = "ConditionColumn";
            // 
            // SpoolNameColumn
            // 
            resources.ApplyResources(this.SpoolNameColumn, "SpoolNameColumn");
            // The minimum width of 150 is shared with both title block columns.
            this.SpoolNameColumn.MinWidth = 150;
            this.SpoolNameColumn.Name = "SpoolNameColumn";
            // 
            // SpoolPreFabPackageColumn
            // 
            resources.ApplyResources(this.SpoolPreFabPackageColumn, "SpoolPreFabPackageColumn");
            this.SpoolPreFabPackageColumn.Name = "SpoolPreFabPackageColumn";
            // 
            // LevelColumn
            // 
            resources.ApplyResources(this.LevelColumn, "LevelColumn");
            // The minimum width of 120 matches the package grid's level column.
            this.LevelColumn.MinWidth = 120;
            this.LevelColumn.Name = "LevelColumn";
            // 
            // TitleBlockColumn
            // 
            resources.ApplyResources(this.TitleBlockColumn, "TitleBlockColumn");
            // Cells in this column are edited through the title block combo box, which the family
            // type component later also treats as the family name column.
            this.TitleBlockColumn.ColumnEdit = this.TitleBlockColumnComboBox;
            this.TitleBlockColumn.MinWidth = 150;
            this.TitleBlockColumn.Name = "TitleBlockColumn";
            // 
            // TitleBlockColumnComboBox
            // 
            this.TitleBlockColumnComboBox.AllowDropDownWhenReadOnly = DevExpress.Utils.DefaultBoolean.True;
            resources.ApplyResources(this.TitleBlockColumnComboBox, "TitleBlockColumnComboBox");
            // The button kind is read from resources and unboxed to ButtonPredefines, and a
            // missing entry makes the cast throw. The keys carry different suffixes (none, 2, 4,
            // 6) and each must match its resource entry exactly.
            this.TitleBlockColumnComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("TitleBlockColumnComboBox.Buttons"))))});
            this.TitleBlockColumnComboBox.Name = "TitleBlockColumnComboBox";
            // The value can only be picked from the list, not typed. Together with
            // AllowDropDownWhenReadOnly set above, the list can still be opened when the editor is
            // read-only.
            this.TitleBlockColumnComboBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // TitleBlockTypeColumn
            // 
            resources.ApplyResources(this.TitleBlockTypeColumn, "TitleBlockTypeColumn");
            // TitleBlockTypeComboBox is also handed to the family type component as its
            // FamilyTypeComboBox, so both parties work on the same editor object.
            this.TitleBlockTypeColumn.ColumnEdit = this.TitleBlockTypeComboBox;
            this.TitleBlockTypeColumn.Name = "TitleBlockTypeColumn";
            // 
            // TitleBlockTypeComboBox
            // 
            resources.ApplyResources(this.TitleBlockTypeComboBox, "TitleBlockTypeComboBox");
            this.TitleBlockTypeComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("TitleBlockTypeComboBox.Buttons2"))))});
            this.TitleBlockTypeComboBox.Name = "TitleBlockTypeComboBox";
            // 
            // StatusColumn
            // 
            resources.ApplyResources(this.StatusColumn, "StatusColumn");
            // The same editor instance is used by the package status column, so items or settings
            // placed on it show up in both grids.
            this.StatusColumn.ColumnEdit = this.StatusRepositoryItemComboBox;
            this.StatusColumn.Name = "StatusColumn";
            // 
            // StatusRepositoryItemComboBox
            // 
            resources.ApplyResources(this.StatusRepositoryItemComboBox, "StatusRepositoryItemComboBox");
            this.StatusRepositoryItemComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("StatusRepositoryItemComboBox.Buttons4"))))});
            this.StatusRepositoryItemComboBox.Name = "StatusRepositoryItemComboBox";
            // 
            // PreFabPackagesRepositoryItemComboBox
            // 
            resources.ApplyResources(this.PreFabPackagesRepositoryItemComboBox, "PreFabPackagesRepositoryItemComboBox");
            this.PreFabPackagesRepositoryItemComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("PreFabPackagesRepositoryItemComboBox.Buttons6"))))});
            this.PreFabPackagesRepositoryItemComboBox.Name = "PreFabPackagesRepositoryItemComboBox";
            // 
            // ConfigurationFormAction
            // 
            resources.ApplyResources(this.ConfigurationFormAction, "ConfigurationFormAction");
            // With CausesValidation false, moving focus onto this control does not raise
            // validation on the control that had focus. With TabStop false, it is skipped in the
            // tab order.
            this.ConfigurationFormAction.CausesValidation = false;
            this.ConfigurationFormAction.EnterMoveNextControl = true;
            this.ConfigurationFormAction.Name = "ConfigurationFormAction";
            this.ConfigurationFormAction.ShowToolTips = false;
            this.ConfigurationFormAction.TabStop = false;
            // 
            // BarManager
            // 
            this.BarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.SpoolsBar,
            this.PreFabPackagesBar});
            // Each of the six dock controls is listed here and, further down, has its Manager set
            // back to BarManager.
            this.BarManager.DockControls.Add(this.barDockControlTop);
            this.BarManager.DockControls.Add(this.barDockControlBottom);
            this.BarManager.DockControls.Add(this.barDockControlLeft);
            this.BarManager.DockControls.Add(this.barDockControlRight);
            this.BarManager.DockControls.Add(this.SpoolsBarDockControl);
            this.BarManager.DockControls.Add(this.PreFabPackagesBarDockControl);
            this.BarManager.Form = this;
            // The seven items are registered once. A bar shows an item only through a link in its
            // LinksPersistInfo below. Three items (generate sheets, open, create view sheet set)
            // are linked into both bars, so a change made to one of those items appears on both
            // toolbars.
            this.BarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.GenerateSheetsButton,
            this.RenameButton,
            this.OpenButton,
            this.CreateViewSheetSetButton,
            this.CreatePreFabPackageButton,
            this.UnpackageButton,
            this.RenamePackagesButton});
            // The ids in use run from 7 to 13, and MaxItemId is one above the highest (13 + 1 =
            // 14). Any item the manager numbers later therefore gets an id that does not clash
            // with these.
            this.BarManager.MaxItemId = 14;
            // 
            // SpoolsBar
            // 
            this.SpoolsBar.BarName = "Spool Actions";
            this.SpoolsBar.DockCol = 0;
            this.SpoolsBar.DockRow = 0;
            // Standalone style puts the bar into the StandaloneBarDockControl assigned below
            // rather than on a form edge. DockCol and DockRow 0 make it the first bar in that
            // control.
            this.SpoolsBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            // Applies only when the bar is floating. The package bar uses the same X with a
            // different Y.
            this.SpoolsBar.FloatLocation = new System.Drawing.Point(857, 232);
            // Link order is the button order on the spool toolbar: rename, create prefab package,
            // generate sheets, open, create view sheet set.
            this.SpoolsBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.RenameButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.CreatePreFabPackageButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.GenerateSheetsButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.OpenButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.CreateViewSheetSetButton)});
            this.SpoolsBar.StandaloneBarDockControl = this.SpoolsBarDockControl;
            resources.ApplyResources(this.SpoolsBar, "SpoolsBar");
            // 
            // RenameButton
            // 
            resources.ApplyResources(this.RenameButton, "RenameButton");
            // Each of the seven buttons has its own id in the range 7 to 13. A new button needs an
            // unused id, and MaxItemId has to be raised above it.
            this.RenameButton.Id = 8;
            this.RenameButton.Name = "RenameButton";
            // 
            // CreatePreFabPackageButton
            // 
            resources.ApplyResources(this.CreatePreFabPackageButton, "CreatePreFabPackageButton");
            this.CreatePreFabPackageButton.Id = 10;
            this.CreatePreFabPackageButton.Name = "CreatePreFabPackageButton";
            // 
            // GenerateSheetsButton
            // 
            resources.ApplyResources(this.GenerateSheetsButton, "GenerateSheetsButton");
            this.GenerateSheetsButton.Id = 7;
            this.GenerateSheetsButton.Name = "GenerateSheetsButton";
            // 
            // OpenButton
            // 
            resources.ApplyResources(this.OpenButton, "OpenButton");
            this.OpenButton.Id = 9;
            this.OpenButton.Name = "OpenButton";
            // 
            // CreateViewSheetSetButton
            // 
            resources.ApplyResources(this.CreateViewSheetSetButton, "CreateViewSheetSetButton");
            this.CreateViewSheetSetButton.Id = 11;
            this.CreateViewSheetSetButton.Name = "CreateViewSheetSetButton";
            // 
            // SpoolsBarDockControl
            // 
            resources.ApplyResources(this.SpoolsBarDockControl, "SpoolsBarDockControl");
            // Like the ConfigurationFormAction, the toolbar hosts have CausesValidation false, so
            // moving focus to them does not validate the control that was focused before.
            this.SpoolsBarDockControl.CausesValidation = false;
            this.SpoolsBarDockControl.Manager = this.BarManager;
            this.SpoolsBarDockControl.Name = "SpoolsBarDockControl";
            // 
            // PreFabPackagesBar
            // 
            this.PreFabPackagesBar.BarName = "PreFab Package Topbar";
            this.PreFabPackagesBar.DockCol = 0;
            this.PreFabPackagesBar.DockRow = 0;
            this.PreFabPackagesBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.PreFabPackagesBar.FloatLocation = new System.Drawing.Point(857, 278);
            // Package toolbar order is rename packages, then unpackage, then the same three shared
            // items that close the spool toolbar.
            this.PreFabPackagesBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.RenamePackagesButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.UnpackageButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.GenerateSheetsButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.OpenButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.CreateViewSheetSetButton)});
            // Ties the package bar to the dock control inside the package tab, so its buttons
            // appear only on that tab.
            this.PreFabPackagesBar.StandaloneBarDockControl = this.PreFabPackagesBarDockControl;
            resources.ApplyResources(this.PreFabPackagesBar, "PreFabPackagesBar");
            // 
            // RenamePackagesButton
            // 
            resources.ApplyResources(this.RenamePackagesButton, "RenamePackagesButton");
            this.RenamePackagesButton.Id = 13;
            this.RenamePackagesButton.Name = "RenamePackagesButton";
            // 
            // UnpackageButton
            // 
            resources.ApplyResources(this.UnpackageButton, "UnpackageButton");
            this.UnpackageButton.Id = 12;
            this.UnpackageButton.Name = "UnpackageButton";
            // 
            // PreFabPackagesBarDockControl
            // 
            resources.ApplyResources(this.PreFabPackagesBarDockControl, "PreFabPackagesBarDockControl");
            this.PreFabPackagesBarDockControl.CausesValidation = false;
            this.PreFabPackagesBarDockControl.Manager = this.BarManager;
            this.PreFabPackagesBarDockControl.Name = "PreFabPackagesBarDockControl";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            // Each edge dock control gets its placement from resources and is linked back to the
            // manager on the next line.
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Manager = this.BarManager;
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Manager = this.BarManager;
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Manager = this.BarManager;
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Manager = this.BarManager;
            // 
            // TabControl
            // 
            resources.ApplyResources(this.TabControl, "TabControl");
            this.TabControl.Name = "TabControl";
            // The spools tab is the one shown when the form opens.
            this.TabControl.SelectedTabPage = this.SpoolsTabPage;
            this.TabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.SpoolsTabPage,
            this.PreFabPackagesTabPage});
            // 
            // SpoolsTabPage
            // 
            this.SpoolsTabPage.Controls.Add(this.SpoolsBarDockControl);
            // The dock control is added before the grid. Add order sets z-order, which WinForms
            // uses to decide which docked control claims its edge first, so swapping these lines
            // can change the layout.
            this.SpoolsTabPage.Controls.Add(this.SpoolsGridControl);
            this.SpoolsTabPage.Name = "SpoolsTabPage";
            resources.ApplyResources(this.SpoolsTabPage, "SpoolsTabPage");
            // 
            // PreFabPackagesTabPage
            // 
            this.PreFabPackagesTabPage.Controls.Add(this.PreFabPackagesBarDockControl);
            // Same structure as the spools tab: the toolbar dock control is added first, then the
            // grid.
            this.PreFabPackagesTabPage.Controls.Add(this.PreFabPackagesGridControl);
            this.PreFabPackagesTabPage.Name = "PreFabPackagesTabPage";
            resources.ApplyResources(this.PreFabPackagesTabPage, "PreFabPackagesTabPage");
            // 
            // PreFabPackagesGridControl
            // 
            resources.ApplyResources(this.PreFabPackagesGridControl, "PreFabPackagesGridControl");
            this.PreFabPackagesGridControl.EmbeddedNavigator.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("PreFabPackagesGridControl.EmbeddedNavigator.Margin")));
            // Main view and view collection are set up the same way as on the spool grid.
            this.PreFabPackagesGridControl.MainView = this.PreFabPackagesGridView;
            this.PreFabPackagesGridControl.Name = "PreFabPackagesGridControl";
            this.PreFabPackagesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.PreFabPackagesGridView});
            // 
            // PreFabPackagesGridView
            // 
            this.PreFabPackagesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.PreFabPackageConditionGridColumn,
            this.PreFabPackageNameGridColumn,
            this.PreFabPackageLevelGridColumn,
            this.PreFabPackageTitleBlockGridColumn,
            this.PreFabPackageTitleBlockTypeGridColumn,
            this.PreFabPackageStatusGridColumn});
            // Same view settings as the spool view.
            this.PreFabPackagesGridView.DetailHeight = 284;
            this.PreFabPackagesGridView.FixedLineWidth = 2;
            this.PreFabPackagesGridView.GridControl = this.PreFabPackagesGridControl;
            this.PreFabPackagesGridView.LevelIndent = 0;
            this.PreFabPackagesGridView.Name = "PreFabPackagesGridView";
            this.PreFabPackagesGridView.PreviewIndent = 0;
            // 
            // PreFabPackageConditionGridColumn
            // 
            resources.ApplyResources(this.PreFabPackageConditionGridColumn, "PreFabPackageConditionGridColumn");
            this.PreFabPackageConditionGridColumn.MinWidth = 28;
            this.PreFabPackageConditionGridColumn.Name = "PreFabPackageConditionGridColumn";
            // 
            // PreFabPackageNameGridColumn
            // 
            resources.ApplyResources(this.PreFabPackageNameGridColumn, "PreFabPackageNameGridColumn");
            // Unlike the spool name column, no minimum width is set here.
            this.PreFabPackageNameGridColumn.Name = "PreFabPackageNameGridColumn";
            // 
            // PreFabPackageLevelGridColumn
            // 
            resources.ApplyResources(this.PreFabPackageLevelGridColumn, "PreFabPackageLevelGridColumn");
            this.PreFabPackageLevelGridColumn.MinWidth = 120;
            this.PreFabPackageLevelGridColumn.Name = "PreFabPackageLevelGridColumn";
            // 
            // PreFabPackageTitleBlockGridColumn
            // 
            resources.ApplyResources(this.PreFabPackageTitleBlockGridColumn, "PreFabPackageTitleBlockGridColumn");
            this.PreFabPackageTitleBlockGridColumn.MinWidth = 150;
            this.PreFabPackageTitleBlockGridColumn.Name = "PreFabPackageTitleBlockGridColumn";
            // 
            // PreFabPackageTitleBlockTypeGridColumn
            // 
            resources.ApplyResources(this.PreFabPackageTitleBlockTypeGridColumn, "PreFabPackageTitleBlockTypeGridColumn");
            this.PreFabPackageTitleBlockTypeGridColumn.Name = "PreFabPackageTitleBlockTypeGridColumn";
            // 
            // PreFabPackageStatusGridColumn
            // 
            resources.ApplyResources(this.PreFabPackageStatusGridColumn, "PreFabPackageStatusGridColumn");
            // Reuses StatusRepositoryItemComboBox, the same editor object as the spool status
            // column, with a minimum width of 125.
            this.PreFabPackageStatusGridColumn.ColumnEdit = this.StatusRepositoryItemComboBox;
            this.PreFabPackageStatusGridColumn.MinWidth = 125;
            this.PreFabPackageStatusGridColumn.Name = "PreFabPackageStatusGridColumn";
            // 
            // SpoolStatusComponent
            // 
            this.SpoolStatusComponent.SourceBindingSource = this.StatusBindingSource;
            this.SpoolStatusComponent.SourceGridView = this.SpoolsGridView;
            this.SpoolStatusComponent.SourceRepositoryItemComboBox = this.StatusRepositoryItemComboBox;
            // 
            // SpoolFamilyTypeNamesComponent
            // 
            this.SpoolFamilyTypeNamesComponent.FamilyFilePathBrowseButton = alleBex.ButtonEditRepositoryHolder.ButtonEdit;
            this.SpoolFamilyTypeNamesComponent.FamilyFilePathColumn = alleBex.GridColumnHolder.Column;
            this.SpoolFamilyTypeNamesComponent.FamilyNameColumn = this.TitleBlockColumn;
            this.SpoolFamilyTypeNamesComponent.FamilyTypeColumn = this.TitleBlockTypeColumn;
            this.SpoolFamilyTypeNamesComponent.FamilyTypeComboBox = this.TitleBlockTypeComboBox;
            // 
            // SpoolManager
            // 
            resources.ApplyResources(this, "$this");
            // Control sizes scale with the display's DPI.
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            // The tab control is added first and the edge dock controls last. WinForms docks the
            // last-added children first, so the bar edges are resolved before the tab control
            // takes whatever space is left.
            this.Controls.Add(this.TabControl);
            this.Controls.Add(this.ConfigurationFormAction);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "SpoolManager";
            // OnFormShown runs when the form is first displayed, after all of this setup has
            // completed.
            this.Shown += new System.EventHandler(this.OnFormShown);
            ((System.ComponentModel.ISupportInitialize)(this.SpoolsGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpoolsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TitleBlockColumnComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TitleBlockTypeComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusRepositoryItemComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PreFabPackagesRepositoryItemComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).EndInit();
            // ResumeLayout(false) lifts the suspension on the tab control and its pages without
            // laying them out yet. The form-level layout at the end handles them.
            this.TabControl.ResumeLayout(false);
            this.SpoolsTabPage.ResumeLayout(false);
            this.PreFabPackagesTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PreFabPackagesGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PreFabPackagesGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpoolStatusComponent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpoolFamilyTypeNamesComponent)).EndInit();
            // The form resumes without an immediate layout, and the explicit PerformLayout then
            // lays out the whole tree once.
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
