namespace alleBexMechanical
{
    /// <summary>
    /// Texts of the grid navigator's buttons; each returns its own name.
    /// </summary>
    internal static class LanguageManager
    {
        internal static string AddButtonHint => nameof(AddButtonHint);

        internal static string RemoveButtonHint => nameof(RemoveButtonHint);

        internal static string DuplicateButtonHint => nameof(DuplicateButtonHint);

        internal static string ExcelExportButtonHint => nameof(ExcelExportButtonHint);

        internal static string GridStatesButtonHint => nameof(GridStatesButtonHint);

        internal static string GridStatesButtonShortcut => nameof(GridStatesButtonShortcut);
    }
}
