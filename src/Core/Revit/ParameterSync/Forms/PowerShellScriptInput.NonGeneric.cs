/*
 * Declares a non-generic form type that derives from ValidatedForm and has only an empty
 * parameterless constructor.
 */
using System.Windows;
using System.Windows.Controls;

namespace alleBex.Core.Revit.ParameterSync.Forms
{
    internal class PowerShellScriptInput : ValidatedForm
    {
        public PowerShellScriptInput()
        {
        }
    }
}
