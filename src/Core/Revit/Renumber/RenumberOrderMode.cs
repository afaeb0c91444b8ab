/*
 * Renumbering order: none, by selection order, or by run; None is the default.
 */
namespace alleBex.Core.Revit.Renumber
{
    public enum RenumberOrderMode
    {
        None,
        BySelection,
        ByRun
    }
}
