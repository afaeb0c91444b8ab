using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace alleBex.Core.Revit.Reporting.Forms
{
    /// <summary>
    /// Asks for the name and data type of a new table column.
    /// </summary>
    internal class TableDataAddColumnDialog : XtraForm
    {
        private readonly TextEdit NameTextEdit = new TextEdit { Dock = DockStyle.Top };
        private readonly ComboBoxEdit TypeComboBoxEdit = new ComboBoxEdit { Dock = DockStyle.Top };
        private readonly SimpleButton OkSimpleButton = new SimpleButton { Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
        private readonly SimpleButton CancelSimpleButton = new SimpleButton { Dock = DockStyle.Bottom, DialogResult = DialogResult.Cancel };

        private TableDataAddColumnDialog()
        {
            // The types offered are those of TableDataDialog's lookup, shown by their names.
            TypeComboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            TypeComboBoxEdit.Properties.Items.AddRange(TableDataDialog.TypeNamesLookup.Values.ToArray());
            Controls.Add(TypeComboBoxEdit);
            Controls.Add(NameTextEdit);
            Controls.Add(CancelSimpleButton);
            Controls.Add(OkSimpleButton);
            AcceptButton = OkSimpleButton;
            CancelButton = CancelSimpleButton;
        }

        /// <summary>
        /// True when the user confirms with a name; name and type then hold the choice.
        /// </summary>
        internal static bool TryAddColumn(IWin32Window owner, string title, string defaultName, Type defaultType, out string name, out Type type)
        {
            using (var dialog = new TableDataAddColumnDialog())
            {
                dialog.Text = title;
                dialog.NameTextEdit.Text = defaultName;
                dialog.TypeComboBoxEdit.EditValue = TableDataDialog.TypeNamesLookup[defaultType];

                bool confirmed = dialog.ShowDialog(owner) == DialogResult.OK && !StringExtensions.IsNullOrEmpty(dialog.NameTextEdit.Text);
                name = dialog.NameTextEdit.Text;
                type = TableDataDialog.TypeNamesLookup.FirstOrDefault(pair => pair.Value == dialog.TypeComboBoxEdit.Text).Key ?? defaultType;
                return confirmed;
            }
        }
    }
}
