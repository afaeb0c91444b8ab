namespace alleBex
{
    internal enum ValueKind
    {
        /// <summary>
        /// Zero is the default, so an uninitialized ValueKind reads as None.
        /// </summary>
        None = 0,
        Object = 1,
        Array = 2,
        Constructor = 3,
    }
}
