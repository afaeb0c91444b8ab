using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace alleBex.Core.Revit.LocationArea.Forms
{
    /// <summary>
    /// The set-up steps that the location configuration form runs on several of its editors.
    /// </summary>
    internal sealed class HandlerCache
    {
        internal static readonly HandlerCache Handlers = new HandlerCache();

        /// <summary>
        /// Offers the naming-conflict choices, the sheet counter among them.
        /// </summary>
        internal void InitializeDuplicateNameSchemeLookup(LookUpEdit lookUpEdit)
        {
            lookUpEdit.BindConflictOptions();
        }

        /// <summary>
        /// Draws the check edit as one of a group of exclusive choices.
        /// </summary>
        internal void RenderAsToggle(CheckEdit checkEdit)
        {
            checkEdit.Properties.CheckBoxOptions.Style = CheckBoxStyle.Radio;
        }
    }
}
