namespace alleBex.Core.Revit.Integration
{
    /// <summary>
    /// Whether a data profile can be used: it passes its checks, or it does not.
    /// </summary>
    public enum DataProfileStatus
    {
        Active,
        Invalid
    }
}
