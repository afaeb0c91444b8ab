/*
 * Builds the location-status message from the selected status and a label made of the group
 * caption plus a configured property name.
 */
namespace alleBex.Core.Revit.LocationArea.Forms
{
    internal partial class LocationConfiguration : ValidatedForm, ConfigurationFormModel<LocationConfigurationData>, ICommandItem
    {
        private string GetStatusText()
        {
            return LookupExtensions.CreateErrorMessage(this.GetSelectedLocationStatus(), string.Concat(string.Format(Properties.Resources.LocationStatusGroupFormat, LocationStatusGroupControl.Text), Properties.Settings.Default.LocationStatusPropertyName));
        }
        private string GetSelectedLocationStatus()
        {
            // Yields null unless the change box is checked and its lookup text is empty; the
            // formatted value uses the check box's own caption.
            if (!ChangeLocationStatusCheckEdit.Checked || !StringExtensions.IsNullOrEmpty(ChangeLocationStatusLookUpEdit.Text))
                return null;

            return string.Format(Properties.Settings.Default.LocationStatusProperty, ChangeLocationStatusCheckEdit.Text);
        }
    }
}
