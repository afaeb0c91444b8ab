namespace alleBex.Core.Revit.Sleeves
{
    /// <summary>
    /// The sleeve settings' fixed values.
    /// </summary>
    internal static class Constants
    {
        /// <summary>
        /// The run parameter that gives a sleeve its size when the run filter names none.
        /// </summary>
        internal const string SIZEPARAMETER = "Size";

        /// <summary>
        /// Nonzero keeps sleeve settings per user; they are kept with the model.
        /// </summary>
        internal const int SlotsPerUserAndGlobal = 0;
    }
}
