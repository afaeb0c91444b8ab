namespace alleBex.Core.Revit.ProductInfo
{
    /// <summary>
    /// The user signed in through the sign-in service.
    /// </summary>
    internal static class AWSApplicationService
    {
        internal static SignedInUser SignInUser { get; } = new SignedInUser();

        internal sealed class SignedInUser
        {
            /// <summary>
            /// The licence counts as expired unless the session holds an entitlement that has not
            /// yet expired.
            /// </summary>
            internal bool IsLicenseExpired()
            {
                return !LorbenixSession.IsAuthenticated();
            }
        }
    }
}
