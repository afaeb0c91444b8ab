/*
 * Groups column, row and overall tiles; both length properties recompute from AllElements.Length
 * on every read.
 */
namespace alleBex;

internal record Table(PlanarTile[] Columns, PlanarTile[] Rows, PlanarTile AllElements)
{
    public double RoundedLength => RevitExtensions.RoundLength(AllElements.Length);

    public double TruncatedLength => RevitExtensions.TruncateLength(AllElements.Length);
}
