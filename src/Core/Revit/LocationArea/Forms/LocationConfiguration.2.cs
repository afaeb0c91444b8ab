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
using alleBex.Core.Helpers.Other;
using alleBex.Core.Revit.DB.BuiltInCategories;
using alleBex.Core.Revit.LocationArea.Schedule;
using alleBex.Core.Revit.LocationArea.Sheets;
using alleBex.Core.Revit.LocationArea.Views;
using alleBex.Core.Revit.Mechanical;

namespace alleBex.Core.Revit.LocationArea.Forms;

internal partial class LocationConfiguration : ValidatedForm, IConfigurable<LocationConfigurationData>, ICommandItem
{
    /// <summary>
    /// Round-trips the dialog state. The getter builds a fresh LocationConfigurationData from the
    /// controls on every read, and the setter pushes a stored configuration back into them.
    /// </summary>
    public LocationConfigurationData Configuration
    {
        get
        {
            var data = new LocationConfigurationData();

            // ToArray takes a snapshot, so later edits in the status grid do not change data that
            // has already been returned.
            data.LocationStatusColors = LocationStatusColors.ToArray();
            data.ChangeLocationStatus = ChangeLocationStatusCheckEdit.Checked;
            data.ChangeLocationStatusConditionalParameter = ChangeLocationStatusLookUpEdit.Text;
            data.ViewsNamingParameters = ViewsNamingParametersDynamicNameTextEdit.Text;
            // Convert.ToInt32 turns a null EditValue into 0 and rounds a decimal to the nearest
            // even number, so 2.5 becomes 2 and 3.5 becomes 4.
            data.ViewsPercentFill = Convert.ToInt32(PercentageFillSpinEdit.EditValue);
            // This unboxing cast needs the lookup's EditValue to hold a ViewNameConflictOptions
            // value. A null or a value of another type throws here. The same rule applies to the
            // other enum casts below.
            data.ViewsNamingDuplicateOption = (ViewNameConflictOptions)ViewsNamingDuplicateLookUpEdit.EditValue;
            data.ViewsCropRegionWidthValue = Convert.ToDouble(ViewsCropRegionWidthSpinEdit.Value);
            data.ViewsCropRegionHeightValue = Convert.ToDouble(ViewsCropRegionHeightSpinEdit.Value);
            data.ViewsTitleBlockViewWindowsScalePlan = ViewsTitleBlockViewWindowsScalePlanCheckEdit.Checked;
            data.ViewsTitleBlockViewWindowsScaleOrtho = ViewsTitleBlockViewWindowsScaleOrthoCheckEdit.Checked;
            // The cast to bool throws if no template option is selected, so the lookup must always
            // hold a value before Configuration is read.
            data.ViewsTemplate = (bool)ViewsTemplateLookUpEdit.EditValue;
            data.PlanViews = PlanViewsComboBoxEdit.Text;
            data.View3D = View3DComboBoxEdit.Text;
            data.SectionViews = SectionViewsComboBox.Text;
            data.ViewportTypeOrientation = (OrientationDirection)ViewportTypeOrientationLookUpEdit.EditValue;
            data.RotateBasedOnScopeBox = RotateBasedOnScopeBoxCheckEdit.Checked;
            data.AutoAssignScopeBoxes = AutoAssignScopeBoxesCheckEdit.Checked;
            data.SheetsNumberingStartText = SheetsNumberingStartTextEdit.Text;
            data.SheetsNumberingParametersCheck = SheetsNumberingParametersCheckEdit.Checked;
            data.SheetsNumberingParameters = SheetsNumberingParametersDynamicNameTextEdit.Text;
            data.SheetsNumberingDuplicateOption = (ViewNameConflictOptions)SheetsNumberingDuplicateLookUpEdit.EditValue;
            data.SheetsNamingParameters = SheetsNamingParametersDynamicNameTextEdit.Text;
            data.SchedulesNamingParameters = SchedulesNamingParametersDynamicNameTextEdit.Text;
            data.SchedulesNamingDuplicateOption = (ViewNameConflictOptions)SchedulesNamingDuplicateLookUpEdit.EditValue;
            data.SchedulesFilterBy = SchedulesFilterByComboBoxEdit.Text;
            // EditValue must be a boxed Autodesk.Revit.DB.ScheduleFilterType for this cast to
            // succeed.
            data.SchedulesFilterCondition = (Autodesk.Revit.DB.ScheduleFilterType)SchedulesFilterConditionLookUpEdit.EditValue;
            data.SchedulesApplyParameter = SchedulesApplyParameterComboBoxEdit.Text;

            return data;
        }
        set
        {
            // The list is cleared first so that assigning Configuration twice replaces the status colours
            // instead of appending duplicates.
            LocationStatusColors.Clear();
            CollectionHelper.AddRange<StatusColor>(LocationStatusColors, value.LocationStatusColors);
            ChangeLocationStatusCheckEdit.Checked = value.ChangeLocationStatus;
            ChangeLocationStatusLookUpEdit.EditValue = value.ChangeLocationStatusConditionalParameter;
            // Each naming field passes its own ConstantProvider flag, treated as true when
            // nonzero, together with the active UI document into ParseDynamicName. The text is
            // resolved against the current document when it is loaded, so Configuration needs an active
            // document.
            ViewsNamingParametersDynamicNameTextEdit.Text = value.ViewsNamingParameters.ParseDynamicName(ConstantProvider.GetValue(33384) != 0, ActiveUiDocument.Current);
            PercentageFillSpinEdit.EditValue = value.ViewsPercentFill;
            ViewsNamingDuplicateLookUpEdit.EditValue = value.ViewsNamingDuplicateOption;
            // The spin editors work in decimal, so the stored doubles are converted here and back
            // again in the getter.
            ViewsCropRegionWidthSpinEdit.Value = Convert.ToDecimal(value.ViewsCropRegionWidthValue);
            ViewsCropRegionHeightSpinEdit.Value = Convert.ToDecimal(value.ViewsCropRegionHeightValue);
            ViewsTitleBlockViewWindowsScalePlanCheckEdit.Checked = value.ViewsTitleBlockViewWindowsScalePlan;
            ViewsTitleBlockViewWindowsScaleOrthoCheckEdit.Checked = value.ViewsTitleBlockViewWindowsScaleOrtho;
            ViewsTemplateLookUpEdit.EditValue = value.ViewsTemplate;
            PlanViewsComboBoxEdit.Text = value.PlanViews;
            View3DComboBoxEdit.Text = value.View3D;
            SectionViewsComboBox.Text = value.SectionViews;
            ViewportTypeOrientationLookUpEdit.EditValue = value.ViewportTypeOrientation;
            RotateBasedOnScopeBoxCheckEdit.Checked = value.RotateBasedOnScopeBox;
            AutoAssignScopeBoxesCheckEdit.Checked = value.AutoAssignScopeBoxes;
            SheetsNumberingStartCheckEdit.Checked = value.SheetsNumberingCheck;
            SheetsNumberingStartTextEdit.Text = value.SheetsNumberingStartText;
            SheetsNumberingParametersCheckEdit.Checked = value.SheetsNumberingParametersCheck;
            SheetsNumberingParametersDynamicNameTextEdit.Text = value.SheetsNumberingParameters.ParseDynamicName(ConstantProvider.GetValue(33388) != 0, ActiveUiDocument.Current);
            SheetsNumberingDuplicateLookUpEdit.EditValue = value.SheetsNumberingDuplicateOption;
            SheetsNamingParametersDynamicNameTextEdit.Text = value.SheetsNamingParameters.ParseDynamicName(ConstantProvider.GetValue(33392) != 0, ActiveUiDocument.Current);
            SchedulesNamingParametersDynamicNameTextEdit.Text = value.SchedulesNamingParameters.ParseDynamicName(ConstantProvider.GetValue(33396) != 0, ActiveUiDocument.Current);
            SchedulesNamingDuplicateLookUpEdit.EditValue = value.SchedulesNamingDuplicateOption;
            // Combo box text is resolved the same way as the naming fields, and only when it is
            // loaded. The getter stores whatever text the box then shows.
            SchedulesFilterByComboBoxEdit.Text = value.SchedulesFilterBy.ParseDynamicName(ConstantProvider.GetValue(33400) != 0, ActiveUiDocument.Current);
            SchedulesFilterConditionLookUpEdit.EditValue = value.SchedulesFilterCondition;
            SchedulesApplyParameterComboBoxEdit.Text = value.SchedulesApplyParameter.ParseDynamicName(ConstantProvider.GetValue(33404) != 0, ActiveUiDocument.Current);
        }
    }

    public Action SaveToRevit { get; set; }

    /// <summary>
    /// Brings the status grid's change tracking back in line with LocationStatusColors, for example
    /// after Data has replaced the list.
    /// </summary>
    public void Execute()
        => ChangeTrackerGridExtensions.RefreshTrackers<StatusColor>(LocationStatusGridView, LocationStatusColors);

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        // components stays null when the designer created no container components, so it is
        // disposed only when present and only on an explicit dispose.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
