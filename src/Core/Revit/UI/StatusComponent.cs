using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;

namespace alleBex.Core.Revit.UI
{
    /// <summary>
    /// Paints the grid's status cells in the colour of the status definition, from the binding
    /// source, whose name the cell holds.
    /// </summary>
    internal partial class StatusComponent : Component, ISupportInitialize
    {
        private GridView sourceGridView;

        public StatusComponent()
        {
        }

        public StatusComponent(IContainer container)
        {
            container?.Add(this);
        }

        public BindingSource SourceBindingSource { get; set; }

        public RepositoryItemComboBox SourceRepositoryItemComboBox { get; set; }

        public GridView SourceGridView
        {
            get => sourceGridView;
            set
            {
                if (sourceGridView != null)
                {
                    sourceGridView.RowCellStyle -= OnRowCellStyle;
                }
                sourceGridView = value;
                if (sourceGridView != null)
                {
                    sourceGridView.RowCellStyle += OnRowCellStyle;
                }
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private void OnRowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if (e.Column == null || SourceRepositoryItemComboBox == null || e.Column.ColumnEdit != SourceRepositoryItemComboBox)
            {
                return;
            }
            string name = ((GridView)sender).GetRowCellValue(e.RowHandle, e.Column)?.ToString();
            StatusDefinition status = (SourceBindingSource?.List)?.OfType<StatusDefinition>().FirstOrDefault(x => x.Name == name);
            if (status != null)
            {
                e.Appearance.BackColor = status.Color;
            }
        }
    }
}
