/*
 * Serializable list of features that can carry a selection configuration; Default comes last, so
 * its value is ten and default(...) is Alignment.
 */
using System;

namespace alleBex.Core.Revit.Settings
{
    [Serializable]
    public enum SelectionConfigurationFeatures
    {
        Alignment,
        AssignLevel,
        HangerPlacement,
        LocationAreas,
        QuickTools,
        Packages,
        Sleeves,
        Spooling,
        Connectors,
        IdentifyInstanceProperties,
        Default,
    }
}
