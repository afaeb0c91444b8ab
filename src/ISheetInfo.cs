/*
 * Pairs a Revit ViewSheet with the names of its title block and its title block type.
 */
using Autodesk.Revit.DB;
namespace alleBex
{
    internal interface ISheetInfo
    {
        string TitleBlock { get; set; }
        string TitleBlockType { get; set; }
        ViewSheet ViewSheet { get; set; }
    }
}
