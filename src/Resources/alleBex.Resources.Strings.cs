// Stands in for the missing resource file: each text returns its own name.
namespace alleBex.Resources
{
    internal static class Strings
    {
        // A fixed identifier of its own, because extensible storage needs a GUID here.
        internal static string Ext01DataProfilesConfigurationGuid() => "88F93AD0-596C-40E8-8200-E995A2660C97";
        internal static string Ext01DataProfilesConfigurationFieldName() => nameof(Ext01DataProfilesConfigurationFieldName);
    }
}
