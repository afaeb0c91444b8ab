namespace alleBex.Core.Revit.Integration
{
    /// <summary>
    /// Whether the data integration API may be used.
    /// </summary>
    internal static class IntegrationDataHandling
    {
        /// <summary>
        /// The API is licensed to a signed-in session.
        /// </summary>
        internal static bool Licensed => LorbenixSession.IsAuthenticated();

        /// <summary>
        /// Only a debug build licenses the API without a session; this is not one.
        /// </summary>
        internal static bool DEBUG_IsLicensed => false;
    }
}
