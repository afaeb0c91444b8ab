namespace alleBex
{
    /// <summary>
    /// The two answers of a yes/no property, by name.
    /// </summary>
    internal enum ePropertyValues
    {
        NO,
        YES,
    }
}
