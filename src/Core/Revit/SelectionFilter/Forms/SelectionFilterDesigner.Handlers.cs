/*
 * Event handlers and disposal for the selection filter designer form. They rebuild the rule tree
 * from the current operation, check or uncheck every category, and export, import or copy filters
 * into the form through LoadFilter. They also confirm before PowerShell rules are turned on and
 * edit the PowerShell test rule. ApplyOperations works through SelectionFilterViewModel and
 * replaces its operations.
 */
#region Namespaces

using System.Linq;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Columns;

using alleBex.Core.Revit.ParameterSync.Forms;
using alleBex.Core.Revit.Utilities;

#endregion

namespace alleBex.Core.Revit.SelectionFilter.Forms
{
    #region Classes

    partial class SelectionFilterDesigner
    {
        #region Methods

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, not when called from a
            // finalizer.
            if (disposing && components != null) components.Dispose();

            base.Dispose(disposing);
        }

        #endregion

        #region Event Handlers

        private void ApplyOperations(object sender, System.EventArgs e)
        {
            var designer = new ApplyContext();
            designer.designer = this;
            var operation = SelectionFilterViewModel.CurrentOperation;
            // An And operation leaves the view model untouched.
            if (operation.OperationType == SelectionFilterOperationType.And) return;
            // The clone is kept so the current operation can be restored after ResetOperations at
            // the end.
            var previous = operation.CloneTree();

            // The flattened operations are cloned and the clone of the current operation goes
            // last, so later edits do not touch the live tree.
            var previousOperations = GetFlattenedOperations(operation, false)
                .Select(c => c.CloneTree())
                .Concat(previous.ToEnumerable())
                .ToArray();

            designer.id = SelectionFilterViewModel.DesignID;

            // Each row pairs an item (Item1) with a number (Item2) that becomes both its Id and
            // the key other rows use as ParentId.
            var availableCategories = previousOperations.Select(designer.CreateRuleRow).ToArray();

            // This pass finishes before parent matching begins, so any row a match inspects
            // already has its Id set.
            for (var i = 0; i < availableCategories.Length; i++)
            {
                var row = availableCategories[i];
                row.Item1.Id = row.Item2;
            }

            var x = 0;
            while (x < availableCategories.Length)
            {
                var item = new ItemHolder();
                item.item = availableCategories[x];
                // Only the first matching row becomes the parent; a row with no match keeps its
                // ParentId unchanged.
                var available = availableCategories.FirstOrDefault(item.MatchesRuleItem);

                if (available != null) item.item.Item1.ParentId = available.Item2;

                x++;
            }

            // Items are handed to AssignFormDesignID in ascending Item2 order, and the finally
            // block disposes the enumerator even if a call throws.
            var y = availableCategories.OrderBy(c => c.Item2).GetEnumerator();
            try
            {
                while (y.MoveNext())
                {
                    var id = y.Current;
                    SelectionFilterViewModel.AssignFormDesignID(id.Item1);
                }
            }
            finally
            {
                if (y != null) y.Dispose();
            }

            // RefreshRulesTreeList is passed as the callback, and the saved clone becomes the
            // current operation afterwards.
            SelectionFilterViewModel.ResetOperations(designer.RefreshRulesTreeList);
            SelectionFilterViewModel.CurrentOperation = previous;
        }

        private void CheckAllCategories(object sender, System.EventArgs e)
        {
            var handler = new CheckAllState();
            // True only for the check-all button, so any other sender unchecks every node.
            handler.check = Equals(sender, CheckAllCategoriesButton);

            CategoryTreeList.GetNodeList().Each(handler.SetNodeChecked);
        }

        private void ExportFilter(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Nothing is exported unless closure.IsValid() holds; the file title is built from the
            // button caption and the filter name.
            if (closure.IsValid())
                SelectionFilterTransfer.Export(CurrentFilter.ToEnumerable(),
                    string.Format(ResourceStrings.GetString(49479), ExportButtonItem.Caption, NameTextEdit.Text));
        }

        private void ImportFilter(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var filters = SelectionFilterTransfer.Import(
                string.Format(ResourceStrings.GetString(49494), ImportButtonItem.Caption));
            if (filters.IsEmpty()) return;

            var filter = filters.First();
            // With several filters the user picks from entries shown as "Group > Name", sorted by
            // name, with the first imported filter preselected; cancelling returns null and
            // nothing loads.
            if (filters.Count() > 1)
            {
                filter = filters
                    .SortBy(f => f.Name)
                    .ToDictionary(f => f, f => string.Format("{0} > {1}", f.Group, f.Name))
                    .ShowChoiceByKey(this, null, null, ProductKeys.CitpServer, Clipboards.ImportChoicePrompt(), filter, null);

                if (filter == null) return;
            }

            LoadFilter(filter);
        }

        private void CopyFilter(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The confirmation is shown only when CanCopyFilter is true, and declining it stops
            // the copy before a filter is chosen.
            if (CanCopyFilter &&
                !Logger.Confirm(string.Format(Clipboards.CategoryCopyHeavy(), CopyButtonItem.Caption), StringHolder.Text))
                return;

            var filter = SelectSelectionFilter.From(this);
            if (filter == null) return;

            LoadFilter(filter);
            // The name gets a suffix only in the CanCopyFilter case, after LoadFilter has set it
            // from the chosen filter.
            if (CanCopyFilter)
                NameTextEdit.Text = NameTextEdit.Text + ResourceStrings.GetString(4653) + Clipboards.CopySuffix();
        }

        private void SyncPowerShellCheckState(object sender, System.EventArgs e)
        {
            // Only checking the box prompts, so unchecking it, including the revert below, never
            // asks.
            if (EnablePowerShellCheckEdit.Checked)
            {
                if (!Logger.Confirm(Clipboards.PowerShell(), EnablePowerShellCheckEdit.Text))
                    EnablePowerShellCheckEdit.Checked = false;
            }
        }

        private void ShowPowerShellScriptEditor(object sender, System.EventArgs e)
        {
            var testRule = PowerShellFields;
            // The rule is edited through a copy, and PowerShellFields changes only when EditRule
            // returns true.
            if (PowerShellScriptInput<PowerShellTestRule>.EditRule(this, ref testRule, new SelectionFilterCommand2(),
                    null, null, null, Clipboards.PowerShellScriptTemplate()))
            {
                PowerShellFields = testRule;
                // The script button is highlighted only while the saved script is not null or
                // empty.
                EditPowerShellScript.SetHighlight(!StringExtensions.IsNullOrEmpty(PowerShellFields.PowerShellScript));
            }
        }

        #endregion
    }

    #endregion
}
