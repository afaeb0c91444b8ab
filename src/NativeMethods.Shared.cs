using System.Runtime.InteropServices;

namespace alleBex
{
    internal static partial class NativeMethods
    {
        [DllImport("user32.dll")]
        internal static extern System.IntPtr GetForegroundWindow();
    }
}
