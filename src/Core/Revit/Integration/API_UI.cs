using System;
using System.Linq;
using Autodesk.Revit.UI;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace alleBex.Core.Revit.Integration
{
    public static partial class API
    {
        /// <summary>
        /// Public for reading; only this assembly assigns it.
        /// </summary>
        public static RibbonPanel IntegrationRibbonPanel { get; internal set; }

        #region Public Methods

        /// <summary>
        /// Helper method to create standard buttons for integration add-in.
        /// </summary>
        /// <param name="buttonText">Button text to appear in the UI.</param>
        /// <param name="executingAssemblyPath">The full path of the executing assembly.</param>
        /// <param name="publicType">The public <see cref="Type"/> that implements the <see cref="IExternalCommand"/> interface.</param>
        /// <param name="availabilityType">The public <see cref="Type"/> that implements the <see cref="IExternalCommandAvailability"/> interface.</param>
        /// <param name="iconImage">An optional <see cref="ImageSource"/> to provide the button graphic.</param>
        /// <param name="tooltipText">Optional tooltip text to be displayed when hovering over the button control.</param>
        /// <param name="helpLink">Optional URL for a help link when the user presses F1 with the button focused.</param>
        /// <returns>A <see cref="PushButtonData"/> object representing the UI push button data.</returns>
        public static PushButtonData CreateButton(string buttonText, string executingAssemblyPath,
            Type publicType, Type availabilityType, ImageSource iconImage = null,
            string tooltipText = null, string helpLink = null)
        {
            // The internal button name combines the extension identifier, a fixed flag and the
            // button text. Buttons from different extensions or with different text therefore get
            // distinct names.
            string[] nameParts = new string[3];
            
            nameParts[0] = ResourceSource.ExtensionIdentifier;
            nameParts[1] = ProfileDirection.Export > 0 ? "True" : "False";
            nameParts[2] = buttonText;

            // Each part is passed through SplitJoinWords with periods removed before being joined
            // with underscores.
            var name = string.Join("_", nameParts.Select(s => s.SplitJoinWords("").Replace(".", "")));

            // Without an image, the product icon is used for both the small and the large button
            // image.
            iconImage ??= BitmapFrame.Create(Resources.ProductIcon);
                       
            // publicType and availabilityType must not be null because FullName is read from both
            // unconditionally.
            var pushButtonData = new PushButtonData(name, buttonText, executingAssemblyPath, publicType.FullName)
            {
                Image = iconImage,
                LargeImage = iconImage,
                ToolTip = tooltipText,
                ToolTipImage = null,

                AvailabilityClassName = availabilityType.FullName
            };

            // Contextual help is created only for a non-empty link.
            pushButtonData.SetContextualHelp(!helpLink.IsNullOrEmpty()
                ? new ContextualHelp(ContextualHelpType.Url, helpLink)
                : null);

            return pushButtonData;
        }

        #endregion
    }
}
