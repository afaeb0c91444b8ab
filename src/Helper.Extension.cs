/*
 * Extension helpers that turn collections of named colors into validation text and set up a
 * DevExpress lookup editor to pick from such a list.
 */
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace alleBex
{
    internal static class LookupExtensions
    {
		/// <summary>
		/// Joins each element's Name with newlines and prefixes the header, so names A and B with
		/// header "Errors:\n" give "Errors:\nA\nB"; an empty sequence gives empty text and so null.
		/// </summary>
		internal static string GetValidationsFor(this IEnumerable<INamedColor> elements, string header = null)
		{
			var validationErrors = elements.Select(s => s.Name).JoinStrings("\n");
			if (!validationErrors.IsNullOrEmpty())
			{
				return string.Concat(header, validationErrors);
			}

			return null;
		}

        /// <summary>
        /// Null when there is no message; otherwise the header directly followed by it.
        /// </summary>
        internal static string CreateErrorMessage(string message, string header)
        {
            return message.IsNullOrEmpty() ? null : string.Concat(header, message);
        }

        internal static void PopulateColorsFor<T>(this RepositoryItemLookUpEdit ddBx, BindingList<T> dataSource, GridColumn column) where T : INamedColor
        {
            ddBx.DataSource = dataSource;
            ddBx.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            ddBx.NullText = string.Empty;
            ddBx.NullValuePrompt = ddBx.NullText;
            // Display and value use the same field, so the stored edit value is that field's value
            // itself; clearing first leaves the dropdown with just this one column under the grid
            // column's caption.
            ddBx.DisplayMember = column.FieldName;
            ddBx.ValueMember = column.FieldName;
            ddBx.Columns.Clear();
            ddBx.Columns.Add(new LookUpColumnInfo(column.FieldName, column.Caption));
        }

    }
}
