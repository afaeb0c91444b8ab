namespace alleBex
{
    /// <summary>
    /// The product's hidden strings, read by key. Nothing is decoded: each read returns the
    /// placeholder "#" followed by the key.
    /// </summary>
    internal static class ParameterIds
    {
        private static string Placeholder(int key) => "#" + key;

        internal static string GetString(int key) => Placeholder(key);

        internal static string ReadString(int key) => Placeholder(key);

        internal static string Get(int key) => Placeholder(key);

        internal static string GetName(int key) => Placeholder(key);

        internal static string Lookup(int key) => Placeholder(key);

        internal static string GetValue(int key) => Placeholder(key);

        internal static string GetText(int key) => Placeholder(key);

        internal static string ecb441b6ba8da89dcfb8896454cf73b9af0(int key) => Placeholder(key);
    }
}
