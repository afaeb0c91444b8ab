using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// The fitting that joins two connectors: the service, the profile and both connectors' width
    /// and height. Equal keys reuse the same fabrication button.
    /// </summary>
    internal record PartKey(int ServiceId, ConnectorProfileType Profile, double FirstWidth, double FirstHeight, double SecondWidth, double SecondHeight);
}
