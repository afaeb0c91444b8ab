/*
 * Base for spool renaming strategies: each reports whether it is enabled and what its name is,
 * turns a SpoolRenameDataSource into rename items, and may post-process those items through the
 * rename manager.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.Spooling.Forms
{
    internal abstract class SpoolRenameAlgorithm
    {
        public Document Document { get; set; }

        protected SpoolRenameAlgorithm() { }

        public abstract bool IsEnabled { get; }

        public abstract IEnumerable<SpoolRenameData> GenerateRenames(SpoolRenameDataSource sourceData);

        public virtual void PostProcess(SpoolRenameManager renamer, SpoolRenameData[] renameData)
        {
        }

        public abstract string GetAlgorithmName();
    }
}
