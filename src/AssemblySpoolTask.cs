/*
 * Carries the inputs of a document task for spooling: the target assembly instance plus two
 * element id arrays, one to add and one to remove, both starting empty rather than null.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    class AssemblySpoolTask : DocumentTaskBase
    {
        AssemblyInstance spool;
        ElementId[] ids;
        /// <summary>
        /// Backs RemoveIds, as ids backs AddIds.
        /// </summary>
        ElementId[] failids;
        public AssemblySpoolTask()
        {
            AddIds = new ElementId[] { };
            RemoveIds = new ElementId[] { };
        }
        public override string TaskName => Localizer.GetString(TaskNameKeys.AssemblySpool());
        public AssemblyInstance Spool { get => spool; set => spool = value; }
        public ElementId[] AddIds { get => ids; set => ids = value; }
        public ElementId[] RemoveIds { get => failids; set => failids = value; }
    }
}
