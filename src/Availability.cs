namespace alleBex
{
    using Autodesk.Revit.UI;
    using Autodesk.Revit.DB;

    internal class CommandAvailability : IExternalCommandAvailability
    {
        /// <summary>
        /// The answer comes from a table value alone and never depends on the application or the
        /// selected categories.
        /// </summary>
        public bool IsCommandAvailable(UIApplication application, CategorySet b)
        {
                return ConstantTable.Get(940) != 0;
        }
    }

    internal partial class FallbackCommandAvailability : IExternalCommandAvailability
    {
        /// <summary>
        /// The commands that use this class work on a model, so they are available once a
        /// document is open.
        /// </summary>
        public bool IsCommandAvailable(UIApplication application, CategorySet selectedCategories)
        {
            return application.ActiveUIDocument != null;
        }
    }
}
