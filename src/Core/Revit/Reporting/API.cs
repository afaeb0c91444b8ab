using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Integration;
using alleBex.Core.Revit.Localization;
using alleBex.Core.Revit.Localization.Properties;

namespace alleBex.Core.Revit.Reporting
{
    /// <summary>
    /// Entry points for external applications. This API provides the basic features to work with 
    /// Revit tables, as well as to launch the configuration dialog.
    /// </summary>
    public static class API
    {
        /// <summary>
        /// Is the Reporting feature licensed for the current host?
        /// </summary>
        public static bool IsLicensed => Integration.API.IsLicensed;

        /// <summary>
        /// Returns an array of strings with the names of all tables defined in the given document
        /// </summary>
        /// <param name="document">Revit document</param>
        /// <returns>Array of table names</returns>
        public static string[] GetTableNames(this Document document)
        {
            // Every public entry point checks the license first, so unlicensed callers fail before
            // any document access.
            Integration.API.EnsureLicensed();

            // Names are sorted with the default string comparer, so callers get a stable order
            // independent of storage order.
            return DocumentStorageExtensions.GetConfiguration<TablesConfigurationData>(document)
                .TableSources
                .Select(tableInfo => tableInfo.Name)
                .OrderBy(tableName => tableName)
                .ToArray();
        }

        /// <summary>
        /// Returns the date and time when the table has been last updated.
        /// </summary>
        /// <param name="document">Revit document</param>
        /// <param name="tableName">Name of the table</param>
        /// <returns>The date and time when the table has been last updated.</returns>
        public static DateTime GetLastUpdated(this Document document, string tableName)
        {
            Integration.API.EnsureLicensed();

            var tableInfo = DocumentStorageExtensions.GetConfiguration<TablesConfigurationData>(document).FindTable(tableName);
            // A missing table is reported as an argument error rather than a default date.
            if (tableInfo == null) throw new ArgumentException(string.Format(Resources.TableNotFoundMessage, tableName));

            return tableInfo.DataLastUpdatedOn;
        }

        /// <summary>
        /// Gets table data and metadata from the given document.
        /// </summary>
        /// <param name="document">Revit document</param>
        /// <param name="name">Name of the table</param>
        /// <param name="metadata">JSON-encoded table headers schema.</param>
        /// <returns>Table data.</returns>
        public static DataTable GetTable(this Document document, string name, out string metadata)
        {
            Integration.API.EnsureLicensed();

            // Metadata is assigned by the lookup even when the table is missing, but the caller
            // only sees it on success because a null table throws.
            var table = ReportingApplication.GetTable(document, name, out metadata);

            if (table == null)
            {
                throw new ArgumentException(string.Format(Resources.TableNotFoundMessage, name));
            }

            return table;
        }

        /// <summary>
        /// Saves a new table to the given document, or replaces a table with the same name in the document.
        /// This method might throw an exception if there is not enough permission to write the table.
        /// </summary>
        /// <param name="document">Revit document</param>
        /// <param name="name">Name of the table</param>
        /// <param name="description">Description. When null or empty the description is not applied.</param>
        /// <param name="isReadOnly">Use this flag to restrict editing in the configuration dialog.</param>
        /// <param name="data">Table data.</param>
        /// <param name="metadata">JSON-encoded table headers schema.</param>
        public static void SaveTable(this Document document, string name, string description, bool isReadOnly, DataTable data, string metadata)
        {
            Integration.API.EnsureLicensed();

            var tablesConfigurationData = DocumentStorageExtensions.GetConfiguration<TablesConfigurationData>(document);

            // checking user permissions
            string authUser;
            // The lock check runs before any change to the configuration, so a table held by
            // another user is never modified in memory or storage.
            if (RevitExtensions.IsCheckedOutByOtherUser(DocumentStorageExtensions.GetDataStorage(tablesConfigurationData, document), out authUser, true))
            {
                // The message names the tables command so the user knows which dialog the other
                // user holds, and who holds it.
                throw new InvalidOperationException(string.Format(Resources.TableLockedMessage, new ConfigureTablesCommand().InternalName, authUser));
            }

            var tableInfo = tablesConfigurationData.FindTable(name);
            if (tableInfo == null)
            {
                // table not found, create a new one
                tableInfo = new TableInfo();
                tableInfo.Name = name;

                // The array is rebuilt with the new entry appended, so a table name that is not
                // yet present is added exactly once.
                tablesConfigurationData.TableSources = tablesConfigurationData.TableSources.Concat(new[] { tableInfo }).ToArray();
            }

            // update
            tableInfo.Name = name;
            // Existing tables have their read-only flag, data and metadata overwritten on every
            // save, even when only the data changed.
            tableInfo.ReadOnly = isReadOnly;
            tableInfo.DataTable = data;
            tableInfo.Metadata = metadata;

            // update description only if not null
            if (description != null)
            {
                tableInfo.Description = description;
            }

            // update the settings
            DocumentStorageExtensions.StoreConfigurationData(document, tablesConfigurationData);
            // Tables are reloaded after storing so later reads see the saved data rather than the
            // earlier cached copy.
            ReportingApplication.LoadTables(document);
        }

        /// <summary>
        /// Opens the configuration dialog.
        /// </summary>
        /// <param name="document">Revit document</param>
        public static void OpenTablesConfigurationDialog(this Document document)
        {
            Integration.API.EnsureLicensed();

            // The dialog result is not acted on; the call only blocks until the dialog closes.
            DialogResult result = DocumentStorageExtensions.ShowConfigurationForm<TablesConfigurationData>(document);
        }
    }
}
