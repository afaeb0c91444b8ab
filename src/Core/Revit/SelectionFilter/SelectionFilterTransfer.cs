using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace alleBex.Core.Revit.SelectionFilter
{
    /// <summary>
    /// Writes selection filters to a JSON file and reads them back, each file chosen by the user.
    /// </summary>
    internal static class SelectionFilterTransfer
    {
        private const string JsonFileFilter = "JSON (*.json)|*.json";

        /// <summary>
        /// False when the user cancels the file dialog.
        /// </summary>
        internal static bool Export(IEnumerable<SelectionFilter> filters, string title)
        {
            using (XtraSaveFileDialog dialog = ColumnEditorBinder.ConfigureDialog(new XtraSaveFileDialog(), title))
            {
                dialog.Filter = JsonFileFilter;
                if (dialog.ShowDialog(ActiveUiDocument.OwnerWindow) != DialogResult.OK)
                {
                    return false;
                }
                JsonHelper.WriteFile(filters.ToArray(), dialog.FileName);
                return true;
            }
        }

        /// <summary>
        /// No filters when the user cancels the file dialog or the file cannot be read.
        /// </summary>
        internal static SelectionFilter[] Import(string title)
        {
            using (XtraOpenFileDialog dialog = ColumnEditorBinder.ConfigureDialog(new XtraOpenFileDialog(), title))
            {
                dialog.Filter = JsonFileFilter;
                if (dialog.ShowDialog(ActiveUiDocument.OwnerWindow) != DialogResult.OK)
                {
                    return Array.Empty<SelectionFilter>();
                }
                return JsonHelper.ReadFile<SelectionFilter[]>(dialog.FileName, false, false) ?? Array.Empty<SelectionFilter>();
            }
        }
    }
}
