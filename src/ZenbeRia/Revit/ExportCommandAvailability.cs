using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex.ZenbeRia.Revit
{
    /// <summary>
    /// The export needs an open model.
    /// </summary>
    internal class ExportCommandAvailability : IExternalCommandAvailability
    {
        public bool IsCommandAvailable(UIApplication applicationData, CategorySet selectedCategories)
        {
            return applicationData.ActiveUIDocument != null;
        }
    }
}
