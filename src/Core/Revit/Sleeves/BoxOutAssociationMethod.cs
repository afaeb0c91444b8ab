/*
 * Two ways of associating a box-out: edge to edge or center to center.
 */
namespace alleBex.Core.Revit.Sleeves
{
    public enum BoxOutAssociationMethod
    {
        EdgeToEdge,
        CenterToCenter
    }
}
