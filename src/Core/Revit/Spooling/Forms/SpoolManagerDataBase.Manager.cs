using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.Spooling.Forms
{
    internal abstract partial class SpoolManagerDataBase
    {
        /// <summary>
        /// A spool in a package is locked: the package holds it.
        /// </summary>
        public bool IsLocked => !StringExtensions.IsNullOrEmpty(PreFabPackageName);

        /// <summary>
        /// Writes the status into the spool's status parameter.
        /// </summary>
        internal void SetCustomStatus(AssemblyInstance spool, string status)
        {
            RevitExtensions.RunInTransaction(spool.Document, StatusParameterName, () => RevitExtensions.SetParameterValue(spool, StatusParameterName, status));
        }
    }
}
