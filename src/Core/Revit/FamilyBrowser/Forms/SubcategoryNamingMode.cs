namespace alleBex.Core.Revit.FamilyBrowser.Forms
{
    /// <summary>
    /// Picks how subcategory names are built; the member names suggest folder-based or joined.
    /// </summary>
    internal enum SubcategoryNamingMode
    {
        Folder,
        Concatenate,
    }
}
