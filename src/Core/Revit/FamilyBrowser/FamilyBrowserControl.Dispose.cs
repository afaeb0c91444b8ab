/*
 * Clears the category, subcategory and manufacturer filter boxes and sets each one's group toggle
 * from a stored integer setting; on disposal it releases the container's components.
 */
using System;


namespace alleBex.Core.Revit.FamilyBrowser
{
    internal partial class FamilyBrowserControl : RevitDockablePanelBase
    {
        private void ApplyFilterGroupState(object sender, EventArgs e)
        {
            CategoryCheckedComboBoxEdit.Text = "";
            // A nonzero stored value turns grouping on, and zero turns it off.
            CategoryGroupCheckButton.Checked = ConstantTable.GetIntegerValue(18000) != 0;

            SubCategoryCheckedComboBoxEdit.Text = "";
            SubCategoryGroupCheckButton.Checked = ConstantTable.GetIntegerValue(18004) != 0;

            ManufacturerCheckedComboBoxEdit.Text = "";
            ManufacturerGroupCheckButton.Checked = ConstantTable.GetIntegerValue(18008) != 0;
        }


        protected override void Dispose(bool disposing)
        {
            // Owned components are released only when disposing is true, not on the finalizer
            // path.
            if (disposing)
            {
                if ((components != null))
                {
                    components.Dispose();
                }
            }
            // This runs in both cases so the base control frees its own resources.
            base.Dispose(disposing);
        }
    }
}
