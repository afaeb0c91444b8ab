using System.Collections.Generic;
using Autodesk.Revit.DB;
using Talnelia.Autodesk.Revit.PublicDefinitions;

namespace alleBex.Core.Revit.Queries
{
    internal static class SchemaQueries
    {
        /// <summary>
        /// The instance parameter names of the document's assemblies, which a spool name may use.
        /// </summary>
        internal static IEnumerable<string> GetActiveSchemaInstanceMemberNames(Document document)
        {
            return RevitExtensions.GetParameterNames(document, new[] { BuiltInCategory.OST_Assemblies }, ParameterScope.Instance);
        }
    }
}
