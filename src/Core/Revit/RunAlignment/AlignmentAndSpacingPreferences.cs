/*
 * Holds the serializable settings for run alignment: vertical alignment and horizontal spacing
 * each have their own switch, both on by default. The numeric fields start with defaults that
 * apply until a saved instance replaces them.
 */
using System;

#nullable disable
namespace alleBex.Core.Revit.RunAlignment;

[Serializable]
public class AlignmentAndSpacingPreferences
{
    public bool RunElevationAlignment { get; set; } = true;

    public AlignmentType ElevationAlignmentType { get; set; } = AlignmentType.Top;

    /// <summary>
    /// AlignmentBasis is left at its enum's default value, while ElevationAlignmentType is set
    /// explicitly to Top.
    /// </summary>
    public AlignmentBasis AlignmentBasis { get; set; }

    /// <summary>
    /// Starts at -1 rather than the int default of 0.
    /// </summary>
    public int SelectedReferencePlaneElementId { get; set; } = -1;

    public double OffsetValue { get; set; }

    public double UserEnteredZ { get; set; }

    public bool IncludeInsulation { get; set; }

    public bool RunHorizontalSpacing { get; set; } = true;

    public SpacingType SpacingType { get; set; }

    public double CenterToCenterRounding { get; set; } = 48.0;

    public double CenterToCenterPadding { get; set; } = 2.0;

    public double EdgeToEdgeRounding { get; set; }

    public double EdgeToEdgeSpacing { get; set; } = 2.0;

    public double CommonSpacing { get; set; } = 1.0;
}
