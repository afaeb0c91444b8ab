using alleBex.Core.Revit.Sleeves.Forms;

namespace alleBex.Core.Revit.Sleeves
{
    internal static class SleevesConfigurationSchema
    {
        /// <summary>
        /// The form that edits the sleeves configuration.
        /// </summary>
        internal static SleevesConfigurationDialog Create()
        {
            return new SleevesConfigurationDialog();
        }
    }
}
