using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.Integration
{
    public static partial class API
    {
        /// <summary>
        /// The fields of the named data profile; like GetProfileDefinition, an unknown name throws
        /// KeyNotFoundException.
        /// </summary>
        internal static DataProfileFieldDefinition[] GetProfileFieldDefinitions(this Document document, string profileName, ProfileDirection direction)
        {
            return document.GetProfileDefinition(profileName, direction).Fields;
        }
    }
}
