/*
 * Base for run-alignment configuration data: it fixes the Revit field name and has subclasses
 * compute the spacing for two trade sizes.
 */
using alleBex.Core.Revit.Framework;

#nullable disable
namespace alleBex.Core.Revit.RunAlignment;

public abstract class RunAlignmentConfigurationDataBase : ConfigurationDataBase
{
    internal override string RevitFieldName => "Run Alignment";

    protected internal abstract double GetTradeSizeSpacing(double size1, double size2);
}
