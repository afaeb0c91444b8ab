using System;

namespace alleBex.Core.Revit.Integration
{
    /// <summary>
    /// Base of the fields that a data profile maps.
    /// </summary>
    [Serializable]
    public abstract class ProfileFieldBase
    {
    }
}
