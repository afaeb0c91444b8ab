using System.Linq;

namespace alleBex
{
    internal partial class ColumnGridBinder<T> where T : new()
    {
        /// <summary>
        /// Registers the editor of every bound column with the grid, so the grid holds each
        /// in-place editor that its columns show.
        /// </summary>
        internal ColumnGridBinder<T> ConfigureEditors()
        {
            foreach (var editor in Columns.Keys.Select(column => column.ColumnEdit).Where(editor => editor != null).Distinct())
            {
                if (!Grid.RepositoryItems.Contains(editor))
                    Grid.RepositoryItems.Add(editor);
            }
            return this;
        }
    }
}
