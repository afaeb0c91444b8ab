using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Drawing;

namespace alleBex
{
    /// <summary>
    /// The editor that AutoCompleteRepositoryItem registers under its DynamicNameEditName.
    /// </summary>
    internal class DynamicNameTextEditView : ButtonEdit
    {
        public new AutoCompleteRepositoryItem Properties => (AutoCompleteRepositoryItem)base.Properties;

        public override string EditorTypeName => AutoCompleteRepositoryItem.DynamicNameEditName;

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new AutoCompleteRepositoryItem();
        }
    }

    internal class DynamicNameTextEditViewInfo : ButtonEditViewInfo
    {
    }

    internal class DynamicNameTextEditPainter : ButtonEditPainter
    {
    }
}
