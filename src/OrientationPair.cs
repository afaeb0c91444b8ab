namespace alleBex
{
    /// <summary>
    /// A view orientation, its name and one placement made for it.
    /// </summary>
    internal sealed class OrientationPair<T1, T2, T3>
    {
        public OrientationPair(T1 item1, T2 item2, T3 item3)
        {
            Item1 = item1;
            Item2 = item2;
            Item3 = item3;
        }

        public T1 Item1 { get; }

        public T2 Item2 { get; }

        public T3 Item3 { get; }
    }
}
