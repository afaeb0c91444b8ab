using System;
using System.Windows.Forms;

namespace alleBex.Core.Revit.Spooling.Forms
{
    /// <summary>
    /// Spool management form; validation behaviour comes from ValidatedForm.
    /// </summary>
    internal class SpoolManager : ValidatedForm
    {
        public SpoolManager()
        {
        }

        /// <summary>
        /// The form for a kind of spool data overrides these; the plain form has no data, so it
        /// holds no changes and does nothing.
        /// </summary>
        public virtual bool HasUnsavedChanges => false;

        public virtual DialogResult RunDialog()
        {
            return ShowDialog();
        }

        public virtual void LoadConfiguration()
        {
        }

        protected virtual void ProcessSpoolsAsync()
        {
        }

        protected virtual void TransferPacks(SheetRecord[] selectedPackages, Func<SheetRecord, string> getTitleBlock, Func<SheetRecord, string> getTitleBlockType)
        {
        }

        protected virtual void DeletePackages(SheetRecord[] packagesToDelete)
        {
        }

        protected virtual bool UpdateSpool(Guid spoolId, string packageName)
        {
            return false;
        }

        protected virtual void RenameSpool(SpoolRenameManager renamer)
        {
        }
    }    
}
