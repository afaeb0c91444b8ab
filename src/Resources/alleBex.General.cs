// Stands in for the missing resource file: the icon is the product icon, or none when it is missing.
using System.Drawing;

using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class General
    {
        internal static Icon AlleBexIcon => IconLoader.FromStream(ApplicationBase.IconStream);
    }
}
