/*
 * Lists the three choices Copy, Move and Reassign; Copy is zero, so it is the default.
 */
namespace alleBex.Core.Revit.AssignLevel
{
    public enum AssignLevelSelectionOptions
    {
        Copy,
        Move,
        Reassign
    }
}
