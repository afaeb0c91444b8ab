// Stands in for the missing resource file: each text returns its own name.
namespace alleBex
{
    internal static class TransactionName
    {
        internal static string Adjusting => nameof(Adjusting);
    }
}
