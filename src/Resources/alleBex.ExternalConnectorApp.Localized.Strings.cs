// Stands in for the missing resource file: each text returns its own name.
namespace alleBex.ExternalConnectorApp.Localized
{
    /// <summary>
    /// These are methods, not properties, so callers must invoke them. Each returns its own name,
    /// so the _url text is not a usable address and the _png text is not a path to an image.
    /// </summary>
    internal static class Strings
    {
        internal static string VolevepypeCreateEditProfiles() => nameof(VolevepypeCreateEditProfiles);
        internal static string VolevepypeCreateEditProfilesSummary() => nameof(VolevepypeCreateEditProfilesSummary);
        internal static string Ev_connector_help_createandeditprofiles_url() => nameof(Ev_connector_help_createandeditprofiles_url);
        internal static string Evolvepypecreateeditprofiles_png() => nameof(Evolvepypecreateeditprofiles_png);
        internal static string ManagesHeating1() => nameof(ManagesHeating1);
        internal static string DuplicateColumnNamesAreNotAllowed() => nameof(DuplicateColumnNamesAreNotAllowed);
        internal static string OneOrMoreFieldsAreInvalid() => nameof(OneOrMoreFieldsAreInvalid);
        internal static string Duplicatenamesarenotallowed() => nameof(Duplicatenamesarenotallowed);
        internal static string ManagesPipeFabrication1() => nameof(ManagesPipeFabrication1);
    }
}
