namespace alleBex
{
    /// <summary>
    /// A value with the key that it is filed under.
    /// </summary>
    internal sealed class KeyedValue<TKey, TValue>
    {
        public KeyedValue(TKey key, TValue value)
        {
            Key = key;
            Value = value;
        }

        public TKey Key { get; }

        public TValue Value { get; }
    }
}
