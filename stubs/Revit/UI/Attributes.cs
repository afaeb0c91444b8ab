// Stand-in of the Revit API (command attributes) for building and running alleBex without Revit.
using System;

namespace Autodesk.Revit.Attributes
{
    /// <summary>
    /// Only Manual here; Revit also has ReadOnly.
    /// </summary>
    public enum TransactionMode
    {
        Manual,
    }

    public enum RegenerationOption
    {
        Manual,
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class TransactionAttribute : Attribute
    {
        public TransactionAttribute(TransactionMode mode)
        {
            Mode = mode;
        }

        public TransactionMode Mode { get; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class RegenerationAttribute : Attribute
    {
        public RegenerationAttribute(RegenerationOption option)
        {
            Option = option;
        }

        public RegenerationOption Option { get; }
    }
}
