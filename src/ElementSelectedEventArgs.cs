using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// How a pick of the ElementSelector ends: the listener may finish or cancel the selection;
    /// None goes on picking.
    /// </summary>
    internal enum Mode001
    {
        None,
        Succeded,
        Cancelled
    }

    /// <summary>
    /// The picked element; a listener may replace the elements that the pick adds (the picked
    /// element by default) and end the selection through Result.
    /// </summary>
    internal class ElementSelectedEventArgs : EventArgs
    {
        public ElementSelectedEventArgs(Element element)
        {
            Element = element;
            Elements = new[] { element };
        }

        public Element Element { get; }

        public Element[] Elements { get; set; }

        public Mode001 Result { get; set; }
    }
}
