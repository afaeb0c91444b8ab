using DevExpress.XtraEditors;

namespace alleBex
{
    /// <summary>
    /// The panel that shows the product logo on forms and panes.
    /// </summary>
    internal class PicturePanelControl : PanelControl
    {
    }
}
