// Stands in for the missing resource file: each text returns its own name.
namespace alleBex
{
    internal static class StringKeys
    {
        internal static string keyTransactionName_ChartingShodow2 => nameof(keyTransactionName_ChartingShodow2);
        internal static string keyTransactionName_ChartingPlanFC => nameof(keyTransactionName_ChartingPlanFC);
        internal static string keyTransactionName_ChartingShodow1 => nameof(keyTransactionName_ChartingShodow1);
        internal static string keyAssemblySectionViewNameFormat => nameof(keyAssemblySectionViewNameFormat);
    }
}
