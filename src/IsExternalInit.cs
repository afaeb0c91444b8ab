namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// Lets the records' init-only setters compile for .NET Framework 4.8, which lacks this type.
    /// </summary>
    internal static class IsExternalInit
    {
    }
}
