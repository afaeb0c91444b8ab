using Autodesk.Revit.ApplicationServices;

namespace alleBex
{
    /// <summary>
    /// The properties panel's hold on the running application, set when the panel starts.
    /// </summary>
    internal class PpbaAddInEntry
    {
        public PpbaAddInEntry()
        {
        }

        public PpbaAddInEntry(ControlledApplication controlledApplication)
        {
            ControlledApplication = controlledApplication;
        }

        internal static PpbaAddInEntry Current { get; set; }

        internal ControlledApplication ControlledApplication { get; }

        /// <summary>
        /// The namespace that the panel's pane names start with.
        /// </summary>
        internal string Namespace => GetType().Namespace;
    }
}
