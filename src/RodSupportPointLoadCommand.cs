using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// Point loads of rod supports: a family hanger carries one point load per rod.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class RodSupportPointLoadCommand : PointLoadCommandBase
    {
        public override string HelpTopic => "";

        protected override bool TryGetPointLoad(FamilyInstance pointLoadInstance, out int pointLoad)
        {
            pointLoad = new HangerRodPlacement(pointLoadInstance, 0).GetRodCount();
            return pointLoad > 0;
        }
    }
}
