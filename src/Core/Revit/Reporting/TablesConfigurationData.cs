/*
 * Holds the list of report table descriptors that is kept in Revit storage under a fixed schema
 * GUID and field name. The default stored data comes from a new instance, so it has no tables.
 * FindTable matches tables by name, and BuildNameQuery builds a query from the table names when
 * any exist.
 */
using alleBex.Core.Revit.Framework;

using System;
using System.Linq;

namespace alleBex.Core.Revit.Reporting
{
    [Serializable()]
    public class TablesConfigurationData : ConfigurationDataBase
    {
        /// <summary>
        /// Starts as an empty array, so a new or default configuration has no tables rather than a
        /// null array.
        /// </summary>
        public TableInfo[] TableSources { get; set; } = Array.Empty<TableInfo>();

        /// <summary>
        /// Same GUID as the SchemaGuid constant in ReportingApplication.
        /// </summary>
        internal override Guid RevitStorageSchemaGuid
        {
            get
            {
                return new Guid("879B6B20-2F23-C54F-E759-722018D7832F") ;
            }
        }

        internal override string RevitFieldName
        {
            get
            {
                return "TablesConfigurationData"; 
            }
        }

        internal override ICommandItem GetSchemaBuilder()
        {
            return InstanceHolder1056.Invoke();
        }

        internal override String DefaultConfigurationData
        {
            get
            {
                // The default text is the Instance value of a new object whose TableSources is
                // still empty.
                TablesConfigurationData t = new TablesConfigurationData();
                return t.Instance;
            }
        }

        internal TableInfo FindTable(string withName)
        {
            // Returns the first table whose Name passes ContainsInvariant against withName, or
            // null when none match. GetTable caches that null as a missing table.
            return this.TableSources.FirstOrDefault(_ => StringExtensions.ContainsInvariant(_.Name, withName));
        }

        internal string BuildNameQuery()
        {
            // Returns null when selecting the table names yields nothing.
            if (CollectionHelper.SelectItems(TableSources, _ => _.Name, ConstantTable.GetInt32(28332) != 0).Any())
            {
                String p1 = StaticHolder0303.Invoke();
                TableInfo p2 = InstanceHolder1334.Invoke();
                return InstanceHolder586.Invoke(p1, GridBinder.Bind<TableInfo, string>(p2, _ => _.Name));
            }
            return null;
        }
    }
}
