using System;

using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace alleBex
{
    /// <summary>
    /// How a grid binder reads, writes, edits and shows one grid column.
    /// </summary>
    internal class ColumnBinding
    {
        public ColumnBinding(GridColumn column)
        {
            Column = column;
        }

        public GridColumn Column { get; }

        public Func<object, object> Getter { get; set; }

        public Action<object, object> Setter { get; set; }

        public Func<object, RepositoryItem> ColumnEdit { get; set; }

        public bool IsMarked { get; set; }

        /// <summary>
        /// The column numbers the rows 1, 2, 3, ...
        /// </summary>
        public bool IsSequence { get; set; }

        /// <summary>
        /// Values of the column must differ from row to row.
        /// </summary>
        public bool Unique { get; set; }

        public UnitSettings? Units { get; set; }
    }
}
