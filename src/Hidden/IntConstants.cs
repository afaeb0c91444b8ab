namespace alleBex
{
    /// <summary>
    /// Reads the same table as ConstantTable.
    /// </summary>
    internal static class IntConstants
    {
        internal static int ReadInt32(int key) => ConstantTable.ReadInt32(key);

        internal static double ReadDouble(int key) => ConstantTable.ReadDouble(key);
    }
}
