using DevExpress.XtraEditors;

namespace alleBex.Core.Revit.LocationArea.Forms
{
    /// <summary>
    /// The per-control set-up of the location configuration form: the shared parameter names and the
    /// view type names that its editors offer.
    /// </summary>
    internal sealed class LocationSettings
    {
        public LocationConfiguration _LocationConfigurationForm;

        public string[] parameters;

        public string[] viewSelections;

        internal void PopulateControlParameters(ComboBoxEdit comboBoxEdit)
        {
            comboBoxEdit.Properties.Items.AddRange(parameters);
        }

        internal void InitializeDynamicNameText(DynamicNameTextEdit dynamicNameTextEdit)
        {
            dynamicNameTextEdit.Properties.AddParameterNames(parameters);
        }

        internal void InitializePreferedViewsType(ComboBoxEdit comboBoxEdit)
        {
            comboBoxEdit.Properties.Items.AddRange(viewSelections);
        }

        /// <summary>
        /// Nothing in the files tells what this step sets on the fill spin edit and its label, so
        /// the designer's values stand.
        /// </summary>
        internal void InitializePercentageFillControl(BaseControl control)
        {
        }
    }
}
