/*
 * Implements a report expression function that converts a single measurement between a number and
 * its display text, using the unit settings of ResourceSource.ActiveDocument. Subclasses supply
 * the unit, the measurement name and the direction through three abstract properties, and the
 * name, description, result type, operand checks and evaluation all derive from them. Exactly four
 * operands are accepted, though evaluation reads only the first.
 */
using System;
using alleBex.Core.Revit.Localization;
using alleBex.Core.Revit.Localization.Properties;
using DevExpress.XtraReports.Expressions;

namespace alleBex.Core.Revit.Reporting
{
    public abstract class ReportMeasurementFunctionBase : ReportCustomFunctionOperatorBase
    {
        protected abstract bool ConvertToDisplay { get; }
        protected abstract UnitSettings Unit { get; }
        protected abstract string MeasurementName { get; }

        public override string FunctionCategory
        {
            get { return ParameterIds.GetString(117195); }
        }

        /// <summary>
        /// Keeps the declared type in step with Evaluate: string when formatting, double when
        /// parsing.
        /// </summary>
        public override Type ResultType(params Type[] operands)
        {
            if (ConvertToDisplay)
                return typeof(string);
            else
                return typeof(double);
        }

        public override bool IsValidOperandCount(int count)
        {
            return count == 4;
        }

        /// <summary>
        /// When formatting, the first operand may be any listed numeric type or a string; when
        /// parsing, it must be a string. Every later operand must be a string.
        /// </summary>
        public override bool IsValidOperandType(int operandIndex, int operandCount, Type type)
        {
            switch (operandIndex)
            {
                case 0:
                    return ConvertToDisplay
                        ? CollectionHelper.IsAnyOf(type, new[]
                        {
                            typeof(string),
                            typeof(double),
                            typeof(int),
                            typeof(float),
                            typeof(decimal)
                        })
                        : type == typeof(string);
                default:
                    return type == typeof(string);
            }
        }

        public override int MaxOperandCount => 4;

        public override int MinOperandCount => 4;

        /// <summary>
        /// The name joins a fixed prefix, the measurement name and a suffix chosen by direction.
        /// </summary>
        public override string Name
        {
            get
            {
                var toDisplay = ParameterIds.GetString(119141);
                var measurement = MeasurementName;
                var type = ConvertToDisplay
                    ? ParameterIds.GetString(119146)
                    : ParameterIds.GetString(5568);
                return $"{toDisplay}{measurement}{type}";
            }
        }

        public override string Description => string.Format(ConvertToDisplay ? Resources.DisplayFunctionDescription : Resources.ValueFunctionDescription, MeasurementName);

        public override object Evaluate(params object[] operands)
        {
            return ConvertToDisplay ?
                (object)RevitExtensions.FormatValue(Convert.ToDouble(operands[0]), ResourceSource.ActiveDocument, Unit, true) :
                RevitExtensions.ParseDisplayValue(Convert.ToString(operands[0]), ResourceSource.ActiveDocument, Unit);
        }
    }
}
