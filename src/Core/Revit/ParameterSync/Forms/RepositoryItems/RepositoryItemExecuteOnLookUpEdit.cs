using System;

using DevExpress.XtraEditors.Repository;

using alleBex.Core.Revit.SelectionFilter;

namespace alleBex.Core.Revit.ParameterSync.Forms.RepositoryItems
{
    /// <summary>
    /// A look-up editor whose list is the ExecuteOn values.
    /// </summary>
    internal class RepositoryItemExecuteOnLookUpEdit : RepositoryItemLookUpEdit
    {
        public RepositoryItemExecuteOnLookUpEdit()
        {
            DataSource = Enum.GetValues(typeof(ExecuteOn));
        }
    }
}
