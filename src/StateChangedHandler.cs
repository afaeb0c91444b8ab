/*
 * Defines a callback type that receives a sender and DocumentChangeArgs.
 */
namespace alleBex
{
    /// <summary>
    /// Follows the usual .NET event shape: the raising object first, then its arguments.
    /// </summary>
    internal delegate void StateChangedHandler(object sender, DocumentChangeArgs e);
}
