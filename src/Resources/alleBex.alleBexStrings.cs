// Stands in for the missing resource file: each text returns its own name.
using alleBex.Core.Revit.SelectionFilter;

namespace alleBex
{
    internal static class alleBexStrings
    {
        internal static string Validation_MustBeGreaterOrEqualToZero => nameof(Validation_MustBeGreaterOrEqualToZero);
        internal static string Validation_MustBeGreaterThanZero => nameof(Validation_MustBeGreaterThanZero);
        internal static string Settings_SelectionFilter_Operation(SelectionFilterOperationType type) => nameof(Settings_SelectionFilter_Operation);
    }
}
