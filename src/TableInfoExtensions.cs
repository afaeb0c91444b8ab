using System;

namespace alleBex
{
    internal static class TableInfoExtensions
    {
        /// <summary>
        /// Matching ignores case under the current culture, so a lowercase "lorbenix " prefix also
        /// matches.
        /// </summary>
        public static bool MatchesTableName(this alleBex.Core.Revit.Reporting.TableInfo tableInfo)
        {
            return tableInfo.Name
                            .StartsWith(ReportTableBase.BrandPrefix, StringComparison.CurrentCultureIgnoreCase);
        }
    }
}
