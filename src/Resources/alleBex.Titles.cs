// Stands in for the missing resource file: each text returns its own name.
namespace alleBex
{
    internal static class Titles
    {
        // A fixed identifier of its own, because Revit needs a GUID here.
        internal static string ReviewElements => "7E291974-F78A-43AB-BAEC-7834A07C01F0";
    }
}
