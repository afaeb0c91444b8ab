/*
 * Serializable direction of a profile: Export, which is value 0, or Import, which is value 1.
 */
using System;

namespace alleBex.Core.Revit.Integration
{
    [Serializable]
    public enum ProfileDirection
    {
        Export,
        Import
    }
}
