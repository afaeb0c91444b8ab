namespace alleBex
{
    /// <summary>
    /// Reads the same table as ConstantTable.
    /// </summary>
    internal static class ConstantProvider
    {
        internal static int GetInt32(int key) => ConstantTable.GetInt32(key);

        internal static int GetValue(int key) => ConstantTable.GetValue(key);

        internal static double GetDouble(int key) => ConstantTable.GetDouble(key);
    }
}
