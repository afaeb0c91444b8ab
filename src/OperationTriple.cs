namespace alleBex
{
    /// <summary>
    /// A rule row of the selection filter designer: the operation and three numbers that place it
    /// in the rule tree.
    /// </summary>
    internal sealed class OperationTriple<T1, T2, T3, T4>
    {
        public OperationTriple(T1 item1, T2 item2, T3 item3, T4 item4)
        {
            Item1 = item1;
            Item2 = item2;
            Item3 = item3;
            Item4 = item4;
        }

        public T1 Item1 { get; }

        public T2 Item2 { get; }

        public T3 Item3 { get; }

        public T4 Item4 { get; }
    }
}
