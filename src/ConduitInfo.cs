namespace alleBex
{
    /// <summary>
    /// A conduit's type name with its size.
    /// </summary>
    internal sealed class ConduitInfo
    {
        public ConduitInfo(string typeName, double size)
        {
            TypeName = typeName;
            Size = size;
        }

        public string TypeName { get; }

        public double Size { get; }
    }
}
