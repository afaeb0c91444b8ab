using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class SheetExporter
    {
        /// <summary>
        /// Saves the sheets as a sheet set under a name that the user gives; the name is offered
        /// again next time.
        /// </summary>
        internal static bool Export(UIDocument uiDocument, ViewSheet[] sheets)
        {
            if (!sheets.Any())
            {
                return false;
            }
            string setName = ApplicationBase.UserSettingsDataCore.LastCreatedSpoolViewSheetSetName;
            bool saved = new SheetSetPrinter(uiDocument.Document, null).PrintSheets(null, sheets, ref setName);
            ApplicationBase.UserSettingsDataCore.LastCreatedSpoolViewSheetSetName = setName;
            return saved;
        }
    }
}
