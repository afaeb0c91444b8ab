namespace alleBex
{
    /// <summary>
    /// More of the product's hidden strings. Nothing is decoded: each read returns the placeholder
    /// "#" followed by the key, or by the resource name for a read through Current.
    /// </summary>
    internal sealed class ResourceStrings
    {
        private ResourceStrings()
        {
        }

        internal static ResourceStrings Current { get; } = new ResourceStrings();

        internal static string GetString(int key) => "#" + key;

        internal static string Get(int key) => "#" + key;

        internal static string ReadString(int key) => "#" + key;

        internal static string ecb441b6ba8da89dcfb8896454cf73b9af0(int key) => "#" + key;

        internal string GetString(string name) => "#" + name;
    }
}
