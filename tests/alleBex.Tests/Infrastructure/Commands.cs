using System.Reflection;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex.Tests
{
    /// <summary>
    /// Runs a command behind the licence check: its protected ExecuteCommand, reached by reflection.
    /// </summary>
    internal static class Commands
    {
        public static Result Run(object command, TestModel model) => Run(command, model, out _);

        public static Result Run(object command, TestModel model, out string message)
        {
            MethodInfo method = command.GetType().GetMethod("ExecuteCommand", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            // The arguments array is kept so the ref message can be read back after Invoke. A null
            // model passes null command data.
            object[] arguments = { model?.CommandData, string.Empty, new ElementSet() };
            try
            {
                return (Result)method.Invoke(command, arguments);
            }
            catch (TargetInvocationException e)
            {
                // Rethrows the command's own exception with its stack, so tests such as
                // Assert.Throws see its type rather than TargetInvocationException.
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
            finally
            {
                message = (string)arguments[1];
            }
        }
    }
}
