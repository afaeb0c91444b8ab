/*
 * Sets up the location configuration dialog. The dialog takes its title, icon and help topic from
 * a fresh LocationConfigurationCommand each time they are read.
 * InitializeConfigurationControlComponent creates a LocationSettings helper that points back at
 * this form. It fills the helper with shared parameter keys and sorted view family type names from
 * the active Revit document, then hands its methods to groups of editors to populate them. The
 * parameter keys are assigned before the parameter combo boxes are processed, and the view names
 * before the preferred-view combo boxes.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using alleBex.Core.Extensions;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace alleBex.Core.Revit.LocationArea.Forms
{
    internal partial
        class
        LocationConfiguration :
        ValidatedForm,
        IConfigurable<LocationConfigurationData>,
        ICommandItem
    {
        /// <summary>
        /// A new command object is built on every read, so the title always matches the command's
        /// current InternalName.
        /// </summary>
        public string
            Title =>
            new LocationConfigurationCommand().InternalName;

        /// <summary>
        /// The icon stream comes from a separately constructed command instance, so it is
        /// independent of the instances used for the title and help link.
        /// </summary>
        public System.IO.Stream IconResource => StaticInstanceHolder129.GetIconStream(new LocationConfigurationCommand());

        /// <summary>
        /// Like Title, this is recomputed on each access from a new command.
        /// </summary>
        public string HelpLink =>
            new LocationConfigurationCommand().HelpTopic;

        /// <summary>
        /// Needs ActiveUiDocument to be set, because the shared parameters and view family types
        /// are read from its Document.
        /// </summary>
        private void InitializeConfigurationControlComponent()
        {
            var control = new LocationSettings();
            // The helper keeps a reference back to this form, so its initializer methods can reach
            // the form.
            control._LocationConfigurationForm = this;
            // [Location Status Update]
            ColumnEditorBinder.SetCheckedAndVisible(
                this.ChangeLocationStatusCheckEdit);

            // Only the dictionary keys are kept, giving one entry per shared parameter GUID in the
            // document.
            control.parameters = RevitExtensions.GetSharedParameterGuids(ActiveUiDocument.Document).Keys.ToArray();
            // Load the parameters to the dropdown controls
            QueryHelpers.ForEach(new DevExpress.XtraEditors.ComboBoxEdit[]
            {
                this.SchedulesApplyParameterComboBoxEdit,
                this.SchedulesFilterByComboBoxEdit
            }, control.PopulateControlParameters);
            // Each of the four naming and numbering editors is passed to the helper separately,
            // one call per editor.
            QueryHelpers.ForEach(new DynamicNameTextEdit[]
            {
                this.ViewsNamingParametersDynamicNameTextEdit,
                this.SchedulesNamingParametersDynamicNameTextEdit,
                this.SheetsNumberingParametersDynamicNameTextEdit,
                this.SheetsNamingParametersDynamicNameTextEdit
            }, control.InitializeDynamicNameText);
            // Design combobox to handle the duplicate logic
            QueryHelpers.ForEach(new DevExpress.XtraEditors.LookUpEdit[]
            {
                this.ViewsNamingDuplicateLookUpEdit,
                this.SchedulesNamingDuplicateLookUpEdit,
                this.SheetsNumberingDuplicateLookUpEdit
            }, HandlerCache.Handlers.InitializeDuplicateNameSchemeLookup);
            // [Views]
            // Template
            ColumnEditorBinder.PopulateBooleanLookUp(
                this.ViewsTemplateLookUpEdit.Properties);
            SharedValueHolder33.Apply(this.SchedulesFilterConditionLookUpEdit.Properties, Sentinel048.Create());
            StaticHolder1215.Apply(this.SchedulesFilterConditionLookUpEdit.Properties, SingletonHolder865.Apply(Sentinel048.Create()));
            // With the text editor disabled, users can only choose a filter condition from the
            // list and cannot type one.
            this.SchedulesFilterConditionLookUpEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            // [Sheets]
            var sheetsCheckEdits = new DevExpress.XtraEditors.CheckEdit[]
            {
                this.SheetsNumberingStartCheckEdit,
                this.SheetsNumberingParametersCheckEdit
            };
            // The same two-element array is used for the toggle rendering and for the
            // exclusive-check binding on the next line, so both settings apply to the same pair.
            QueryHelpers.ForEach(sheetsCheckEdits, HandlerCache.Handlers.RenderAsToggle);
            ColumnEditorBinder.SetExclusiveCheck(sheetsCheckEdits, CheckEditHolder.CheckEdit);
            // Views
            control.viewSelections = RevitExtensions.GetViewFamilyTypes(ActiveUiDocument.Document)
                .Select(x => x.Name)
                .OrderBy(x => x)
                .ToArray();
            // Views on Sheet Layout
            QueryHelpers.ForEach(new DevExpress.XtraEditors.ComboBoxEdit[]
            {
                this.PlanViewsComboBoxEdit,
                this.View3DComboBoxEdit,
                this.SectionViewsComboBox
            }, control.InitializePreferedViewsType);

            // Viewports orientation on Sheet Layout
            var lookUpRepository = this.ViewportTypeOrientationLookUpEdit.Properties;
            // Dictionary.Add throws on a duplicate key, so each of the nine directions may appear
            // only once. Top is the centre cell and uses the centre description.
            var orientationDisplay = new Dictionary<OrientationDirection, string>();
            orientationDisplay.Add(OrientationDirection.NorthwestIso, Resources.Messages.NorthWestDescription);
            orientationDisplay.Add(OrientationDirection.North, Resources.Messages.NorthDescription);
            orientationDisplay.Add(OrientationDirection.NortheastIso, Resources.Messages.NorthEastDescription);
            orientationDisplay.Add(OrientationDirection.West, Resources.Messages.WestDescription);
            orientationDisplay.Add(OrientationDirection.Top, Resources.Messages.CenterDescription);
            orientationDisplay.Add(OrientationDirection.SouthwestIso, Resources.Messages.SouthWestDescription);
            orientationDisplay.Add(OrientationDirection.South, Resources.Messages.SouthDescription);
            orientationDisplay.Add(OrientationDirection.SoutheastIso, Resources.Messages.SouthEastDescription);
            orientationDisplay.Add(OrientationDirection.East, Resources.Messages.EastDescription);

            ColumnEditorBinder.PopulateLookUp<OrientationDirection>(lookUpRepository, orientationDisplay, null, StringHolder.Text);
            // The spin edit and its label go through the same initializer one after the other.
            QueryHelpers.ForEach(new DevExpress.XtraEditors.BaseControl[]
            {
                this.PercentageFillSpinEdit,
                this.PercentageFillLabel
            }, control.InitializePercentageFillControl);
        }
    }
}
