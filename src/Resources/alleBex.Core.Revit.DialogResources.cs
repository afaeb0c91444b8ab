// Stands in for the missing resource file: each text returns its own name.
using System.IO;
using alleBex.Resources;

namespace alleBex.Core.Revit
{
    /// <summary>
    /// Mixes static texts and flags with instance members, so the dialog texts are read through the
    /// type while the name, help topic and icon need an object of this class.
    /// </summary>
    internal class DialogResources
    {
        internal static string CreatePackageOrSpoolDialog_CreatePackageTitle => nameof(CreatePackageOrSpoolDialog_CreatePackageTitle);
        internal static string CreatePackageOrSpoolDialog_PackageNameLabel => nameof(CreatePackageOrSpoolDialog_PackageNameLabel);
        internal static string CreatePackageOrSpoolDialog_CreateSpoolTitle => nameof(CreatePackageOrSpoolDialog_CreateSpoolTitle);
        internal static string CreatePackageOrSpoolDialog_SpoolNameLabel => nameof(CreatePackageOrSpoolDialog_SpoolNameLabel);
        internal static string CreatePackageOrSpoolDialog_BuildPackageNameMissing => nameof(CreatePackageOrSpoolDialog_BuildPackageNameMissing);

        /// <summary>
        /// Off: nothing in the renumbering handles zones or tags.
        /// </summary>
        internal static bool SupportsZones => false;
        internal static bool SupportsTagElements => false;

        internal string InternalName => nameof(InternalName);
        internal string HelpTopic => nameof(HelpTopic);
        /// <summary>
        /// Each read decodes the PNG bytes again and wraps them in a new MemoryStream, so every
        /// caller gets its own stream at position zero and no two reads share one.
        /// </summary>
        internal Stream IconResource => BlankImage.PngStream;
        /// <summary>
        /// Gives the same kind of fresh stream as IconResource on every call.
        /// </summary>
        internal Stream GetIconStream() => BlankImage.PngStream;
    }
}
