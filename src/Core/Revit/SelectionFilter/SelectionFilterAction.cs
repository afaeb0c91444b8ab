/*
 * Actions a selection filter result can drive, from selecting to scheduling; Unknown is zero, so
 * it is the default.
 */
namespace alleBex.Core.Revit.SelectionFilter
{
    public enum SelectionFilterAction
    {
        Unknown,
        Select,
        Isolate,
        IsolateTemporary,
        Show,
        Hide,
        HalfTone,
        MakeTransparent,
        SelectCollection,
        Schedule
    }
}
