// Proxy classes: each wraps one real member, its receiver first.
using System.Windows.Forms;
using Autodesk.Revit.DB;

namespace alleBex
{

    internal static class WarningTextHolder
    {
        internal static string Call() => global::alleBex.Properties.Resources.WarningTextHolder;
    }

    internal static class WidgetTree
    {
        /// <summary>
        /// The mode decides whether the container rescales its children for font or DPI changes;
        /// Inherit takes the parent's mode.
        /// </summary>
        internal static void Invoke(ContainerControl control, AutoScaleMode mode) => control.AutoScaleMode = mode;
    }

    internal static class WillowSpindle
    {
        internal static InternalDefinition Invoke(ParameterElement parameterElement) => parameterElement.GetDefinition();
    }

    internal static class WindowStateSetter
    {
        internal static void Invoke(Form form, FormWindowState state) => form.WindowState = state;
    }


    internal static class WorksetHolder
    {
        /// <summary>
        /// This is always null, so callers get no workset from it.
        /// </summary>
        internal static Workset DefaultWorkset => null;
    }

    internal static class WorkerStatusCheck
    {
        internal static bool Invoke(global::alleBex.Core.Revit.Spooling.SpoolPackage package) => package.OpenSheets;
    }

    internal static class WainscotPanel
    {
        internal static Line Invoke(LineElements line) => line.Line;
    }
}
