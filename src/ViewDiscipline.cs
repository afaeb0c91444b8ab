/*
 * Names three view disciplines, implicitly numbered 0, 1 and 2 in declaration order.
 */
using Cursors=System.Windows.Input.Cursors;
using Rectangle=System.Windows.Shapes.Rectangle;
namespace alleBex
{
    internal enum ViewDiscipline { Architectural, Structural, Mechanical }
}
