// Stands in for the missing resource file: each text returns its own name.
namespace alleBex.ZenbeRia.Revit
{
    internal static class StringResources
    {
        internal static string UnknownUserName => nameof(UnknownUserName);
        internal static string Eco_Revit_Resources_ZenbeRia_Forms_ExportDialog_CFormKey => nameof(Eco_Revit_Resources_ZenbeRia_Forms_ExportDialog_CFormKey);
    }
}
