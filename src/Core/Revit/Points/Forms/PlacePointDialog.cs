/*
 * Shows a modal dialog that edits point generation data and lets the user choose how points are
 * placed. ShowPlacementDialog builds the dialog and fills it from PointGenerationData. It then
 * trims the layout according to whether a family instance was given and shows the dialog. On OK it
 * writes the edited fields back and returns a PointPlacementResult. The constructor wires the
 * exclusive point-type options, shared tooltips and validators. GetPointType and GetDirection read
 * the checked controls, and both the validation rules and the final result use them.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using alleBex.Core.Revit.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using TextEdit = DevExpress.XtraEditors.TextEdit;

namespace alleBex.Core.Revit.Points.Forms
{
	/// <summary>
	/// Dialog for the point generation data and the point placement type.
	/// </summary>
	internal sealed class PlacePointDialog : ValidatedForm
	{
		private System.ComponentModel.IContainer components;

		private TextEdit StartingPointNumberTextEdit;
		private LabelControl HostLabelControl;
		private ConfigurationFormAction ConfigurationFormAction;
		private LabelControl DescriptionLabel;
		private LabelControl StartingPointNumberLabelControl;
		private ComboBoxEdit FamilyTypeComboBoxEdit;
		private LabelControl FamilyTypeLabelControl;
		private GroupControl PointInformationGroupControl;
		private TextEdit LayerTextEdit;
		private LabelControl LayerLabelControl;
		private GroupControl PointPlacementGroupControl;
		private PictureBox GridLinePictureBox;
		private System.Windows.Forms.CheckBox NorthCheckBox;
		private LabelControl OffsetValueLabelControl;
		private TextEdit OffsetValueTextEdit;
		private System.Windows.Forms.CheckBox SouthCheckBox;
		private System.Windows.Forms.CheckBox EastCheckBox;
		private System.Windows.Forms.CheckBox WestCheckBox;
		private LabelControl NumberSkipNoticeLabelControl;
		private DynamicNameTextEdit DescriptionDynamicNameTextEdit;
		private TextEdit DescriptionTextEdit;
		private GroupControl GridPointGroupControl;
		private CheckEdit SinglePointCheckEdit;
		private CheckEdit GridPointCheckEdit;

		private PlacePointDialog()
		{
			InitializeComponent();

			CheckEdit[] checkEdits = {
				SinglePointCheckEdit,
				GridPointCheckEdit
			};

			// The single and grid options become mutually exclusive, and grid starts checked, so
			// GetPointType reports Grid until the user picks single.
			ColumnEditorBinder.SetExclusiveCheck(checkEdits, null);
			ColumnEditorBinder.SetCheckedAndUpdateAppearance(GridPointCheckEdit);


			var dialogTextControls = new DevExpress.XtraEditors.BaseControl[] {
				FamilyTypeLabelControl,
				FamilyTypeComboBoxEdit
			};

			// Each control in the group gets the same tooltip target, so the label and its editor
			// share one piece of help text.
			QueryHelpers.ForEach(dialogTextControls, control =>
				ColumnEditorBinder.ShareToolTip(control, toolTipController, FamilyTypeComboBoxEdit, RevitFamilyHelper.PointFamilyName));


			var pointTextControls = new DevExpress.XtraEditors.BaseControl[] {
				StartingPointNumberLabelControl,
				StartingPointNumberTextEdit
			};

			QueryHelpers.ForEach(pointTextControls, control =>
				ColumnEditorBinder.ShareToolTip(control, toolTipController, StartingPointNumberTextEdit));


			var layerControls = new DevExpress.XtraEditors.BaseControl[] {
				LayerLabelControl,
				LayerTextEdit
			};

			QueryHelpers.ForEach(layerControls, control =>
				ColumnEditorBinder.ShareToolTip(control, toolTipController, LayerTextEdit));

			var textControls = new DevExpress.XtraEditors.BaseControl[] {
				DescriptionLabel,
				DescriptionTextEdit,
				DescriptionDynamicNameTextEdit
			};

			QueryHelpers.ForEach(textControls, control =>
				ColumnEditorBinder.ShareToolTip(control, toolTipController, DescriptionTextEdit));


			var controls = new DevExpress.XtraEditors.BaseControl[] {
				OffsetValueLabelControl,
				OffsetValueTextEdit
			};

			QueryHelpers.ForEach(controls, control =>
				ColumnEditorBinder.ShareToolTip(control, toolTipController, OffsetValueTextEdit));

			// Each validator is built separately; they attach to the form through the constructor
			// argument and are not kept in fields.
			new FormValidator2(this)
				.AddControlValidator<ComboBoxEdit>(FamilyTypeComboBoxEdit, FamilyTypeLabelControl);

			new FormValidator2(this)
				.AddControlValidator<TextEdit>(StartingPointNumberTextEdit, null)
				.AddRule(ValidateStartingPointNumber, ErrorType.Critical);

			// The numeric requirement on the offset applies only while grid placement is selected,
			// so single placement accepts any offset text.
			new FormValidator2(this)
				.AddControlValidator<TextEdit>(OffsetValueTextEdit, null)
				.RequireNumeric(true, OffsetValueLabelControl.Text)
				.EnabledWhen(IsGridPlacement);

			// This form-level rule requires at least one offset direction for grid placement.
			new FormValidator2(this)
				.AddRule(ValidateOffsetValue);

			// The code below are local functions used by the rules above; the return ends the
			// constructor body before them.
			return;

			string ValidateStartingPointNumber(TextEdit textEdit)
			{
				if (RevitFamilyHelper.HasText(textEdit.Text))
				{
					return null;
				}

				return string.Format(
					global::alleBex.Properties.Resources.RequiredFieldFormat,
					StartingPointNumberLabelControl.Text);
			}

			bool IsGridPlacement()
			{
				return GetPointType() == PointType.Grid;
			}

			string ValidateOffsetValue()
			{
				// No error when the placement group is hidden (the family-instance case), when the
				// type is not grid, or when any direction is set. For example, grid with only
				// North checked gives Direction.North, which is not None, so it passes.
				if (!PointPlacementGroupControl.Visible ||
				    GetPointType() != PointType.Grid ||
				    GetDirection() != Direction.None)
				{
					return null;
				}

				return global::alleBex.Properties.Resources.SelectOffsetDirection;
			}
		}

		/// <summary>
		/// Shows the dialog and stores the entered values in the generation data.
		/// </summary>
		/// <param name="command">The command that opens the dialog.</param>
		/// <param name="generationData">The point generation data to show and update.</param>
		/// <param name="familyInstance">The family the point is placed for, or null.</param>
		/// <returns>The chosen placement, or the default value when the dialog is cancelled.</returns>
		public static PointPlacementResult ShowPlacementDialog(
			RibbonCommandBase command,
			PointGenerationData generationData,
			Autodesk.Revit.DB.FamilyInstance familyInstance)
		{
			using (PlacePointDialog dialog = new PlacePointDialog())
			{
				dialog.Text = command.InternalName;

				ColumnEditorBinder.ApplyFormLayout(dialog, command, true);

				dialog.StartingPointNumberTextEdit.Text = generationData.StartingPointNumber;

				ComboBoxItemCollection comboBoxItems =
					dialog.FamilyTypeComboBoxEdit.Properties.Items;

				object[] familyTypes =
					IconLoader.GetConstantValues<string>(typeof(RevitFamilyHelper.PointTypeNames))
						.ToArray();

				comboBoxItems.AddRange(familyTypes);

				dialog.FamilyTypeComboBoxEdit.Properties.TextEditStyle =
					TextEditStyles.DisableTextEditor;

				// Typing is disabled, so the user can only pick a listed point type name; the
				// stored value is shown as the initial text.
				dialog.FamilyTypeComboBoxEdit.Text = generationData.DefaultPumpType;

				dialog.LayerTextEdit.Text = generationData.Layer;

				dialog.DescriptionTextEdit.Text = generationData.Description;

				dialog.DescriptionDynamicNameTextEdit.Text = generationData.Description;

				// Without a host family only grid placement is offered and the dynamic description
				// editor is hidden. With a host, the whole placement group is hidden.
				if (familyInstance is null)
				{
					dialog.HostLabelControl.Visible = false;

					dialog.SinglePointCheckEdit.Enabled = false;

					dialog.DescriptionDynamicNameTextEdit.Visible = false;
				}
				else
				{
					dialog.HostLabelControl.Text =
						string.Format(
							CultureInfo.CurrentCulture,
							"Point for landscape pump: {0}",
							familyInstance.Symbol.FamilyName);

					// The client area loses the hidden group's width, and Left is recomputed from
					// the new right edge and client width.
					dialog.ClientSize = new Size(
						dialog.ClientSize.Width - dialog.PointPlacementGroupControl.Width,
						dialog.ClientSize.Height);

					dialog.Left = dialog.Right - dialog.ClientSize.Width;

					dialog.PointPlacementGroupControl.Visible = false;
				}

				ColumnEditorBinder.ApplyUnitMask(
					dialog.OffsetValueTextEdit.Properties,
					ActiveUiDocument.Document,
					Autodesk.Revit.DB.SpecTypeId.Length);
				// The offset is seeded as a double because the result unboxes EditValue as double.
				dialog.OffsetValueTextEdit.EditValue = 1d;

				// Parameter names are read and sorted alphabetically only when a host family
				// exists. Otherwise the null falls back to an empty array below.
				IEnumerable<string> dynamicNames =
					familyInstance != null
						? RevitFamilyHelper.GetParameterNames(familyInstance).OrderBy(name => name)
						: null;

				string[] dynamicNamesOnly = (dynamicNames ?? Enumerable.Empty<string>()).ToArray();

				// The label format depends on whether dynamic names are available, and it wraps
				// the label's current text.
				dialog.DescriptionLabel.Text = string.Format(
					dynamicNamesOnly.Any()
						? global::alleBex.Properties.Resources.DynamicDescriptionLabelFormat
						: global::alleBex.Properties.Resources.DescriptionLabelFormat,
					dialog.DescriptionLabel.Text);

				// Exactly one description editor ends up visible, and the write-back below reads
				// that same one.
				if (dynamicNamesOnly.Any())
				{
					dialog.DescriptionDynamicNameTextEdit.Properties.SetDynamicNames(dynamicNamesOnly);
					dialog.DescriptionTextEdit.Visible = false;
				}
				else
				{
					dialog.DescriptionDynamicNameTextEdit.Visible = false;
				}

				// On cancel, generationData is left untouched and the default result is returned.
				if (dialog.ShowDialog(ActiveUiDocument.MainWindow) != DialogResult.OK)
					return default(PointPlacementResult);

				generationData.StartingPointNumber = dialog.StartingPointNumberTextEdit.Text;
				generationData.DefaultPumpType = dialog.FamilyTypeComboBoxEdit.Text;
				// The dynamic-name editor is read when parameter names exist, otherwise the plain
				// editor, matching which one was made visible for each case.
				generationData.Description = !dynamicNamesOnly.Any()
					? dialog.DescriptionTextEdit.Text
					: dialog.DescriptionDynamicNameTextEdit.Text;
				generationData.Layer = dialog.LayerTextEdit.Text;

				// A host family forces PointType.Family whatever the check edits say; direction
				// and offset are still read from the controls.
				return new PointPlacementResult(
					familyInstance != null ? PointType.Family : dialog.GetPointType(),
					dialog.GetDirection(),
					(double)dialog.OffsetValueTextEdit.EditValue);
			}
		}

		/// <summary>
		/// Single wins if both are checked; None is returned only when neither is checked.
		/// </summary>
		private PointType GetPointType()
		{
			if (!SinglePointCheckEdit.Checked)
			{
				if (!GridPointCheckEdit.Checked)
				{
					return PointType.None;
				}

				return PointType.Grid;
			}

			return PointType.Single;
		}

		/// <summary>
		/// Checked directions are combined with bitwise OR. For example, North and East gives North
		/// | East. Outside grid mode the result is always None.
		/// </summary>
		private Direction GetDirection()
		{
			if (GetPointType() == PointType.Grid)
			{
				return (NorthCheckBox.Checked ? Direction.North : Direction.None) |
				       (SouthCheckBox.Checked ? Direction.South : Direction.None) |
				       (EastCheckBox.Checked ? Direction.East : Direction.None) |
				       (WestCheckBox.Checked ? Direction.West : Direction.None);
			}

			return Direction.None;
		}

		/// <summary>
		/// The designer container is disposed only on explicit disposal, and only when it was
		/// created.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: texts, positions and images come from the form's resources. The two
		/// point-type options use the radio check style. Each BeginInit and SuspendLayout at the
		/// top is paired with EndInit and ResumeLayout at the end.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlacePointDialog));
			this.StartingPointNumberTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.HostLabelControl = new DevExpress.XtraEditors.LabelControl();
			this.DescriptionLabel = new DevExpress.XtraEditors.LabelControl();
			this.ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
			this.StartingPointNumberLabelControl = new DevExpress.XtraEditors.LabelControl();
			this.FamilyTypeComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
			this.FamilyTypeLabelControl = new DevExpress.XtraEditors.LabelControl();
			this.PointInformationGroupControl = new DevExpress.XtraEditors.GroupControl();
			this.DescriptionDynamicNameTextEdit = new DynamicNameTextEdit();
			this.LayerTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.LayerLabelControl = new DevExpress.XtraEditors.LabelControl();
			this.DescriptionTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.NumberSkipNoticeLabelControl = new DevExpress.XtraEditors.LabelControl();
			this.PointPlacementGroupControl = new DevExpress.XtraEditors.GroupControl();
			this.GridPointGroupControl = new DevExpress.XtraEditors.GroupControl();
			this.GridPointCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.OffsetValueLabelControl = new DevExpress.XtraEditors.LabelControl();
			this.OffsetValueTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.SouthCheckBox = new System.Windows.Forms.CheckBox();
			this.NorthCheckBox = new System.Windows.Forms.CheckBox();
			this.EastCheckBox = new System.Windows.Forms.CheckBox();
			this.WestCheckBox = new System.Windows.Forms.CheckBox();
			this.GridLinePictureBox = new System.Windows.Forms.PictureBox();
			this.SinglePointCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			((System.ComponentModel.ISupportInitialize)(this.StartingPointNumberTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.FamilyTypeComboBoxEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PointInformationGroupControl)).BeginInit();
			this.PointInformationGroupControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.DescriptionDynamicNameTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LayerTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DescriptionTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PointPlacementGroupControl)).BeginInit();
			this.PointPlacementGroupControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.GridPointGroupControl)).BeginInit();
			this.GridPointGroupControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.GridPointCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.OffsetValueTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.GridLinePictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SinglePointCheckEdit.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// StartingPointNumberTextEdit
			// 
			resources.ApplyResources(this.StartingPointNumberTextEdit, "StartingPointNumberTextEdit");
			this.StartingPointNumberTextEdit.Name = "StartingPointNumberTextEdit";
			// 
			// HostLabelControl
			// 
			this.HostLabelControl.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("HostLabelControl.Appearance.FontStyleDelta")));
			this.HostLabelControl.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.HostLabelControl, "HostLabelControl");
			this.HostLabelControl.Name = "HostLabelControl";
			// 
			// DescriptionLabel
			// 
			resources.ApplyResources(this.DescriptionLabel, "DescriptionLabel");
			this.DescriptionLabel.Name = "DescriptionLabel";
			// 
			// ConfigurationFormAction
			// 
			resources.ApplyResources(this.ConfigurationFormAction, "ConfigurationFormAction");
			this.ConfigurationFormAction.ApplyButtonVisible = false;
			this.ConfigurationFormAction.HelpButtonVisible = false;
			this.ConfigurationFormAction.LoadButtonVisible = false;
			this.ConfigurationFormAction.Name = "ConfigurationFormAction";
			this.ConfigurationFormAction.ResetButtonVisible = false;
			this.ConfigurationFormAction.SaveButtonVisible = false;
			// 
			// StartingPointNumberLabelControl
			// 
			resources.ApplyResources(this.StartingPointNumberLabelControl, "StartingPointNumberLabelControl");
			this.StartingPointNumberLabelControl.Name = "StartingPointNumberLabelControl";
			// 
			// FamilyTypeComboBoxEdit
			// 
			resources.ApplyResources(this.FamilyTypeComboBoxEdit, "FamilyTypeComboBoxEdit");
			this.FamilyTypeComboBoxEdit.Name = "FamilyTypeComboBoxEdit";
			this.FamilyTypeComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("FamilyTypeComboBoxEdit.Properties.Buttons"))))});
			// 
			// FamilyTypeLabelControl
			// 
			resources.ApplyResources(this.FamilyTypeLabelControl, "FamilyTypeLabelControl");
			this.FamilyTypeLabelControl.Name = "FamilyTypeLabelControl";
			// 
			// PointInformationGroupControl
			// 
			resources.ApplyResources(this.PointInformationGroupControl, "PointInformationGroupControl");
			this.PointInformationGroupControl.Controls.Add(this.DescriptionDynamicNameTextEdit);
			this.PointInformationGroupControl.Controls.Add(this.LayerTextEdit);
			this.PointInformationGroupControl.Controls.Add(this.LayerLabelControl);
			this.PointInformationGroupControl.Controls.Add(this.DescriptionTextEdit);
			this.PointInformationGroupControl.Controls.Add(this.StartingPointNumberLabelControl);
			this.PointInformationGroupControl.Controls.Add(this.StartingPointNumberTextEdit);
			this.PointInformationGroupControl.Controls.Add(this.DescriptionLabel);
			this.PointInformationGroupControl.Controls.Add(this.NumberSkipNoticeLabelControl);
			this.PointInformationGroupControl.Name = "PointInformationGroupControl";
			// 
			// DescriptionDynamicNameTextEdit
			// 
			resources.ApplyResources(this.DescriptionDynamicNameTextEdit, "DescriptionDynamicNameTextEdit");
			this.DescriptionDynamicNameTextEdit.Name = "DescriptionDynamicNameTextEdit";
			this.DescriptionDynamicNameTextEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("DescriptionDynamicNameTextEdit.Properties.Buttons"))))});
			// 
			// LayerTextEdit
			// 
			resources.ApplyResources(this.LayerTextEdit, "LayerTextEdit");
			this.LayerTextEdit.Name = "LayerTextEdit";
			// 
			// LayerLabelControl
			// 
			resources.ApplyResources(this.LayerLabelControl, "LayerLabelControl");
			this.LayerLabelControl.Name = "LayerLabelControl";
			// 
			// DescriptionTextEdit
			// 
			resources.ApplyResources(this.DescriptionTextEdit, "DescriptionTextEdit");
			this.DescriptionTextEdit.Name = "DescriptionTextEdit";
			// 
			// NumberSkipNoticeLabelControl
			// 
			resources.ApplyResources(this.NumberSkipNoticeLabelControl, "NumberSkipNoticeLabelControl");
			this.NumberSkipNoticeLabelControl.Name = "NumberSkipNoticeLabelControl";
			// 
			// PointPlacementGroupControl
			// 
			resources.ApplyResources(this.PointPlacementGroupControl, "PointPlacementGroupControl");
			this.PointPlacementGroupControl.Controls.Add(this.GridPointGroupControl);
			this.PointPlacementGroupControl.Controls.Add(this.SinglePointCheckEdit);
			this.PointPlacementGroupControl.Name = "PointPlacementGroupControl";
			// 
			// GridPointGroupControl
			// 
			resources.ApplyResources(this.GridPointGroupControl, "GridPointGroupControl");
			this.GridPointGroupControl.Controls.Add(this.GridPointCheckEdit);
			this.GridPointGroupControl.Controls.Add(this.OffsetValueLabelControl);
			this.GridPointGroupControl.Controls.Add(this.OffsetValueTextEdit);
			this.GridPointGroupControl.Controls.Add(this.SouthCheckBox);
			this.GridPointGroupControl.Controls.Add(this.NorthCheckBox);
			this.GridPointGroupControl.Controls.Add(this.EastCheckBox);
			this.GridPointGroupControl.Controls.Add(this.WestCheckBox);
			this.GridPointGroupControl.Controls.Add(this.GridLinePictureBox);
			this.GridPointGroupControl.Name = "GridPointGroupControl";
			// 
			// GridPointCheckEdit
			// 
			resources.ApplyResources(this.GridPointCheckEdit, "GridPointCheckEdit");
			this.GridPointCheckEdit.Name = "GridPointCheckEdit";
			this.GridPointCheckEdit.Properties.AutoWidth = true;
			this.GridPointCheckEdit.Properties.Caption = resources.GetString("GridPointCheckEdit.Properties.Caption");
			this.GridPointCheckEdit.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Radio;
			// 
			// OffsetValueLabelControl
			// 
			resources.ApplyResources(this.OffsetValueLabelControl, "OffsetValueLabelControl");
			this.OffsetValueLabelControl.Name = "OffsetValueLabelControl";
			// 
			// OffsetValueTextEdit
			// 
			resources.ApplyResources(this.OffsetValueTextEdit, "OffsetValueTextEdit");
			this.OffsetValueTextEdit.Name = "OffsetValueTextEdit";
			// 
			// SouthCheckBox
			// 
			resources.ApplyResources(this.SouthCheckBox, "SouthCheckBox");
			this.SouthCheckBox.Name = "SouthCheckBox";
			this.SouthCheckBox.UseVisualStyleBackColor = true;
			// 
			// NorthCheckBox
			// 
			resources.ApplyResources(this.NorthCheckBox, "NorthCheckBox");
			this.NorthCheckBox.Name = "NorthCheckBox";
			this.NorthCheckBox.UseVisualStyleBackColor = true;
			// 
			// EastCheckBox
			// 
			resources.ApplyResources(this.EastCheckBox, "EastCheckBox");
			this.EastCheckBox.Name = "EastCheckBox";
			this.EastCheckBox.UseVisualStyleBackColor = true;
			// 
			// WestCheckBox
			// 
			resources.ApplyResources(this.WestCheckBox, "WestCheckBox");
			this.WestCheckBox.Name = "WestCheckBox";
			this.WestCheckBox.UseVisualStyleBackColor = true;
			// 
			// GridLinePictureBox
			// 
			resources.ApplyResources(this.GridLinePictureBox, "GridLinePictureBox");
			this.GridLinePictureBox.Name = "GridLinePictureBox";
			this.GridLinePictureBox.TabStop = false;
			// 
			// SinglePointCheckEdit
			// 
			resources.ApplyResources(this.SinglePointCheckEdit, "SinglePointCheckEdit");
			this.SinglePointCheckEdit.Name = "SinglePointCheckEdit";
			this.SinglePointCheckEdit.Properties.AutoWidth = true;
			this.SinglePointCheckEdit.Properties.Caption = resources.GetString("SinglePointCheckEdit.Properties.Caption");
			this.SinglePointCheckEdit.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Radio;
			// 
			// PlacePointDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.PointPlacementGroupControl);
			this.Controls.Add(this.PointInformationGroupControl);
			this.Controls.Add(this.FamilyTypeLabelControl);
			this.Controls.Add(this.FamilyTypeComboBoxEdit);
			this.Controls.Add(this.ConfigurationFormAction);
			this.Controls.Add(this.HostLabelControl);
			this.Name = "PlacePointDialog";
			((System.ComponentModel.ISupportInitialize)(this.StartingPointNumberTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.FamilyTypeComboBoxEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PointInformationGroupControl)).EndInit();
			this.PointInformationGroupControl.ResumeLayout(false);
			this.PointInformationGroupControl.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.DescriptionDynamicNameTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LayerTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DescriptionTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PointPlacementGroupControl)).EndInit();
			this.PointPlacementGroupControl.ResumeLayout(false);
			this.PointPlacementGroupControl.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.GridPointGroupControl)).EndInit();
			this.GridPointGroupControl.ResumeLayout(false);
			this.GridPointGroupControl.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.GridPointCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.OffsetValueTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.GridLinePictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SinglePointCheckEdit.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
