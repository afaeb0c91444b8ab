using System.IO;
using Autodesk.Revit.UI;

namespace alleBex.Tests
{
    internal sealed partial class ModelBuilder
    {
        /// <summary>What the start does first (ApplicationBase.OnStartup), so a command run without the start finds the active document.</summary>
        static partial void Initialize(UIControlledApplication controlled)
        {
            ResourceSource.Initialize(controlled, "Test", typeof(ResourceSource).Assembly, Path.Combine(Path.GetTempPath(), "alleBex.Tests"));
        }
    }
}
