using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;

namespace alleBex
{
    /// <summary>
    /// The add-in's name, as its ribbon tab shows it.
    /// </summary>
    internal static class AddInDefinition
    {
        internal static string NAME_ABBR => ZenbeRia.Revit.Application.MechanicalTabTitle;
    }

    /// <summary>
    /// The product name that the Revit side of the add-in shows.
    /// </summary>
    internal static class REVIT_INFORMATION
    {
        internal static string VERSION => AddInDefinition.NAME_ABBR;
    }

    /// <summary>
    /// The version of an extension assembly, and the assemblies registered as extensions.
    /// </summary>
    internal sealed class ExtensionInfo
    {
        static readonly List<AssemblyName> registeredAssemblies = new List<AssemblyName>();

        public ExtensionInfo(Assembly assembly)
        {
            Version = assembly.GetName().Version?.ToString();
        }

        public string Version { get; }

        internal static IEnumerable<AssemblyName> RegisteredAssemblies => registeredAssemblies;

        internal static void Register(AssemblyName assemblyName)
        {
            registeredAssemblies.Add(assemblyName);
        }
    }

    /// <summary>
    /// The services that start with the extension.
    /// </summary>
    internal static class ExtensionServices
    {
        internal static void Initialize()
        {
        }
    }

    /// <summary>
    /// The Windows calls that bring a document window to the front.
    /// </summary>
    internal static partial class NativeMethods
    {
        internal const int GWL_STYLE = -16;

        [DllImport("user32.dll")]
        internal static extern int GetWindowLong(System.IntPtr hWnd, int nIndex);

        [DllImport("user32.dll")]
        internal static extern bool SetForegroundWindow(System.IntPtr hWnd);
    }
}
