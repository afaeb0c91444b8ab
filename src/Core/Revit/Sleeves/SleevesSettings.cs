namespace alleBex.Core.Revit.Sleeves
{
    /// <summary>
    /// The settings that the manual sleeves dialog is opened with.
    /// </summary>
    internal class SleevesSettings
    {
    }
}
