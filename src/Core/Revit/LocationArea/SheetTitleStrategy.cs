namespace alleBex.Core.Revit.LocationArea
{
    /// <summary>
    /// How the sheet of a location is found: by the sheet name of its layout, or by a sheet number
    /// that holds the location's sheet number.
    /// </summary>
    public enum SheetTitleStrategy
    {
        LAYOUT,
        NAME
    }
}
