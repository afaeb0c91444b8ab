/*
 * Hosts a configuration dialog for properties-panel profiles, in which each row pairs a profile's
 * source data (name, description, group, subgroup) with its panel settings: enabled, display name,
 * order, common-values-only and hide-empty. The Profiles binding list is the grid's data source.
 * Each time validation completes, the enabled rows are renumbered into a contiguous order. The
 * Configuration getter returns only the enabled rows, and closing the dialog rebuilds the profile
 * views for the active document.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;

using Microsoft.Win32;

using alleBex.Core.Revit;
using alleBex.Core.Revit.Integration;
using alleBex.Core.Revit.UI;
using Autodesk.Revit.UI.Events;
using Autodesk.Revit.Exceptions;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using alleBex.Core.Revit.Utilities.Forms;
using Autodesk.Revit.DB.ExtensibleStorage;
using DevExpress.Utils;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraGrid.Views.Base;
using UIFramework;

namespace alleBex.Core.Revit.Utilities.Forms
{
    internal partial class PropertiesPanelConfigurationDialog : ValidatedForm, ConfigurationFormModel<PropertiesPanelConfigurationData>, ICommandItem
    {

        #region Fields
        private System.ComponentModel.IContainer components;
        private alleBex.Core.Revit.UI.ConfigurationFormAction ConfigurationFormAction;
        private DevExpress.XtraGrid.GridControl ProfilesGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView ProfilesGridView;
        private DevExpress.XtraEditors.GroupControl ProfilesGroupControl;
        private DevExpress.XtraGrid.Columns.GridColumn ProfileSourceNameGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn Panel1EnabledGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn Panel1OrderGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ProfileSourceDescriptionGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ProfileSourceGroupGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ProfileSourceSubGroupGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn Panel1DisplayNameGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn Panel1CommonValesGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn Panel1HideEmptyGridColumn;

        /// <summary>
        /// Single source of truth for the grid: it is filled through the Configuration setter,
        /// edited in place by the grid, and read back by the Configuration getter.
        /// </summary>
        private BindingList<PropertiesPanelProfileData> Profiles { get; } = new BindingList<PropertiesPanelProfileData>();
        /// <summary>
        /// Maps a profile name to its source definition, and the description, group and subgroup
        /// columns are read from it; a name with no entry shows an empty cell.
        /// </summary>
        private Dictionary<string, DataProfileDefinition> SourceProfilesLookup { get; } = new Dictionary<string, DataProfileDefinition>();
        #endregion//Fields

        #region Constructor
        public PropertiesPanelConfigurationDialog()
        {
            InitializeComponent();
            // Appends a new line and the data-profiles command name to the group caption, and that
            // caption is also the name under which the grid validator is registered below.
            this.ProfilesGroupControl.Text = string.Concat(this.ProfilesGroupControl.Text, Environment.NewLine, new DataProfilesCommand().InternalName);

        }

        private void PropertiesPanelConfigurationDialog_Load(object sender, EventArgs e)
        {
            // Rows can only come from the Configuration setter, so adding and deleting in the grid
            // are switched off.
            this.ProfilesGridView.OptionsBehavior.AllowAddRows = DefaultBoolean.False;
            this.ProfilesGridView.OptionsBehavior.AllowDeleteRows = DefaultBoolean.False;

            this.ProfilesGridControl.DataSource = this.Profiles;

            // The four source columns get true where the five panel columns get false, and the
            // three computed columns get empty setters, so anything typed into them is discarded.
            GridBinder.CreateBinder<PropertiesPanelProfileData>(this.ProfilesGridView, null, true, null, false, true)
                .WithColumn<string>(
                    this.ProfileSourceNameGridColumn,
                    row => row.ProfileName,
                    null,
                    true, false, false, false,
                    null, null, null)
                .BindProperty<string>(
                    this.ProfileSourceDescriptionGridColumn,
                    row => this.GetProfileSourceDescriptionDisplayText(row),
                    (row, value) => { },
                    null,
                    null,
                    true, false, false, false,
                    null, null, null)
                .BindProperty<string>(
                    this.ProfileSourceGroupGridColumn,
                    row => this.GetProfileSourceGroupDisplayText(row),
                    (row, value) => { },
                    null,
                    null,
                    true, false, false, false,
                    null, null, null)
                .BindProperty<string>(
                    this.ProfileSourceSubGroupGridColumn,
                    row => this.GetProfileSourceSubGroupDisplayText(row),
                    (row, value) => { },
                    null,
                    null,
                    true, false, false, false,
                    null, null, null)
                .WithColumn<bool>(
                    this.Panel1EnabledGridColumn,
                    row => row.IsEnabledOnPanel1,
                    null,
                    false, false, false, false,
                    null, null, null)
                .WithColumn<string>(
                    this.Panel1DisplayNameGridColumn,
                    row => row.DisplayTextOnPanel1,
                    null,
                    false, false, false, false,
                    null, null, null)
                .WithColumn<int>(
                    this.Panel1OrderGridColumn,
                    row => row.OrderOnPanel1,
                    null,
                    false, false, false, false,
                    null, null, null)
                .WithColumn<bool>(
                    this.Panel1CommonValesGridColumn,
                    row => row.ShowOnlyCommonValuesPanel1,
                    null,
                    false, false, false, false,
                    null, null, null)
                .WithColumn<bool>(
                    this.Panel1HideEmptyGridColumn,
                    row => row.HideEmptyValuesPanel1,
                    null,
                    false, false, false, false,
                    null, null, null)
                .WithDimReadOnlyColumns()
                .ConfigureView();

            // Blanks the order and display name of disabled rows; see the handler below.
            this.ProfilesGridView.CustomColumnDisplayText += PropertiesPanelConfigurationDialog_CustomColumnDisplayText;

            // Renumbers once at load so that stored orders such as 4, 9, 9 appear as 1, 2, 3
            // before any edit.
            this.OnValidationComplete();

            // FormClosed fires on every close, whichever button was used, so the profile views are
            // rebuilt even when the user cancels.
            base.FormClosed += (_, __) => PropertiesPanelApplication.BuildProfileViews(ResourceSource.ActiveDocument);

            this.Validation.AddGridValidator<PropertiesPanelProfileData>(this.ProfilesGridView, this.ProfilesGroupControl.Text);
        }

        #endregion//Constructor

        public override bool ShouldValidate { get => true; }
        /// <summary>
        /// Opens the configuration form for DataProfilesConfigurationData on the active document,
        /// not this dialog's own data type, and returns that form's result.
        /// </summary>
        public override DialogResult GetDialogResult() => DocumentStorageExtensions.ShowConfigurationForm<DataProfilesConfigurationData>(ResourceSource.ActiveDocument);
        public override void OnValidationComplete()
        {
            // Renumbers before closing the editor, so the grid has the new orders in place when
            // the editor closes.
            this.UpdateDisplayOrder();
            this.ProfilesGridControl.CloseEditor();
        }

        /// <summary>
        /// Numbers the enabled profiles 1, 2, 3, ... in their current order, equal orders falling
        /// back to the name; disabled profiles keep their stored order.
        /// </summary>
        private void UpdateDisplayOrder()
        {
            var order = 1;
            // ToArray fixes the sorted sequence before any OrderOnPanel1 is rewritten. For enabled
            // rows B(5), C(2) and A(2), the sort gives A, C, B, which become 1, 2 and 3.
            foreach (var profile in this.Profiles.Where(p => p.IsEnabledOnPanel1).OrderBy(p => p.OrderOnPanel1).ThenBy(p => p.ProfileName).ToArray())
            {
                profile.OrderOnPanel1 = order++;
            }
            // Without the refresh the grid keeps showing the old numbers, because the rows were
            // changed directly rather than through the grid.
            this.ProfilesGridView.RefreshData();
        }

        public PropertiesPanelConfigurationData Configuration
        {
            get
            {
                PropertiesPanelConfigurationData value = new PropertiesPanelConfigurationData();
                // Disabled rows are left out, so the settings of a profile the user unchecks are
                // not part of the saved configuration.
                value.ProfileData = this.Profiles.Where(profile => profile.IsEnabledOnPanel1).ToArray();
                return value;
            }

            // value is dereferenced directly, so assigning null throws.
            set { this.Profiles.SetValues(values: value.ProfileData); }
        }

        /// <summary>
        /// Each access builds a new command instance only to read its name, icon or help topic.
        /// </summary>
        public string Title { get { return new PropertiesPanelCommand().InternalName; } }
        public Stream IconResource { get { return new PropertiesPanelCommand().IconResource; } }
        public string HelpLink { get { return new PropertiesPanelCommand().HelpTopic; } }

        public Action SaveToRevit { get; set; }


        public void Execute()
        {
            // Refreshes the grid's trackers against the current Profiles list.
            this.ProfilesGridView.RefreshTrackers<PropertiesPanelProfileData>(this.Profiles);
        }

        #region Component Events

        protected override void Dispose(bool disposing)
        {
            // components can be null when no designer component registered itself; only the
            // container is disposed here, before the base class disposes the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropertiesPanelConfigurationDialog));
            this.ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
            this.ProfilesGridControl = new DevExpress.XtraGrid.GridControl();
            this.ProfilesGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.ProfileSourceNameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ProfileSourceDescriptionGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ProfileSourceGroupGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ProfileSourceSubGroupGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Panel1EnabledGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Panel1DisplayNameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Panel1OrderGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Panel1CommonValesGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ProfilesGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.Panel1HideEmptyGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.ProfilesGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProfilesGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProfilesGroupControl)).BeginInit();
            this.ProfilesGroupControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // ConfigurationFormAction
            // 
            resources.ApplyResources(this.ConfigurationFormAction, "ConfigurationFormAction");
            this.ConfigurationFormAction.CancelVisible = true;
            this.ConfigurationFormAction.HelpVisible = true;
            this.ConfigurationFormAction.Name = "ConfigurationFormAction";
            this.ConfigurationFormAction.OkVisible = true;
            this.ConfigurationFormAction.SaveVisible = true;
            // 
            // ProfilesGridControl
            // 
            resources.ApplyResources(this.ProfilesGridControl, "ProfilesGridControl");
            this.ProfilesGridControl.MainView = this.ProfilesGridView;
            this.ProfilesGridControl.Name = "ProfilesGridControl";
            this.ProfilesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ProfilesGridView});
            // 
            // ProfilesGridView
            // 
            this.ProfilesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.ProfileSourceNameGridColumn,
            this.ProfileSourceDescriptionGridColumn,
            this.ProfileSourceGroupGridColumn,
            this.ProfileSourceSubGroupGridColumn,
            this.Panel1EnabledGridColumn,
            this.Panel1DisplayNameGridColumn,
            this.Panel1OrderGridColumn,
            this.Panel1CommonValesGridColumn,
            this.Panel1HideEmptyGridColumn});
            this.ProfilesGridView.GridControl = this.ProfilesGridControl;
            this.ProfilesGridView.Name = "ProfilesGridView";
            // 
            // ProfileSourceNameGridColumn
            // 
            resources.ApplyResources(this.ProfileSourceNameGridColumn, "ProfileSourceNameGridColumn");
            this.ProfileSourceNameGridColumn.Name = "ProfileSourceNameGridColumn";
            // 
            // ProfileSourceDescriptionGridColumn
            // 
            resources.ApplyResources(this.ProfileSourceDescriptionGridColumn, "ProfileSourceDescriptionGridColumn");
            this.ProfileSourceDescriptionGridColumn.Name = "ProfileSourceDescriptionGridColumn";
            // 
            // ProfileSourceGroupGridColumn
            // 
            resources.ApplyResources(this.ProfileSourceGroupGridColumn, "ProfileSourceGroupGridColumn");
            this.ProfileSourceGroupGridColumn.Name = "ProfileSourceGroupGridColumn";
            // 
            // ProfileSourceSubGroupGridColumn
            // 
            resources.ApplyResources(this.ProfileSourceSubGroupGridColumn, "ProfileSourceSubGroupGridColumn");
            this.ProfileSourceSubGroupGridColumn.Name = "ProfileSourceSubGroupGridColumn";
            // 
            // Panel1EnabledGridColumn
            // 
            resources.ApplyResources(this.Panel1EnabledGridColumn, "Panel1EnabledGridColumn");
            this.Panel1EnabledGridColumn.Name = "Panel1EnabledGridColumn";
            // 
            // Panel1DisplayNameGridColumn
            // 
            resources.ApplyResources(this.Panel1DisplayNameGridColumn, "Panel1DisplayNameGridColumn");
            this.Panel1DisplayNameGridColumn.Name = "Panel1DisplayNameGridColumn";
            // 
            // Panel1OrderGridColumn
            // 
            resources.ApplyResources(this.Panel1OrderGridColumn, "Panel1OrderGridColumn");
            this.Panel1OrderGridColumn.Name = "Panel1OrderGridColumn";
            // 
            // Panel1CommonValesGridColumn
            // 
            resources.ApplyResources(this.Panel1CommonValesGridColumn, "Panel1CommonValesGridColumn");
            this.Panel1CommonValesGridColumn.Name = "Panel1CommonValesGridColumn";
            // 
            // ProfilesGroupControl
            // 
            resources.ApplyResources(this.ProfilesGroupControl, "ProfilesGroupControl");
            this.ProfilesGroupControl.Controls.Add(this.ProfilesGridControl);
            this.ProfilesGroupControl.Name = "ProfilesGroupControl";
            // 
            // Panel1HideEmptyGridColumn
            // 
            resources.ApplyResources(this.Panel1HideEmptyGridColumn, "Panel1HideEmptyGridColumn");
            this.Panel1HideEmptyGridColumn.Name = "Panel1HideEmptyGridColumn";
            // 
            // PropertiesPanelConfigurationDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ProfilesGroupControl);
            this.Controls.Add(this.ConfigurationFormAction);
            this.Name = "PropertiesPanelConfigurationDialog";
            this.Load += new System.EventHandler(this.PropertiesPanelConfigurationDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ProfilesGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProfilesGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProfilesGroupControl)).EndInit();
            this.ProfilesGroupControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private string GetProfileSourceDescriptionDisplayText(PropertiesPanelProfileData row)
        {
            // Keyed by the row's profile name; a missing key yields the default (null), which the
            // grid shows as an empty cell.
            var profileSource = this.SourceProfilesLookup.GetValueOrDefault(row.ProfileName, default);
            if (profileSource is null) { return null; }
            else { return profileSource.Description; }
        }

        private string GetProfileSourceGroupDisplayText(PropertiesPanelProfileData row)
        {
            // Same lookup and null handling as the description, returning the source group
            // instead.
            var profileSource = this.SourceProfilesLookup.GetValueOrDefault(row.ProfileName, default);
            if (profileSource is null)
            {
                return null;
            }
            return profileSource.Group;
        }

        private string GetProfileSourceSubGroupDisplayText(PropertiesPanelProfileData row)
        {
            // Same lookup and null handling as the description, returning the source subgroup
            // instead.
            var profileSource = this.SourceProfilesLookup.GetValueOrDefault(row.ProfileName, default);
            if (profileSource is null)
            {
                return null;
            }
            return profileSource.SubGroup;
        }

        #endregion//Component Events

        private void PropertiesPanelConfigurationDialog_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            var column = e.Column;
            // Only the order and display-name columns are affected; the other columns of a
            // disabled row still show their values.
            if (new[] { this.Panel1OrderGridColumn, this.Panel1DisplayNameGridColumn, }.Contains(column))
            {
                // ListSourceRowIndex indexes the bound Profiles list, not the visual row, so the
                // check holds after the grid is sorted. Group rows report negative indices, and
                // the range test skips them.
                if (e.ListSourceRowIndex >= 0 && e.ListSourceRowIndex < this.Profiles.Count && !this.Profiles[e.ListSourceRowIndex].IsEnabledOnPanel1)
                {
                    // A disabled row keeps its stored order, which renumbering does not touch, so
                    // it is hidden rather than shown beside the 1..n numbers of the enabled rows.
                    e.DisplayText = "";
                }
            }
        }
    }
}
