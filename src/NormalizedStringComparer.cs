/*
 * Supplies one shared string comparer whose equality test is delegated to
 * StringExtensions.ContainsInvariant and whose hash is computed from the string after
 * ResourceTextSource.Normalize.
 */
namespace alleBex
{
    internal sealed class NormalizedStringComparer : System.Collections.Generic.IEqualityComparer<string>
    {
        /// <summary>
        /// The private constructor makes the static Instance the only object of this class.
        /// </summary>
        NormalizedStringComparer() { }
        static readonly NormalizedStringComparer instance = new NormalizedStringComparer();
        public static NormalizedStringComparer Instance { get {
            return NormalizedStringComparer.instance;
        } }
        public bool Equals(string x, string y) {
            return StringExtensions.ContainsInvariant(x, y);
        }
        public int GetHashCode(string obj) {
            return Token011.GetHash(ResourceTextSource.Normalize(obj));
        }
    }
}
