using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;

namespace alleBex
{
    /// <summary>
    /// The editor of an AutoCompleteRepositoryItem, registered under its editor name.
    /// </summary>
    internal sealed class DynamicNameTextEdit : ButtonEdit
    {
        static DynamicNameTextEdit()
        {
            AutoCompleteRepositoryItem.RegisterEditorType();
        }

        public override string EditorTypeName => AutoCompleteRepositoryItem.DynamicNameEditName;

        public new AutoCompleteRepositoryItem Properties => (AutoCompleteRepositoryItem)base.Properties;
    }

    internal sealed class DynamicNameTextEditViewInfo : ButtonEditViewInfo
    {
    }

    internal sealed class DynamicNameTextEditPainter : ButtonEditPainter
    {
    }
}
