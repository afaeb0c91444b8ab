/*
 * Contract exposing one read-only string, Name2, to the renamer forms.
 */
namespace alleBex.Core.Revit.Spooling.Forms
{
    internal interface IRenamerNameProvider
    {
        string Name2 { get; }
    }
}
