namespace alleBex.Core.Revit.Utilities
{
    /// <summary>
    /// Where a properties panel takes its sections from; a panel's ActiveMode holds one of these.
    /// </summary>
    internal enum EDataSource
    {
        QP
    }
}
