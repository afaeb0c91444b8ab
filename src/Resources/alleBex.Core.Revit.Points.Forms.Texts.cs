// Stands in for the missing resource texts of the point manager: each text returns its own name.
namespace alleBex.Core.Revit.Points.Forms
{
    /// <summary>
    /// The caption of the point manager's error message.
    /// </summary>
    internal class ErrorDialogSettings
    {
        internal string DialogStyle => nameof(DialogStyle);
    }

    /// <summary>
    /// The first line of the point manager's error message.
    /// </summary>
    internal static class ReportExporter
    {
        internal static string GetHeader() => nameof(GetHeader);
    }

    /// <summary>
    /// The progress text shown once every point is written.
    /// </summary>
    internal static class ParameterGrouper
    {
        internal static string GetCompletedText() => nameof(GetCompletedText);
    }
}
