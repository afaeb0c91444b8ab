using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using alleBex.Core.Revit.User;

namespace alleBex.Core.Revit.SelectionFilter.Forms
{
    /// <summary>
    /// Edits the remembered selection filter settings: the network filter files ("|"-separated)
    /// and the hot key that resets the view. OK writes both back; Cancel keeps them.
    /// </summary>
    internal class SelectionFilterSettings : XtraForm
    {
        private readonly TextEdit NetworkStoragePathTextEdit = new TextEdit();
        private readonly TextEdit ResetViewHotKeyTextEdit = new TextEdit();

        public SelectionFilterSettings(GridColumn hotKeyColumn, string resetViewCaption)
        {
            // The closing handler writes back into this same instance, which is read once when the
            // form is built.
            SelectionFilterRememberedData rememberedData = UserSettings.Current.SelectionFilter;
            // With two columns, controls fill row by row, so the add order pairs each label with
            // its editor and puts OK and Cancel on the last row.
            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoSize = true };
            // The caption is derived from the property name, so renaming the property changes the
            // label.
            layout.Controls.Add(new LabelControl { Text = StringExtensions.SplitJoinWords(nameof(SelectionFilterRememberedData.NetworkStoragePath), " "), AutoSize = true });
            layout.Controls.Add(NetworkStoragePathTextEdit);
            layout.Controls.Add(new LabelControl { Text = string.Concat(resetViewCaption, " ", hotKeyColumn.Caption), AutoSize = true });
            layout.Controls.Add(ResetViewHotKeyTextEdit);
            var okButton = new SimpleButton { Text = DialogResult.OK.ToString(), DialogResult = DialogResult.OK };
            var cancelButton = new SimpleButton { Text = DialogResult.Cancel.ToString(), DialogResult = DialogResult.Cancel };
            layout.Controls.Add(okButton);
            layout.Controls.Add(cancelButton);
            NetworkStoragePathTextEdit.Dock = DockStyle.Fill;
            ResetViewHotKeyTextEdit.Dock = DockStyle.Fill;
            NetworkStoragePathTextEdit.EditValue = rememberedData.NetworkStoragePath;
            ResetViewHotKeyTextEdit.EditValue = rememberedData.ResetViewHotKey;
            Controls.Add(layout);
            // Enter triggers OK and Escape triggers Cancel.
            AcceptButton = okButton;
            CancelButton = cancelButton;
            // This runs on every close, but only OK writes back. Any other way of closing leaves
            // the remembered values unchanged.
            FormClosing += (sender, e) =>
            {
                if (DialogResult == DialogResult.OK)
                {
                    rememberedData.NetworkStoragePath = NetworkStoragePathTextEdit.Text;
                    rememberedData.ResetViewHotKey = ResetViewHotKeyTextEdit.Text;
                }
            };
        }
    }
}
