namespace alleBex
{
    internal static class SheetParameterHelper
    {
        /// <summary>
        /// Takes an element off its spool sheet: the sheet number, level, number and status that
        /// the sheet wrote to it are emptied.
        /// </summary>
        internal static void ProcessElement(Autodesk.Revit.DB.Element element)
        {
            RevitExtensions.TrySetParameterValue(element, ParameterIds.GetString(21966), "");
            RevitExtensions.TrySetParameterValue(element, ParameterIds.GetString(21991), "");
            RevitExtensions.TrySetParameterValue(element, ParameterIds.GetString(22022), "");
            RevitExtensions.TrySetParameterValue(element, ParameterIds.GetString(22061), "");
        }
    }
}
