namespace alleBex
{
    /// <summary>
    /// A member of a row type with the type of its column and the data column it fills.
    /// </summary>
    internal sealed class ColumnDescriptor<TMember, TType, TColumn>
    {
        public ColumnDescriptor(TMember member, TType type, TColumn column)
        {
            Member = member;
            Type = type;
            Column = column;
        }

        public TMember Member { get; }

        public TType Type { get; }

        public TColumn Column { get; }
    }
}
