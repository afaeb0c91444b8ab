/*
 * Selection filter operators: Unknown is zero, so it is the default; each comparison has a negated
 * twin, and And and Or have inverse forms.
 */
namespace alleBex.Core.Revit.SelectionFilter
{
    public enum SelectionFilterOperator
    {
        Unknown,
        Equal,
        NotEqual,
        Contains,
        NotContains,
        StartsWith,
        NotStartsWith,
        EndsWith,
        NotEndsWith,
        GreaterThan,
        GreaterThanEqual,
        LessThan,
        LessThanEqual,
        IsBlank,
        IsNotBlank,
        And,
        AndInverse,
        Or,
        OrInverse,
        OrForceInverse
    }
}
