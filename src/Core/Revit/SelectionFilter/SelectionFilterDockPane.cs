/*
 * Shows selection filters in a DevExpress grid bound to a BindingList, loading local filters from
 * the user storage file and read-only network filters from the configured network paths. Toolbar
 * items, grid navigator buttons and a drop-down actions button drive modify, add, remove, import,
 * export, reset view and running an action on the focused filter. Work that opens designers or
 * touches the Revit document is queued through PaneRegistrar.Instance.Enqueue rather than run
 * inline. Changes to the list or to per-filter user data call SaveSelectionFilterRememberedData,
 * which writes only non-network filters back to the local file. The actions button label follows
 * the focused row: its default action, or else the last action picked from the popup.
 */
#nullable enable

namespace alleBex.Core.Revit.SelectionFilter
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Linq;
    using Autodesk.Revit.UI;
    using DevExpress.Data;
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using alleBex.Core.Revit.User;

    /// <summary>
    /// A dockable window that shows all of the created  <see cref="SelectionFilter"/> to the user.
    /// </summary>
    internal class SelectionFilterDockPane : RevitDockablePanelBase
    {
        /// <summary>
        /// Designer-created controls. They are all null until InitializeComponent runs, so the
        /// constructor calls it before touching any of them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.GridControl SelectionFilterGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView SelectionFilterGridView;
        private DevExpress.XtraGrid.Columns.GridColumn NameGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn LastUsedGridColumn;
        private DevExpress.XtraEditors.DropDownButton SelectionFilterActionsButton;
        private DevExpress.XtraGrid.Columns.GridColumn HotKeyGridColumn;
        private PicturePanelControl LogoGraphic;
        private DevExpress.XtraGrid.Columns.GridColumn OrderGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn GroupGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn SubGroupGridColumn;
        private DevExpress.XtraBars.BarManager ToolBarManager;
        private DevExpress.XtraBars.BarButtonItem ResetViewButtonItem;
        private DevExpress.XtraBars.BarButtonItem ModifyButtonItem;
        private DevExpress.XtraBars.BarButtonItem ExportButtonItem;
        private DevExpress.XtraBars.BarButtonItem ImportButtonItem;
        private DevExpress.XtraBars.Bar MainMenuBar;
        private DevExpress.XtraGrid.Columns.GridColumn IsNetworkGridColumn;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarStaticItem InfoBarStaticItem;

        #region Constructors

        /// <summary>
        /// Steps run in a fixed order: designer controls, action popup, toolbar wiring, grid
        /// binding and events, then loading filters and sizing columns. Later steps use what
        /// earlier ones created.
        /// </summary>
        public SelectionFilterDockPane()
        {
            #region Time tracking

            this.Stopwatch = new Stopwatch();

            #endregion

            #region Forms loading sequence

            this.InitializeComponent();

            // Created before being assigned as the grid's DataSource below, so the grid binds to
            // this instance and follows its Add, Remove and ResetItem calls.
            this.FilterList = new BindingList<SelectionFilter>();

            // A separate bar manager holds only the action buttons, so the popup built from its
            // Items contains exactly those and none of the toolbar items in ToolBarManager.
            var actionsBarManager = new BarManager();

            actionsBarManager.Form = this;

            // One popup button per enum value except Unknown, captioned with the enum name.
            // ItemClick_Action later maps the caption back to the action through the same
            // dictionary.
            QueryHelpers.ForEach(
                SelectionFilterActionText
                    .Where(kvp => kvp.Key != SelectionFilterAction.Unknown)
                    .ToArray(),
                kvp =>
                {
                    var actionItem = new BarButtonItem(actionsBarManager, kvp.Value);

                    actionItem.ItemClick += this.ItemClick_Action;
                });

            var popup = new PopupMenu(actionsBarManager);

            popup.AddItems(actionsBarManager.Items.Cast<BarItem>().ToArray());

            this.SelectionFilterActionsButton.DropDownControl
                = popup;

            this.MainMenuBar.CanDockStyle
                = BarCanDockStyle.Left | BarCanDockStyle.Right;

            this.ModifyButtonItem.ImageOptions.Image
                = ImageResources.Image59676;

            this.ModifyButtonItem.ItemClick
                += this.ItemClick_Modify;

            this.ExportButtonItem.ImageOptions.Image
                = ImageResources.Image58992;

            this.ExportButtonItem.ItemClick
                += this.ItemClick_Export;

            this.ImportButtonItem.ImageOptions.Image
                = ImageResources.Image59523;

            this.ImportButtonItem.ItemClick
                += this.ItemClick_Import;

            this.ResetViewButtonItem.ImageOptions.Image
                = ImageResources.Image60030;

            this.ResetViewButtonItem.ItemClick
                += this.ItemClick_ResetView;

            // The status caption stays blank until the first queued action reports its result
            // count.
            this.InfoBarStaticItem.Caption
                = string.Empty;

            this.SelectionFilterGridControl.EmbeddedNavigator.ButtonClick
                += this.SelectionFilterGridControl_ButtonClick;

            this.SelectionFilterGridControl.DataSource
                = this.FilterList;

            // Only Order and HotKey have setters, so those are the only columns the user can edit
            // through the binding. A duplicated filter is reset, so it gets an id of its own.
            GridBinder.Bind<SelectionFilter>(this.SelectionFilterGridView, null, true, null, false, false)
                .WithColumn(this.NameGridColumn, filter => filter.Name, null, false, false, false, false, null, null, null)
                .WithColumn(this.GroupGridColumn, filter => filter.Group, null, false, false, false, false, null, null, null)
                .WithColumn(this.SubGroupGridColumn, filter => filter.SubGroup, null, false, false, false, false, null, null, null)
                .WithColumn(this.IsNetworkGridColumn, filter => filter.IsNetworkFilter, null, false, false, false, false, null, null, null)
                .BindProperty(
                    this.OrderGridColumn,
                    filter => filter.GetOrCreateUserData().Order,
                    (filter, order) => filter.GetOrCreateUserData().Order = order,
                    null, null, false, false, false, false, null, null, null)
                .BindProperty(
                    this.LastUsedGridColumn,
                    filter => filter.GetOrCreateUserData().LastUsedTime,
                    null,
                    null, null, false, false, false, false, null, null, null)
                .BindProperty(
                    this.HotKeyGridColumn,
                    filter => filter.GetOrCreateUserData().HotKey,
                    (filter, hotKey) => filter.GetOrCreateUserData().HotKey = hotKey,
                    null, null, false, false, false, false, null, null, null)
                .DuplicateButtonAfterDuplicateAction((filter, previous) => filter.Reset());

            this.LastUsedGridColumn.DisplayFormat.FormatType
                = FormatType.DateTime;

            // Rows are sorted by the Order user data, so editing an Order cell moves that filter
            // within the grid.
            this.OrderGridColumn.SortOrder
                = ColumnSortOrder.Ascending;

            // Cell multi-select lets Export collect several rows at once. Focus-based commands
            // still act only on the focused row.
            this.SelectionFilterGridView.OptionsSelection.MultiSelect = true;
            this.SelectionFilterGridView.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CellSelect;
            this.SelectionFilterGridView.ValidatingEditor += this.SelectionFilterGridView_ValidatingEditor;
            this.SelectionFilterGridView.HiddenEditor += this.SelectionFilterGridView_HiddenEditor;
            this.SelectionFilterGridView.FocusedRowChanged += this.SelectionFilterGridView_FocusedRowChanged;
            // A double-click on a row and a click on the actions button share one handler, so both
            // run the same resolved action. Double-click still works while the button is disabled.
            this.SelectionFilterGridView.DoubleClick += this.SetButtonAction;
            this.SelectionFilterActionsButton.Click += this.SetButtonAction;
            this.SelectionFilterGridView.RowCellStyle += this.SelectionFilterGridView_RowCellStyle;

            ColumnEditorBinder.ConfigureBarManager(this.ToolBarManager);

            // Filters are loaded before the button is updated, so a focused row can exist when its
            // default action is read.
            this.PopulateFilterList();

            this.UpdateActionsButton();

            // Columns are fitted to the loaded content first. Each read-only column's minimum
            // width is then pinned to that fitted width, so the user cannot shrink it below its
            // loaded content.
            this.SelectionFilterGridView.BestFitColumns();

            this.NameGridColumn.MinWidth
                = this.NameGridColumn.Width;

            this.GroupGridColumn.MinWidth
                = this.GroupGridColumn.Width;

            this.SubGroupGridColumn.MinWidth
                = this.SubGroupGridColumn.Width;

            this.IsNetworkGridColumn.MinWidth
                = this.IsNetworkGridColumn.Width;

            #endregion
        }

        #endregion

        #region Private Properties

        private Stopwatch Stopwatch { get; }

        private BindingList<SelectionFilter> FilterList { get; }

        #endregion

        #region Public Properties

        /// <summary>
        /// Returns a new array on each call. Later changes to the bound list do not affect a
        /// snapshot already taken.
        /// </summary>
        public SelectionFilter[] Filters
        {
            get
            {
                return this.FilterList.ToArray();
            }
        }

        public override bool CanUpdate
        {
            get => true;
        }

        #endregion

        #region Internal Fields

        /// <summary>
        /// Maps every enum value, Unknown included, to its name. Button text and popup captions are
        /// resolved back to an action by matching against these values.
        /// </summary>
        internal static Dictionary<SelectionFilterAction, string> SelectionFilterActionText { get; }
            = Enum.GetValues(typeof(SelectionFilterAction)).Cast<SelectionFilterAction>().ToDictionary(action => action, action => action.ToString());

        /// <summary>
        /// Static, so it is shared by every pane. Until an action is picked from the popup it holds
        /// the enum's default value; if that is Unknown, a click resolves to Unknown and just opens
        /// the drop-down.
        /// </summary>
        internal static SelectionFilterAction LastUsedNonDefaultAction 
            { get; private set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Instead of reloading data, opens the modal settings dialog for the hot key column and
        /// reset-view caption. The form is disposed in finally even if ShowDialog throws.
        /// </summary>
        public override void Refresh()
        {
            var settingsForm = new Forms.SelectionFilterSettings(
                this.HotKeyGridColumn,
                this.ResetViewButtonItem.Caption);

            try
            {
                ColumnEditorBinder.ApplyFormLayout(settingsForm, new SelectionFilterCommand2(), true);

                _ = settingsForm.ShowDialog(ActiveUiDocument.OwnerWindow);
            }
            finally
            {
                settingsForm?.Dispose();
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Puts the button in one of three states. With no focused row it is hidden with empty
        /// text. A filter whose default is Unknown gives enabled text naming
        /// LastUsedNonDefaultAction with an arrow. Any other default gives disabled text "&lt; name
        /// &gt;" with no arrow. The warning is suppressed because an empty grid is normal here.
        /// </summary>
        private void UpdateActionsButton()
        {
            if (this.TryGetFilter(out var filter, false))
            {
                if (filter.DefaultAction == SelectionFilterAction.Unknown)
                {
                    this.SelectionFilterActionsButton.Text
                        = SelectionFilterActionText[LastUsedNonDefaultAction];

                    this.SelectionFilterActionsButton.DropDownArrowStyle
                        = DropDownArrowStyle.Show;

                    this.SelectionFilterActionsButton.Enabled
                        = true;
                }
                else
                {
                    this.SelectionFilterActionsButton.Text
                        = string.Concat("< ", SelectionFilterActionText[filter.DefaultAction], " >");

                    this.SelectionFilterActionsButton.DropDownArrowStyle
                        = DropDownArrowStyle.Hide;

                    this.SelectionFilterActionsButton.Enabled
                        = false;
                }

                this.SelectionFilterActionsButton.Visible
                    = true;

                return;
            }

            this.SelectionFilterActionsButton.Text
                = string.Empty;

            this.SelectionFilterActionsButton.Visible
                = false;
        }

        /// <summary>
        /// Resolves which action to run. The focused filter's own default wins; otherwise the
        /// button text is matched back to an action. If neither yields a real action, the drop-down
        /// opens so the user can choose one.
        /// </summary>
        private void SetButtonAction(object? sender, EventArgs e)
        {
            if (!this.TryGetFilter(out var selectedFilter))
            {
                return;
            }

            var action = selectedFilter.DefaultAction;

            if (action == SelectionFilterAction.Unknown)
            {
                // When no entry matches the button text, for example when it is empty,
                // DefaultIfEmpty makes the result Unknown, which falls through to showing the
                // drop-down.
                action = SelectionFilterActionText
                    .Where(kvp => kvp.Value == this.SelectionFilterActionsButton.Text)
                    .Select(kvp => kvp.Key)
                    .DefaultIfEmpty(SelectionFilterAction.Unknown)
                    .FirstOrDefault();
            }

            if (action != SelectionFilterAction.Unknown)
            {
                this.SetButtonAction(selectedFilter, action);
                return;
            }

            this.SelectionFilterActionsButton.ShowDropDown();
        }

        /// <summary>
        /// Runs the action named by the clicked popup item. That action is then remembered and
        /// shown on the button, so a later plain click repeats it for filters without a default.
        /// </summary>
        private void ItemClick_Action(object sender, ItemClickEventArgs e)
        {
            var button = e.Item as BarButtonItem;

            if (button == null || !this.TryGetFilter(out var filter))
            {
                return;
            }

            // If no caption matches, FirstOrDefault returns a default pair whose Key is the enum's
            // default value.
            var action = SelectionFilterActionText.FirstOrDefault(kvp => kvp.Value == button.Caption).Key;

            this.SetButtonAction(filter, action);

            // Set as soon as the work is queued, before the action itself has run.
            LastUsedNonDefaultAction = action;

            this.UpdateActionsButton();
        }

        /// <summary>
        /// Queues the action under its name. When it runs, CloseEditor and UpdateCurrentRow first
        /// commit any cell edit still open, such as a half-typed hot key, so Execute sees current
        /// user data.
        /// </summary>
        private void SetButtonAction(SelectionFilter selectionFilter, SelectionFilterAction action)
        {
            PaneRegistrar.Instance.Enqueue(
                action.ToString(),
                () =>
                {
                    this.SelectionFilterGridView.CloseEditor();

                    this.SelectionFilterGridView.UpdateCurrentRow();

                    // Execute receives a callback that marshals RefreshDataSource onto the
                    // control's thread through Invoke, so it can refresh the grid while it runs.
                    // Its returned count is shown in the status caption.
                    var count = selectionFilter.Execute(
                        action,
                        () => this.Invoke(new Action(() => this.SelectionFilterGridControl.RefreshDataSource())));

                    this.SelectionFilterGridView.RefreshData();

                    this.InfoBarStaticItem.Caption
                        = string.Format(Properties.Resources.ActionResultFormat, count);

                    this.InfoBarStaticItem.Hint
                        = ColumnEditorBinder.GetSummary(this.SelectionFilterGridView);
                });
        }

        /// <summary>
        /// Reads the focused row and calls ProcessOperations on it each time it is fetched. The
        /// warning is shown only when no row is focused and showError is true; the return value
        /// reports whether a filter was found.
        /// </summary>
        private bool TryGetFilter(out SelectionFilter filter, bool showError = true)
        {
            filter = ColumnEditorBinder.GetFocusedRow<SelectionFilter>(this.SelectionFilterGridView);

            filter?.ProcessOperations();

            if (filter == null & showError)
            {
                Logger.ShowWarning(Properties.Resources.FilterNotFound, StringHolder.Text);
            }

            return (filter != null);
        }

        /// <summary>
        /// Posts the open editor's value and validates it, which runs ValidatingEditor for the hot
        /// key column. The validation result is not used here.
        /// </summary>
        internal void ResetGridFocus()
        {
            this.SelectionFilterGridView.PostEditor();

            var isValid = this.SelectionFilterGridView.ValidateEditor();
        }

        /// <summary>
        /// Refreshes the button first, since an edit or removal can change the focused row's
        /// default action. Remembered user data is pruned by Id, and only non-network filters are
        /// written because network filters are reread from their paths on each load. Any failure is
        /// reported as a warning and the in-memory list keeps its changes.
        /// </summary>
        private void SaveSelectionFilterRememberedData()
        {
            this.UpdateActionsButton();

            try
            {
                var rememberedData = UserSettings.Current.SelectionFilter;

                // Remembered user data is kept only for filters still in the list.
                rememberedData.UserData = rememberedData.UserData
                    .Where(userData => this.FilterList.Any(filter => filter.Id == userData.Id))
                    .ToArray();

                JsonHelper.WriteFile(
                    this.Filters.Where(filter => !filter.IsNetworkFilter).ToArray(),
                    SelectionFilterRememberedData.UserStoragePath);
            }
            catch
            {
                Logger.ShowWarning(Properties.Resources.SettingsSaveError_Title, StringHolder.Text);
            }
        }

        /// <summary>
        /// Rebuilds the list with local filters first and network filters after. A null result from
        /// either read adds nothing. If the local read throws, the network read is skipped and the
        /// exception message is shown.
        /// </summary>
        private void PopulateFilterList()
        {
            this.FilterList.Clear();

            try
            {
                var noFilters = Array.Empty<SelectionFilter>();

                CollectionHelper.AddRange(
                    this.FilterList,
                    ReadFilters(SelectionFilterRememberedData.UserStoragePath, false) ?? noFilters);

                CollectionHelper.AddRange(
                    this.FilterList,
                    ReadFilters(UserSettings.Current.SelectionFilter.NetworkStoragePath, true) ?? noFilters);
            }
            catch (Exception ex)
            {
                Logger.ShowWarning(
                    string.Concat(Properties.Resources.FiltersLoadError, Environment.NewLine, ex.Message),
                    StringHolder.Text);
            }
        }

        /// <summary>
        /// Applies only to the hot key column. Null and empty values pass, so a hot key can be
        /// cleared. A value that ContainsInvariant matches against ResetViewHotKey is rejected, and
        /// the error names the column, the value and the reset-view button.
        /// </summary>
        private void SelectionFilterGridView_ValidatingEditor(object? sender, BaseContainerValidateEditorEventArgs e)
        {
            if (this.SelectionFilterGridView.FocusedColumn == this.HotKeyGridColumn)
            {
                var value = e.Value as string;

                if (value != null)
                {
                    if (!StringExtensions.IsNullOrEmpty(value))
                    {
                        if (StringExtensions.ContainsInvariant(value, UserSettings.Current.SelectionFilter.ResetViewHotKey))
                        {
                            e.ErrorText = string.Format(
                                Properties.Resources.SelectionFilterHotKeyInValid,
                                this.HotKeyGridColumn.Caption,
                                value,
                                this.ResetViewButtonItem.Caption);

                            e.Valid = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Setting Handled stops the grid's built-in append and remove. Append queues the designer.
        /// Remove runs at once: network filters are refused as read-only, and a local filter is
        /// removed and saved only after the user confirms.
        /// </summary>
        private void SelectionFilterGridControl_ButtonClick(object sender, NavigatorButtonClickEventArgs e)
        {
            if (e.Button.ButtonType == NavigatorButtonType.Append)
            {
                e.Handled = true;

                PaneRegistrar.Instance.Enqueue(e.Button.ButtonType.ToString(), this.AddFilter);
            }

            if (e.Button.ButtonType == NavigatorButtonType.Remove)
            {
                e.Handled = true;

                if (!this.TryGetFilter(out SelectionFilter filter))
                {
                    return;
                }

                if (filter.IsNetworkFilter)
                {
                    Logger.ShowWarning(Properties.Resources.FilterReadOnly, StringHolder.Text);
                    return;
                }

                if (!Logger.ShowQuestion(
                    string.Format(Properties.Resources.DeleteFilterQuestion, filter.Name),
                    StringHolder.Text))
                {
                    return;
                }

                var removed = this.FilterList.Remove(filter);

                this.SaveSelectionFilterRememberedData();
            }
        }

        /// <summary>
        /// Queues, under the button caption, a HideElements call on the active view of the active
        /// document.
        /// </summary>
        private void ItemClick_ResetView(object sender, ItemClickEventArgs e)
        {
            PaneRegistrar.Instance.Enqueue(
                this.ResetViewButtonItem.Caption,
                () => RevitExtensions.HideElements(ActiveUiDocument.Document.ActiveView, null, false, false));
        }

        /// <summary>
        /// Only prepares the designer form with the command's icon stream and a help topic; callers
        /// show it afterwards. The command's own HelpTopic is used when
        /// HelpTopics.SelectionFilterDesigner is null.
        /// </summary>
        private static void ShowSettingsForm(Forms.SelectionFilterDesigner settingsForm)
        {
            var layoutStream = new SelectionFilterCommand2().IconStream;

            var helpTopic = HelpTopics.SelectionFilterDesigner;

            if (helpTopic is null)
            {
                helpTopic = new SelectionFilterCommand2().HelpTopic;
            }

            ColumnEditorBinder.ApplyFormLayout(settingsForm, layoutStream, helpTopic, true);
        }

        /// <summary>
        /// The focused filter is captured at click time, so the queued edit works on that filter
        /// even if focus moves before it runs.
        /// </summary>
        private void ItemClick_Modify(object sender, ItemClickEventArgs e)
        {
            if (!this.TryGetFilter(out var filter))
            {
                return;
            }

            PaneRegistrar.Instance.Enqueue(
                this.ModifyButtonItem.Caption,
                () => this.EditFilter(filter));
        }

        /// <summary>
        /// On OK the designer's CurrentFilter replaces the old item at the same index, its
        /// LastUsedTime is set to DateTime.MinValue, and ResetItem redraws that row. The list is
        /// saved whether or not the dialog was confirmed.
        /// </summary>
        private void EditFilter(SelectionFilter filter)
        {
            var settingsForm = new Forms.SelectionFilterDesigner(filter, null, false, false, null);

            try
            {
                ShowSettingsForm(settingsForm);

                if (settingsForm.ShowDialog(ActiveUiDocument.OwnerWindow) == System.Windows.Forms.DialogResult.OK)
                {
                    var index = this.FilterList.IndexOf(filter);

                    filter = settingsForm.CurrentFilter;

                    filter.GetOrCreateUserData().LastUsedTime = DateTime.MinValue;

                    this.FilterList[index] = filter;

                    this.FilterList.ResetItem(index);
                }

                this.SaveSelectionFilterRememberedData();
            }
            finally
            {
                settingsForm?.Dispose();
            }
        }

        /// <summary>
        /// Opens an empty designer. Cancelling returns before anything is saved, while finally
        /// still disposes the form.
        /// </summary>
        private void AddFilter()
        {
            var settingsForm = new Forms.SelectionFilterDesigner(null, null, false, false, null);

            try
            {
                ShowSettingsForm(settingsForm);

                if (settingsForm.ShowDialog(ActiveUiDocument.OwnerWindow) != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }

                this.FilterList.Add(settingsForm.CurrentFilter);

                this.SaveSelectionFilterRememberedData();
            }
            finally
            {
                settingsForm?.Dispose();
            }
        }

        /// <summary>
        /// Exports the rows selected in cell multi-select mode. An empty selection gives a warning
        /// and nothing is exported.
        /// </summary>
        private void ItemClick_Export(object sender, ItemClickEventArgs e)
        {
            var selectedFilters = ColumnEditorBinder.GetSelectedRows<SelectionFilter>(this.SelectionFilterGridView);

            if (CollectionHelper.IsEmpty(selectedFilters))
            {
                Logger.ShowWarning(Properties.Resources.ExportNothingWarning, StringHolder.Text);
                return;
            }

            var success = SelectionFilterTransfer.Export(selectedFilters, this.ExportButtonItem.Caption);
        }

        /// <summary>
        /// Runs directly, not queued. Each imported filter is reset before it is added, the same
        /// way a duplicated row is, and the list is then saved.
        /// </summary>
        private void ItemClick_Import(object sender, ItemClickEventArgs e)
        {
            CollectionHelper.AddRange(
                this.FilterList,
                QueryHelpers.Do(
                    SelectionFilterTransfer.Import(this.ImportButtonItem.Caption),
                    filter => filter.Reset()));

            this.SaveSelectionFilterRememberedData();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Native Code Generated Method

        /// <summary>
        /// Designer-generated layout. Captions, sizes and positions come from the resource file
        /// through ApplyResources, and the toolbar item ids 0 to 4 stay below MaxItemId 5.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectionFilterDockPane));
            this.SelectionFilterGridControl = new DevExpress.XtraGrid.GridControl();
            this.SelectionFilterGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.NameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.HotKeyGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.OrderGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.LastUsedGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GroupGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.SubGroupGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.IsNetworkGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.SelectionFilterActionsButton = new DevExpress.XtraEditors.DropDownButton();
            this.LogoGraphic = new PicturePanelControl();
            this.ToolBarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.MainMenuBar = new DevExpress.XtraBars.Bar();
            this.ResetViewButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.ModifyButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.ExportButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.ImportButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.InfoBarStaticItem = new DevExpress.XtraBars.BarStaticItem();
            ((System.ComponentModel.ISupportInitialize)(this.SelectionFilterGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SelectionFilterGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToolBarManager)).BeginInit();
            this.SuspendLayout();
            // 
            // SelectionFilterGridControl
            // 
            resources.ApplyResources(this.SelectionFilterGridControl, "SelectionFilterGridControl");
            this.SelectionFilterGridControl.MainView = this.SelectionFilterGridView;
            this.SelectionFilterGridControl.Name = "SelectionFilterGridControl";
            this.SelectionFilterGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.SelectionFilterGridView});
            // 
            // SelectionFilterGridView
            // 
            this.SelectionFilterGridView.ActiveFilterEnabled = false;
            this.SelectionFilterGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.NameGridColumn,
            this.HotKeyGridColumn,
            this.OrderGridColumn,
            this.LastUsedGridColumn,
            this.GroupGridColumn,
            this.SubGroupGridColumn,
            this.IsNetworkGridColumn});
            this.SelectionFilterGridView.GridControl = this.SelectionFilterGridControl;
            this.SelectionFilterGridView.Name = "SelectionFilterGridView";
            this.SelectionFilterGridView.OptionsView.ColumnAutoWidth = false;
            this.SelectionFilterGridView.OptionsView.EnableAppearanceEvenRow = true;
            this.SelectionFilterGridView.OptionsView.EnableAppearanceOddRow = true;
            this.SelectionFilterGridView.OptionsView.ShowDetailButtons = false;
            this.SelectionFilterGridView.OptionsView.ShowGroupPanel = false;
            this.SelectionFilterGridView.OptionsView.ShowIndicator = false;
            // 
            // NameGridColumn
            // 
            resources.ApplyResources(this.NameGridColumn, "NameGridColumn");
            this.NameGridColumn.Name = "NameGridColumn";
            this.NameGridColumn.OptionsColumn.AllowEdit = false;
            this.NameGridColumn.OptionsEditForm.Caption = resources.GetString("NameGridColumn.OptionsEditForm.Caption");
            this.NameGridColumn.OptionsEditForm.CaptionLocation = DevExpress.XtraGrid.EditForm.EditFormColumnCaptionLocation.Top;
            // 
            // HotKeyGridColumn
            // 
            resources.ApplyResources(this.HotKeyGridColumn, "HotKeyGridColumn");
            this.HotKeyGridColumn.Name = "HotKeyGridColumn";
            // 
            // OrderGridColumn
            // 
            resources.ApplyResources(this.OrderGridColumn, "OrderGridColumn");
            this.OrderGridColumn.Name = "OrderGridColumn";
            // 
            // LastUsedGridColumn
            // 
            resources.ApplyResources(this.LastUsedGridColumn, "LastUsedGridColumn");
            this.LastUsedGridColumn.FieldName = "LastUsedGridColumn";
            this.LastUsedGridColumn.Name = "LastUsedGridColumn";
            // 
            // GroupGridColumn
            // 
            resources.ApplyResources(this.GroupGridColumn, "GroupGridColumn");
            this.GroupGridColumn.Name = "GroupGridColumn";
            // 
            // SubGroupGridColumn
            // 
            resources.ApplyResources(this.SubGroupGridColumn, "SubGroupGridColumn");
            this.SubGroupGridColumn.Name = "SubGroupGridColumn";
            // 
            // IsNetworkGridColumn
            // 
            resources.ApplyResources(this.IsNetworkGridColumn, "IsNetworkGridColumn");
            this.IsNetworkGridColumn.Name = "IsNetworkGridColumn";
            // 
            // SelectionFilterActionsButton
            // 
            resources.ApplyResources(this.SelectionFilterActionsButton, "SelectionFilterActionsButton");
            this.SelectionFilterActionsButton.Name = "SelectionFilterActionsButton";
            // 
            // LogoGraphic
            // 
            resources.ApplyResources(this.LogoGraphic, "LogoGraphic");
            this.LogoGraphic.Name = "LogoGraphic";
            // 
            // ToolBarManager
            // 
            this.ToolBarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.MainMenuBar});
            this.ToolBarManager.DockControls.Add(this.barDockControlTop);
            this.ToolBarManager.DockControls.Add(this.barDockControlBottom);
            this.ToolBarManager.DockControls.Add(this.barDockControlLeft);
            this.ToolBarManager.DockControls.Add(this.barDockControlRight);
            this.ToolBarManager.Form = this;
            this.ToolBarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ResetViewButtonItem,
            this.ModifyButtonItem,
            this.ExportButtonItem,
            this.ImportButtonItem,
            this.InfoBarStaticItem});
            this.ToolBarManager.MaxItemId = 5;
            // 
            // MainMenuBar
            // 
            this.MainMenuBar.BarName = "Main menu";
            this.MainMenuBar.DockCol = 0;
            this.MainMenuBar.DockRow = 0;
            this.MainMenuBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.MainMenuBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.ResetViewButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.ModifyButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.ExportButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.ImportButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.InfoBarStaticItem, true)});
            resources.ApplyResources(this.MainMenuBar, "MainMenuBar");
            // 
            // ResetViewButtonItem
            // 
            resources.ApplyResources(this.ResetViewButtonItem, "ResetViewButtonItem");
            this.ResetViewButtonItem.Id = 0;
            this.ResetViewButtonItem.Name = "ResetViewButtonItem";
            // 
            // ModifyButtonItem
            // 
            resources.ApplyResources(this.ModifyButtonItem, "ModifyButtonItem");
            this.ModifyButtonItem.Id = 1;
            this.ModifyButtonItem.Name = "ModifyButtonItem";
            // 
            // ExportButtonItem
            // 
            resources.ApplyResources(this.ExportButtonItem, "ExportButtonItem");
            this.ExportButtonItem.Id = 2;
            this.ExportButtonItem.Name = "ExportButtonItem";
            // 
            // ImportButtonItem
            // 
            resources.ApplyResources(this.ImportButtonItem, "ImportButtonItem");
            this.ImportButtonItem.Id = 3;
            this.ImportButtonItem.Name = "ImportButtonItem";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Manager = this.ToolBarManager;
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Manager = this.ToolBarManager;
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Manager = this.ToolBarManager;
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Manager = this.ToolBarManager;
            // 
            // InfoBarStaticItem
            // 
            resources.ApplyResources(this.InfoBarStaticItem, "InfoBarStaticItem");
            this.InfoBarStaticItem.Id = 4;
            this.InfoBarStaticItem.Name = "InfoBarStaticItem";
            // 
            // SelectionFilterDockPane
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.LogoGraphic);
            this.Controls.Add(this.SelectionFilterActionsButton);
            this.Controls.Add(this.SelectionFilterGridControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "SelectionFilterDockPane";
            ((System.ComponentModel.ISupportInitialize)(this.SelectionFilterGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SelectionFilterGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToolBarManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Fires whenever an in-cell editor closes, so each Order or hot key edit is written to
        /// disk right away.
        /// </summary>
        private void SelectionFilterGridView_HiddenEditor(object? sender, EventArgs e)
        {
            this.SaveSelectionFilterRememberedData();
        }

        /// <summary>
        /// Keeps the actions button label and enabled state in step with the newly focused filter.
        /// </summary>
        private void SelectionFilterGridView_FocusedRowChanged(object? sender, FocusedRowChangedEventArgs e)
        {
            this.UpdateActionsButton();
        }
        
        /// <summary>
        /// Italicises the Name cell of network filters so they are visibly set apart from editable
        /// local ones.
        /// </summary>
        private void SelectionFilterGridView_RowCellStyle(object? sender, RowCellStyleEventArgs e)
        {
            var row = this.SelectionFilterGridView.GetRow(e.RowHandle) as SelectionFilter;

            if (row != null)
            {
                var column = e.Column;

                if (column == this.NameGridColumn)
                {
                    if (row.IsNetworkFilter)
                    {
                        e.Appearance.Font = Properties.Resources.alleBexViewerDefaultFont_Italic;
                    }
                }
            }
        }

        /// <summary>
        /// Local sources are read as a single JSON file, and whatever the reader returns, null
        /// included, is passed on. A network source may list several paths separated by "|", and
        /// every path must exist. Otherwise a warning is shown, unless the string is empty, and
        /// nothing is loaded. For example, "a.json|b.json" holding 2 and 3 filters yields 5
        /// filters, each flagged IsNetworkFilter.
        /// </summary>
        internal static SelectionFilter[] ReadFilters(string? filterString, bool isNetworkSource)
        {
            if (!isNetworkSource)
            {
                return JsonHelper.ReadFile<SelectionFilter[]>(filterString, false, false);
            }

            if (!PathHelper.AllExist(filterString))
            {
                if (!StringExtensions.IsNullOrEmpty(filterString))
                {
                    Logger.ShowWarning(
                        string.Format(Properties.Resources.NetworkFiltersNotFound, ActiveUiDocument.Title, filterString),
                        StringHolder.Text);
                }

                return Array.Empty<SelectionFilter>();
            }

            return QueryHelpers.Do(
                    filterString
                        .Split(new[] { "|" }, StringSplitOptions.None)
                        .Select(path => JsonHelper.ReadFile<SelectionFilter[]>(path, false, false))
                        .SelectMany(selectionFilters => selectionFilters),
                    filter => filter.IsNetworkFilter = true)
                .ToArray();
        }

        #endregion
    }
}
