namespace alleBex
{
    /// <summary>
    /// An item with the score that it is ranked by.
    /// </summary>
    internal readonly struct ScoredItem<TItem, TScore>
    {
        public ScoredItem(TItem item, TScore score)
        {
            Item = item;
            Score = score;
        }

        public TItem Item { get; }

        public TScore Score { get; }
    }
}
