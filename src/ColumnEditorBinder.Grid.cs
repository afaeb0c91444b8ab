using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace alleBex
{
    internal static partial class ColumnEditorBinder
    {
        private static readonly object HeaderButtonTag = new object();

        /// <summary>
        /// Serves the parameter columns that AddParameterColumns adds: each carries its parameter's
        /// id in Tag, and the row's parameter set reads and writes the value. Other unbound
        /// columns have handlers of their own.
        /// </summary>
        private static void OnCustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            if (!(e.Column.Tag is Autodesk.Revit.DB.ElementId parameterId) || !(e.Row is ElementCollection<Autodesk.Revit.DB.Element> row) || row.Parameters == null)
                return;
            if (e.IsGetData)
                e.Value = row.Parameters.GetValue(parameterId);
            else if (e.IsSetData)
                row.Parameters.SetValue(parameterId, e.Value);
        }

        /// <summary>
        /// Adds a button at the top right of the control, left of the header buttons it already
        /// has; clicking it runs the action.
        /// </summary>
        private static void AddHeaderButton(Control ctrl, string caption, Action action)
        {
            int right = ctrl.Controls.OfType<SimpleButton>()
                .Where(button => button.Tag == HeaderButtonTag)
                .Select(button => button.Left)
                .DefaultIfEmpty(ctrl.ClientSize.Width)
                .Min();

            var headerButton = new SimpleButton();
            headerButton.Text = caption;
            headerButton.Tag = HeaderButtonTag;
            headerButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            headerButton.Click += (sender, e) => action();
            ctrl.Controls.Add(headerButton);
            headerButton.Top = 0;
            headerButton.Left = right - headerButton.Width;
            headerButton.BringToFront();
        }

        /// <summary>
        /// Opens the help topic, a page address, in the default browser.
        /// </summary>
        private static void ShowHelp(Control ctrl, string helpKey)
        {
            Process.Start(helpKey);
        }

        /// <summary>
        /// F1 on the form opens its help topic.
        /// </summary>
        private static void OnHelpRequested(XtraForm form, string helpKey, HelpEventArgs e)
        {
            ShowHelp(form, helpKey);
            e.Handled = true;
        }

        /// <summary>
        /// A radio group takes the back colour of the form or panel it is on.
        /// </summary>
        private static void StyleRadioGroup(Control ctrl, RadioGroup radio)
        {
            radio.BackColor = ctrl.BackColor;
        }

        /// <summary>
        /// Radio groups keep the back colour of their container when they are laid out again.
        /// </summary>
        private static bool IsLayoutTarget(Control control) => control is RadioGroup;

        private static void OnTargetLayout(Control control, LayoutEventArgs e)
        {
            if (control.Parent != null)
                control.BackColor = control.Parent.BackColor;
        }

        /// <summary>
        /// Puts the unit conversion on the column's editor and on its filter popup, so values show
        /// and are typed in the document's units.
        /// </summary>
        private static void ApplyUnitFormatting(GridColumn column, Autodesk.Revit.DB.Document document, UnitSettings unit)
        {
            column.ColumnEdit.AttachValueConversion(document, unit);
            column.AttachFilterTemplate(document, unit);
        }

        /// <summary>
        /// Listens to one grid view of a dockable panel.
        /// </summary>
        private sealed class GridViewEventSink
        {
            public GridView View;

            /// <summary>
            /// A changed column filter shows other rows, so the columns are fitted to them again.
            /// </summary>
            internal void OnGridChanged(object sender, EventArgs e)
            {
                View.BestFitColumns();
            }
        }
    }
}
