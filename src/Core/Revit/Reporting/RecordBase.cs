using System;

namespace alleBex.Core.Revit.Reporting
{
    /// <summary>
    /// A record of the reporting configuration (a report or a table) that is kept in the model
    /// and exported to files.
    /// </summary>
    [Serializable]
    public abstract class RecordBase
    {
    }
}
