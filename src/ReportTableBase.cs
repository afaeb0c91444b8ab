/*
 * Stores and reads report tables in a Revit document's extensible storage under a name built from
 * the brand prefix and each subclass's schedule name. Subclasses supply the schedule name, sheet
 * title and LoadTable. ExportTable writes the table, while GetTable and LoadRecords read it back
 * by the same name.
 */
namespace alleBex
{
    internal abstract class ReportTableBase
    {
        /// <summary>
        /// The trailing space is part of the prefix, so "Orders" is stored as "Lorbenix Orders".
        /// Changing this value stops existing stored tables from being found by name.
        /// </summary>
        internal const string BrandPrefix = "Lorbenix ";

        public string GetTableName()
        {
            // Example: a ScheduleName of "Orders" gives "Lorbenix Orders", and every storage call
            // below uses this string.
            return string.Concat(BrandPrefix, ScheduleName);                
        }

        public abstract string ScheduleName { get; }

        public abstract string SheetTitle { get; }

        protected abstract void LoadTable(string prefix, out string elementFieldName, out System.Data.DataTable elementTable);

        internal void ExportTable(Autodesk.Revit.DB.Document document, string prefix)
        {
            LoadTable(prefix, out string elementFieldName, out System.Data.DataTable eleTable);

            // If LoadTable yields a null table, nothing is written to the document.
            if (null != eleTable)
            {
                // ByPassCheckIn is an integer setting, and any nonzero value passes true.
                Core.Revit.Settings.alleBexSchemaUtility.UpdateExtensibleStorageSchema(document, this.GetTableName(), this.SheetTitle, (Logics.alleBexSettings.Instance.Integration.ByPassCheckIn != 0), eleTable, elementFieldName);
            }
        }

        public TBool LoadRecords<TBool>(Autodesk.Revit.DB.Document document)
        {
            string elementFieldName;
            System.Data.DataTable eleTable = Core.Revit.Settings.alleBexSchemaUtility.GetSchemaDefinition(document, this.GetTableName(), out elementFieldName);

            // Both integer settings become booleans by a nonzero test, and the result is whatever
            // JsonHelper.Deserialize builds from elementFieldName.
            return JsonHelper.Deserialize<TBool>(elementFieldName
                                                    , Logics.alleBexSettings.Instance.Integration.ByPassHzIvFieldWhenEmpty != 0
                                                    , Logics.alleBexSettings.Instance.Integration.IsCaseSensitive != 0);
        }

        public System.Data.DataTable GetTable(Autodesk.Revit.DB.Document document)
        {
            string elementFieldName;
            // Returns the stored definition and discards the field name output.
            return Core.Revit.Settings.alleBexSchemaUtility.GetSchemaDefinition(document, this.GetTableName(), out elementFieldName);
        }
    }
}
