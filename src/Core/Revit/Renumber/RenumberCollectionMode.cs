/*
 * How elements are gathered for renumbering: normally, by spool, or by service.
 */
namespace alleBex.Core.Revit.Renumber
{
    public enum RenumberCollectionMode
    {
        Normal,
        BySpool,
        ByService
    }
}
