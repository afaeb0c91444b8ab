using System;
using System.Data;
using alleBex.Core.Revit.Reporting;

namespace alleBex
{
    /// <summary>
    /// Adds the rows exported from a grid to a table of the active document.
    /// </summary>
    internal static class GridToDataTableProcessor
    {
        /// <summary>
        /// Saves the rows as the named table of the active document; with no document open the
        /// given message is raised instead.
        /// </summary>
        internal static void AddData(string notRunningMessage, string tableName, string description, bool isReadOnly, DataTable data, string metadata)
        {
            Autodesk.Revit.DB.Document document = ResourceSource.ActiveDocument;
            if (document == null)
            {
                throw new InvalidOperationException(notRunningMessage);
            }
            document.SaveTable(tableName, description, isReadOnly, data, metadata);
        }
    }
}
