/*
 * Sets up reporting when Revit starts. It subscribes to document events that drop or reload cached
 * tables, registers each loaded custom report function and registers the find-elements pane.
 * Cached tables live in one dictionary kept in a shared store, keyed first by document key and
 * then by table key. Each value pairs a DataTable with its lookup field names. GetTable fills the
 * cache lazily from the document's TablesConfigurationData. LoadTables rebuilds the tables already
 * cached for a document.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using DevExpress.Data.Filtering;
using DevExpress.XtraReports.Expressions;
using alleBex.Core.Revit.Reporting;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace alleBex
{
    internal class ReportingApplication : IStartupHook
    {
        /// <summary>
        /// Matches TablesConfigurationData.RevitStorageSchemaGuid.
        /// </summary>
        private const string SchemaGuid = "879B6B20-2F23-C54F-E759-722018D7832F";

        public bool HandleStartup(UIControlledApplication application)
        {
            ChangeSubscription openedSubscription = SingletonHolder53.Invoke().CreateSubscription(new DocumentState[ConstantTable.GetInt32(28312)]);
            IDisposable openedToken = openedSubscription.Subscribe(args =>
            {
                // Removes the whole per-document cache for the event's document. The call is
                // retried with attempt settings taken from the constant table.
                bool retried = RetryHelper.Retry(
                    () => AllTables.Remove(RevitExtensions.GetDocumentKey(Sentinel107.Execute(args))),
                    null,
                    null,
                    ConstantTable.GetInt32(75888),
                    ConstantTable.GetInt32(75892));
            });

            DocumentEventRouter router = SingletonHolder53.Invoke();
            DocumentState[] changedStates = new DocumentState[ConstantTable.GetInt32(28316)];
            changedStates[ConstantTable.GetInt32(28320)] = (DocumentState)ConstantTable.GetInt32(28324);
            // For events in the selected state, reloads that document's cached tables.
            IDisposable changedToken = router.CreateSubscription(changedStates).Subscribe(args => LoadTables(Sentinel107.Execute(args)));

            QueryHelpers.ForEach(IconLoader.LoadInstances<ReportCustomFunctionOperatorBase>(SingletonHolder343.Invoke()), function =>
            {
                // Each function is placed in an array whose size and slot come from the constant
                // table, then the array is passed to LunarRipple.
                ICustomFunctionOperator[] functions = new ICustomFunctionOperator[ConstantTable.GetInt32(75896)];
                functions[ConstantTable.GetInt32(75900)] = function;
                LunarRipple.Invoke(functions);
            });

            DockablePaneRegistry.RegisterPane<FindElementsDockPane, FindElementsDockPaneControl>();
            return ConstantTable.GetInt32(28328) != 0;
        }

        public void HandleShutdown(UIControlledApplication application)
        {
        }

        /// <summary>
        /// Read from the shared store on each access. The as-cast gives null when the entry is
        /// missing or has another type, and in that case a new empty dictionary is stored and
        /// returned.
        /// </summary>
        private static Dictionary<string, Dictionary<string, (DataTable, string)>> AllTables
        {
            get
            {
                var result = KeyBuilder.Execute(InstanceHolder11011.Invoke(), ParameterIds.GetString(120044)) as Dictionary<string, Dictionary<string, (DataTable, string)>>;
                if (result == null)
                {
                    result = new Dictionary<string, Dictionary<string, (DataTable, string)>>();
                    StaticHolder0684.Execute(InstanceHolder11011.Invoke(), ParameterIds.GetString(120044), result);
                }
                return result;
            }
        }

        private static Dictionary<string, (DataTable, string)> GetDocumentTables(Document document)
        {
            var allTables = AllTables;
            string documentKey = RevitExtensions.GetDocumentKey(document);
            // Creates an empty table dictionary the first time a document is seen.
            return CollectionHelper.GetOrAdd(allTables, documentKey, _ => new Dictionary<string, (DataTable, string)>());
        }

        internal static DataTable GetTable(Document document, string tableName, out string lookupFieldNames)
        {
            var tables = GetDocumentTables(document);
            // The cache key is derived from tableName, but the configuration lookup below uses the
            // raw tableName.
            string key = ResourceTextSource.Execute(tableName);
            if (!tables.TryGetValue(key, out var info))
            {
                TableInfo tableInfo = DocumentStorageExtensions.GetConfiguration<TablesConfigurationData>(document).FindTable(tableName);
                // A table that isn't configured is cached as (null, null). Later calls then skip
                // reading the configuration until LoadTables or ClearTableCache runs.
                tables[key] = info = (
                    tableInfo == null ? null : SingletonHolder0852.Invoke(tableInfo),
                    tableInfo == null ? null : InstanceHolder679.Invoke(tableInfo));
            }
            lookupFieldNames = info.Item2;
            return info.Item1;
        }

        internal static void ClearTableCache()
        {
            // Drops cached tables for every document, not just one.
            AllTables.Clear();
        }

        internal static void LoadTables(Document document)
        {
            var tables = GetDocumentTables(document);
            // The keys are copied before Clear because they are needed to reload. Each key is
            // passed back to GetTable as a table name.
            string[] tableNames = tables.Keys.ToArray();
            tables.Clear();
            QueryHelpers.ForEach(tableNames, _ => GetTable(document, _, out var lookupFieldNames));
            // ToArray avoids changing the dictionary while enumerating it. Entries whose DataTable
            // is null are removed, so tables no longer configured leave the cache.
            QueryHelpers.ForEach(tables.Where(_ => _.Value.Item1 == null).ToArray(), _ => tables.Remove(_.Key));
        }
    }
}
