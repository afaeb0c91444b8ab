namespace alleBex
{
    internal partial class ColumnGridBinder<T> where T : new()
    {
        public ColumnGridBinder<T> Bind() => ConfigureView();
    }
}
