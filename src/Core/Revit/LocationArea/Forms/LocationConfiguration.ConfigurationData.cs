/*
 * Moves location-area settings between a LocationConfigurationData object and the editors on this
 * form. Reading Configuration builds a new data object from the current control state. Assigning
 * it clears the status colour list and pushes each stored value back into the controls, resolving
 * the naming texts against the active Revit document as it goes. The status colour list is shared
 * with the status grid, and Execute re-syncs that grid's change trackers with it. The getter
 * expects its lookup editors to hold values, which the setter supplies.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Events;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;

namespace alleBex.Core.Revit.LocationArea.Forms;

internal partial class LocationConfiguration : ValidatedForm, IConfigurable<LocationConfigurationData>, ICommandItem
{
    /// <summary>
    /// Each get returns a new object, and its StatusColors array is a copy of the list, so a caller
    /// holding it does not see later rows added to or removed from the grid.
    /// </summary>
    public LocationConfigurationData Configuration
    {
        get
        {
            var data = new LocationConfigurationData();

            data.StatusColors = StatusColorData.ToArray();
            data.StatusToSetOnSheetCreationEnabled = ChangeLocationStatusCheckEdit.Checked;
            data.StatusToSetOnSheetCreation = ChangeLocationStatusLookUpEdit.Text;
            data.ViewNameTemplate = ViewsNamingParametersDynamicNameTextEdit.Text;
            // Convert.ToInt32 rounds a fractional editor value to the nearest even integer, so
            // 12.5 becomes 12 and 13.5 becomes 14. A null EditValue becomes 0.
            data.LocationInceptionFillRatio = Convert.ToInt32(PercentageFillSpinEdit.EditValue);
            // Like the bool cast below, unboxing to an enum throws when the lookup is empty, so
            // the conflict-strategy, orientation and filter-condition lookups must each hold a
            // value of the matching enum type.
            data.ViewNameConflictStrategy = (ViewNameConflictOptions)ViewsNamingDuplicateLookUpEdit.EditValue;
            data.ViewportCropRegionWidth = Convert.ToDouble(ViewsCropRegionWidthSpinEdit.Value);
            data.ViewportCropRegionHeight = Convert.ToDouble(ViewsCropRegionHeightSpinEdit.Value);
            data.ScaleToFitPlanViews = ViewsTitleBlockViewWindowsScalePlanCheckEdit.Checked;
            data.ScaleToFit3DOrthoViews = ViewsTitleBlockViewWindowsScaleOrthoCheckEdit.Checked;
            // The cast to bool throws if no template option is selected, so the lookup must always
            // hold a value before Configuration is read.
            data.ViewViewTemplateAssign = (bool)ViewsTemplateLookUpEdit.EditValue;
            // Viewport types are carried by name as plain strings taken from the combo boxes'
            // text.
            data.ViewportTypeNameForPlanView = PlanViewsComboBoxEdit.Text;
            data.ViewportTypeNameForView3D = View3DComboBoxEdit.Text;
            data.ViewportTypeNameForSectionView = SectionViewsComboBox.Text;
            data.ViewTypeOrientation = (OrientationDirection)ViewportTypeOrientationLookUpEdit.EditValue;
            data.RotateViewBasedOnScopeBox = RotateBasedOnScopeBoxCheckEdit.Checked;
            data.AutoAssignScopeBox = AutoAssignScopeBoxesCheckEdit.Checked;
            data.SheetNumberingStartText = SheetsNumberingStartTextEdit.Text;
            data.SheetNumberingParameterEnabled = SheetsNumberingParametersCheckEdit.Checked;
            data.SheetNumberingParameterName = SheetsNumberingParametersDynamicNameTextEdit.Text;
            data.SheetNumberConflictStrategy = (ViewNameConflictOptions)SheetsNumberingDuplicateLookUpEdit.EditValue;
            // Naming fields are returned as the text now shown. After a set, that text is whatever
            // ResolveParameterNames produced, not necessarily the template string that was passed
            // in.
            data.SheetNameTemplate = SheetsNamingParametersDynamicNameTextEdit.Text;
            data.ScheduleNameTemplate = SchedulesNamingParametersDynamicNameTextEdit.Text;
            data.ScheduleNameConflictStrategy = (ViewNameConflictOptions)SchedulesNamingDuplicateLookUpEdit.EditValue;
            data.ScheduleFilterParameterName = SchedulesFilterByComboBoxEdit.Text;
            data.ScheduleFilterCondition = (Autodesk.Revit.DB.ScheduleFilterType)SchedulesFilterConditionLookUpEdit.EditValue;
            data.LocationParameterValueToAppend = SchedulesApplyParameterComboBoxEdit.Text;

            return data;
        }
        set
        {
            // The list is cleared first so that assigning Configuration twice replaces the status colours
            // instead of appending duplicates.
            StatusColorData.Clear();
            // AddRange refills the same list instance the grid is bound to, so other holders of
            // the list reference see the new rows.
            CollectionHelper.AddRange<StatusColor>(StatusColorData, value.StatusColors);
            ChangeLocationStatusCheckEdit.Checked = value.StatusToSetOnSheetCreationEnabled;
            ChangeLocationStatusLookUpEdit.EditValue = value.StatusToSetOnSheetCreation;
            // Each naming field passes its own ConstantProvider flag, treated as true when
            // nonzero, together with the active UI document into ResolveParameterNames. The text is
            // resolved against the current document when it is loaded, so Configuration needs an active
            // document.
            ViewsNamingParametersDynamicNameTextEdit.Text = value.ViewNameTemplate.ResolveParameterNames(ConstantProvider.GetValue(33384) != 0, ActiveUiDocument.Current);
            // The stored integer goes straight into EditValue, and the getter converts it back
            // with Convert.ToInt32, so whole-number ratios round-trip unchanged.
            PercentageFillSpinEdit.EditValue = value.LocationInceptionFillRatio;
            ViewsNamingDuplicateLookUpEdit.EditValue = value.ViewNameConflictStrategy;
            // Convert.ToDecimal throws OverflowException for NaN, infinity or magnitudes beyond
            // the decimal range, so stored crop sizes must be finite and within that range.
            ViewsCropRegionWidthSpinEdit.Value = Convert.ToDecimal(value.ViewportCropRegionWidth);
            ViewsCropRegionHeightSpinEdit.Value = Convert.ToDecimal(value.ViewportCropRegionHeight);
            ViewsTitleBlockViewWindowsScalePlanCheckEdit.Checked = value.ScaleToFitPlanViews;
            ViewsTitleBlockViewWindowsScaleOrthoCheckEdit.Checked = value.ScaleToFit3DOrthoViews;
            // Setting this lookup from the stored bool is what gives the getter's bool cast a
            // value to unbox.
            ViewsTemplateLookUpEdit.EditValue = value.ViewViewTemplateAssign;
            PlanViewsComboBoxEdit.Text = value.ViewportTypeNameForPlanView;
            View3DComboBoxEdit.Text = value.ViewportTypeNameForView3D;
            SectionViewsComboBox.Text = value.ViewportTypeNameForSectionView;
            ViewportTypeOrientationLookUpEdit.EditValue = value.ViewTypeOrientation;
            RotateBasedOnScopeBoxCheckEdit.Checked = value.RotateViewBasedOnScopeBox;
            AutoAssignScopeBoxesCheckEdit.Checked = value.AutoAssignScopeBox;
            SheetsNumberingStartCheckEdit.Checked = value.SheetNumberingStartTextEnabled;
            SheetsNumberingStartTextEdit.Text = value.SheetNumberingStartText;
            SheetsNumberingParametersCheckEdit.Checked = value.SheetNumberingParameterEnabled;
            // Sheet numbering, sheet naming, schedule naming, schedule filter and
            // appended-parameter texts go through the same resolution, each with its own flag.
            SheetsNumberingParametersDynamicNameTextEdit.Text = value.SheetNumberingParameterName.ResolveParameterNames(ConstantProvider.GetValue(33388) != 0, ActiveUiDocument.Current);
            SheetsNumberingDuplicateLookUpEdit.EditValue = value.SheetNumberConflictStrategy;
            SheetsNamingParametersDynamicNameTextEdit.Text = value.SheetNameTemplate.ResolveParameterNames(ConstantProvider.GetValue(33392) != 0, ActiveUiDocument.Current);
            SchedulesNamingParametersDynamicNameTextEdit.Text = value.ScheduleNameTemplate.ResolveParameterNames(ConstantProvider.GetValue(33396) != 0, ActiveUiDocument.Current);
            SchedulesNamingDuplicateLookUpEdit.EditValue = value.ScheduleNameConflictStrategy;
            SchedulesFilterByComboBoxEdit.Text = value.ScheduleFilterParameterName.ResolveParameterNames(ConstantProvider.GetValue(33400) != 0, ActiveUiDocument.Current);
            SchedulesFilterConditionLookUpEdit.EditValue = value.ScheduleFilterCondition;
            SchedulesApplyParameterComboBoxEdit.Text = value.LocationParameterValueToAppend.ResolveParameterNames(ConstantProvider.GetValue(33404) != 0, ActiveUiDocument.Current);
        }
    }

    /// <summary>
    /// Callback slot with no default value; it stays null until a caller assigns it.
    /// </summary>
    public Action SaveToRevit { get; set; }

    /// <summary>
    /// Brings the status grid's change tracking back in line with StatusColorData, for example
    /// after Data has replaced the list.
    /// </summary>
    public void Execute()
        => ChangeTrackerGridExtensions.RefreshTrackers<StatusColor>(LocationStatusGridView, StatusColorData);

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        // Managed components are released only on an explicit Dispose. On the finalizer path,
        // disposing is false and they are left untouched. The null check covers a form that never
        // created a components container.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        // The base call runs in both paths so the form still releases its own window handle and
        // resources.
        base.Dispose(disposing);
    }
}
