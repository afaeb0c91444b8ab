using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace alleBex
{
    internal static partial class ColumnEditorBinder
    {
        /// <summary>
        /// The row objects of the selected rows; group rows and rows of another type are left out.
        /// </summary>
        public static IEnumerable<T> AllebexGetRows<T>(this ColumnView thisColumnView) where T : class
        {
            return thisColumnView.GetSelectedRows()
                .Where(rowHandle => !thisColumnView.IsGroupRow(rowHandle))
                .Select(thisColumnView.GetRow)
                .OfType<T>();
        }

        private sealed partial class CheckEditGroup
        {
            public IEnumerable<CheckEdit> CheckEdits;

            /// <summary>
            /// The check edit that the group starts with checked.
            /// </summary>
            public CheckEdit Current;
        }

        /// <summary>
        /// A check edit whose state is flipped, so its handlers see the change.
        /// </summary>
        private sealed class CheckEditHolder
        {
            public CheckEdit Check;

            internal void ToggleCheck(int pass)
            {
                Check.Checked = !Check.Checked;
            }
        }

        public static ColumnBinding GetInfo(this GridColumn column) => new ColumnBinding(column);

        public static void FormatLabelText(this GridColumn column, HorzAlignment alignment)
        {
            column.AppearanceHeader.TextOptions.HAlignment = alignment;
            column.AppearanceCell.TextOptions.HAlignment = alignment;
        }

        public static void SetStyle(this RepositoryItemComboBox comboBox, TextEditStyles style) => comboBox.TextEditStyle = style;

        public static IEnumerable<Control> GetFormControls(this Control ctrl, bool recursive) => CenterRodCheckFinder.GetControls(ctrl, recursive);

        public static IEnumerable<T> GetRecursiveControls<T>(this Control ctrl) => CenterRodCheckFinder.GetControls(ctrl, true).OfType<T>();

        /// <summary>
        /// Every control inside the group.
        /// </summary>
        public static IEnumerable<Control> GetAllSelected(this GroupControl group) => CenterRodCheckFinder.GetControls(group, true);

        public static void IsChecked(this CheckEdit checkEdit, bool isChecked)
        {
            checkEdit.Checked = isChecked;
        }

        /// <summary>
        /// Offers the plane under its label, in the plane list and, by its unique id, in the name
        /// list.
        /// </summary>
        private static void AddReferencePlane(Dictionary<Autodesk.Revit.DB.ReferencePlane, string> planes, Dictionary<string, string> names, Autodesk.Revit.DB.ReferencePlane plane, string label)
        {
            planes[plane] = label;
            names[plane.UniqueId] = label;
        }

        /// <summary>
        /// A plane that shares its name with others is labelled with its id as well, e.g.
        /// "Center [1234]".
        /// </summary>
        private static void AddDuplicateReferencePlane(Dictionary<Autodesk.Revit.DB.ReferencePlane, string> planes, Dictionary<string, string> names, IGrouping<string, Autodesk.Revit.DB.ReferencePlane> group, Autodesk.Revit.DB.ReferencePlane plane)
        {
            AddReferencePlane(planes, names, plane, string.Concat(group.Key, " [", plane.Id.IntegerValue, "]"));
        }

        public static int[] GetSelectedRows(ColumnView view) => view.GetSelectedRows();

        public static XtraOpenFileDialog CreateFamilyFileDialog(string title, string path) => CreateOpenFileDialog(title, path);

        public static T ShowInputDialog<T>(IWin32Window owner, Stream content, string fileName, string prompt, string caption, string defaultResponse, Dictionary<T, string> classificationsMap, T defaultClassification = default)
            => ShowComboBoxChoice(owner, content, fileName, prompt, caption, defaultResponse, classificationsMap, defaultClassification);
    }
}
