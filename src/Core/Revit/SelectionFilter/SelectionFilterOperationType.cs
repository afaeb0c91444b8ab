/*
 * Node kinds in a selection filter expression, including And and Or groups, conditions, and a
 * root.
 */
namespace alleBex.Core.Revit.SelectionFilter
{
    public enum SelectionFilterOperationType
    {
        None,
        And,
        Or,
        Condition,
        Root,
        Operator,
        Operand,
        Function,
        Value
    }
}
