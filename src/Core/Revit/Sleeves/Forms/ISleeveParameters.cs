/*
 * Contract for a form that hands back ManualSleeveParameters through GetSleeveParameters.
 */
namespace alleBex.Core.Revit.Sleeves.Forms
{
    internal interface ISleeveParameters
    {
        ManualSleeveParameters GetSleeveParameters();
    }
}
