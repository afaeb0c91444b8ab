using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.Reporting.Forms
{
	internal sealed class SelectFromDataTableDialog : BaseDialogForm
	{
        private System.ComponentModel.IContainer components = null;
        private ConfigurationFormAction ConfigurationFormAction;
        private GridControl DataGridControl;
        private GridView DataGridView;
        private LabelControl InstructionsLabelControl;
        private SelectFromDataTableDialog(DataTable table, bool allowMultipleSelection, Predicate<DataRow> isRowSelected, bool showRowSelector)
        {
            InitializeComponent();
            DataGridControl.DataSource = table;
            Shown += delegate
            {
                DataGridView.OptionsSelection.MultiSelect = true;
                DataGridView.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DefaultBoolean.True;
                DataGridView.OptionsSelection.ShowCheckBoxSelectorInGroupRow = DefaultBoolean.False;
                DataGridView.OptionsSelection.UseIndicatorForSelection = false;
				GridBinder.Bind<object>(DataGridView, null, false, null, false, false).WithStatusColumns().RemoveExtraColumns()
					.ConfigureView();

				if (!allowMultipleSelection)
				{
					bool lockSelection = false;
					DataGridView.SelectionChanged += delegate (object sender, SelectionChangedEventArgs e)
					{
						if (!lockSelection)
						{
							lockSelection = true;
							foreach (int rowHandle in DataGridView.GetSelectedRows().Where(rowHandle => rowHandle != e.ControllerRow))
							{
								DataGridView.UnselectRow(rowHandle);
							}
							lockSelection = false;
						}

					};
				}

				if (isRowSelected != null)
				{
					for (int i = 0; i < DataGridView.RowCount; i++)
					{
						int num = DataGridView.GetDataSourceRowIndex(i);
						if (isRowSelected(table.Rows[num]))
						{
							DataGridView.SelectRow(i);
							if (!allowMultipleSelection)
							{
								break;
							}
						}
					}
				}
			};
			if (!showRowSelector)
			{
				new FormValidator2(this).AddRule(() => DataGridView.GetSelectedRows().Any() ? null : "");
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public static DataRow[] SelectRows(IWin32Window owner, string caption, string instructions, DataTable table, bool allowMultipleSelection, Predicate<DataRow> isRowSelected = null, bool showRowSelector = true)
        {

            using (SelectFromDataTableDialog dialog = new SelectFromDataTableDialog(table, allowMultipleSelection, isRowSelected, showRowSelector))
            {
                dialog.Text = caption;
				ColumnEditorBinder.ApplyFormLayout(dialog, new ConfigureTablesCommand(), false);
				dialog.InstructionsLabelControl.Text = instructions;
				return ((dialog.ShowDialog(owner) == DialogResult.OK) ? (from index in (from rowHandle in dialog.DataGridView.GetSelectedRows()
					select dialog.DataGridView.GetDataSourceRowIndex(rowHandle)) select table.Rows[index]).ToArray() : Array.Empty<DataRow>());
            }

        }
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectFromDataTableDialog));
			ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
			DataGridControl = new DevExpress.XtraGrid.GridControl();
			DataGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			InstructionsLabelControl = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)DataGridControl).BeginInit();
			((System.ComponentModel.ISupportInitialize)DataGridView).BeginInit();
			SuspendLayout();
			resources.ApplyResources(ConfigurationFormAction, "ConfigurationFormAction");
			ConfigurationFormAction.Name = "ConfigurationFormAction";
			resources.ApplyResources(DataGridControl, "DataGridControl");
			DataGridControl.MainView = DataGridView;
			DataGridControl.Name = "DataGridControl";
			DataGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { DataGridView });
			DataGridView.GridControl = DataGridControl;
			DataGridView.Name = "DataGridView";
			resources.ApplyResources(InstructionsLabelControl, "InstructionsLabelControl");
			InstructionsLabelControl.Appearance.Options.UseTextOptions = true;
			InstructionsLabelControl.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			InstructionsLabelControl.Name = "InstructionsLabelControl";
			resources.ApplyResources(this, "$this");
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			Controls.Add(this.InstructionsLabelControl);
			Controls.Add(this.DataGridControl);
			Controls.Add(ConfigurationFormAction);
			Name = "SelectFromDataTableDialog";
			((System.ComponentModel.ISupportInitialize)DataGridControl).EndInit();
			((System.ComponentModel.ISupportInitialize)DataGridView).EndInit();
			ResumeLayout(false);
		}
    }

}
