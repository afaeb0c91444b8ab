using System;

namespace alleBexMechanical
{
    /// <summary>
    /// Kind of quantity that a contract setting measures.
    /// </summary>
    public enum enum_MeasureUnitType
    {
        Distance,
        Angle,
        Percentage,
    }

    /// <summary>
    /// Stored column name of a contract setting.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class DbNameAttribute : Attribute
    {
        public DbNameAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    /// <summary>
    /// Kind of quantity that a contract setting measures.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class MeasureUnitTypeAttribute : Attribute
    {
        public MeasureUnitTypeAttribute(enum_MeasureUnitType unitType)
        {
            UnitType = unitType;
        }

        public enum_MeasureUnitType UnitType { get; }
    }

    /// <summary>
    /// Marks a setting whose value is converted between the user's units and the stored units.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class UnitsConvertRequiredAttribute : Attribute
    {
        public UnitsConvertRequiredAttribute(bool required)
        {
            Required = required;
        }

        public bool Required { get; }
    }
}
