/*
 * Kinds of operand a selection filter condition can take, such as parameters, user input, levels
 * or views.
 */
namespace alleBex.Core.Revit.SelectionFilter
{
    public enum SelectionFilterOperand
    {
        Parameter,
        ElementSelection,
        MultiElementSelection,
        UserInput,
        Value,
        Type,
        Level,
        View,
        Selected
    }
}
