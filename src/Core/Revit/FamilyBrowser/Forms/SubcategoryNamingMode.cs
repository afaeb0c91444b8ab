namespace alleBex.Core.Revit.FamilyBrowser.Forms
{
    /// <summary>
    /// Picks how subcategory names are built: the last folder name, or the folder names joined.
    /// </summary>
    internal enum SubcategoryNamingMode
    {
        LastFolderName,
        Concatenate,
    }
}
