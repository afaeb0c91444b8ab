/*
 * Wires a tile's check button so that both checking and clicking it rerun UpdateGroupButtons, and
 * turns a checked combo box's display text into its separate selected values.
 */
using System;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;

namespace alleBex.Core.Revit.FamilyBrowser
{
    internal partial class FamilyBrowserControl : RevitDockablePanelBase
    {
        private void AttachTileCheckedChanged((CheckButton checkButton, TileViewColumn tileViewColumn) c)
        {
            c.checkButton.CheckedChanged += UpdateGroupButtons;
        }

        private void AttachTileClicked((CheckButton checkButton, TileViewColumn tileViewColumn) c)
        {
            c.checkButton.Click += UpdateGroupButtons;
        }


        internal static string[] GetCheckedValues(CheckedComboBoxEdit c)
        {
            string input = c.Text;
            char[] separator = { c.Properties.SeparatorChar };

            // Each piece is trimmed after splitting on the editor's separator, so "A, B" with ','
            // gives "A" and "B"; empty text gives one empty string, not an empty array.
            return input.Split(separator).Select(select => select.Trim()).ToArray();
        }
    }
}
