// Stands in for the missing resource file: each text returns its own name.
namespace alleBex.Core.Revit.ProductInfo
{
    internal static class AppSpecificResources
    {
        internal static string SignInFailedMessage => nameof(SignInFailedMessage);
        internal static string LicenseExpired => nameof(LicenseExpired);
        internal static string LicenseData => nameof(LicenseData);
        internal static string SignOutQuestion => nameof(SignOutQuestion);
    }
}
