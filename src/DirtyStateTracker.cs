/*
 * Tracks whether a WinForms form holds unsaved edits. The constructor walks the form's control
 * tree and subscribes to the change events of each editing control. The first change from a
 * control adds it to a list and raises Dirtied. IsDirty combines that list with a forced flag and
 * caller-supplied predicates. ConfirmDiscardChanges uses IsDirty to decide whether to ask the user
 * before closing, and RaiseCleaned empties the list and raises Cleaned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace alleBex
{
    internal class DirtyStateTracker
    {
        /// <summary>
        /// Raised once per control, when that control first changes after the last clean; the
        /// sender is the changed control.
        /// </summary>
        public event DirtyStateTracker.DirtyHandler Dirtied;

        public event DirtyStateTracker.DirtyHandler Cleaned;

        public DirtyStateTracker(Form form)
        {
            this.form = form;
            // The field must be set before this call, because the Form property reads it.
            // TrackControl clears the list first, so a new tracker starts clean.
            this.TrackControl(this.Form);
        }

        public Form Form
        {
            get
            {
                return this.form;
            }
        }

        private List<Control> DirtyControls
        {
            get
            {
                return this.dirtyControls;
            }
        }

        /// <summary>
        /// Despite the name, this returns only the controls that have changed, not every control
        /// that was hooked.
        /// </summary>
        public IEnumerable<Control> GetTrackedControls()
        {
            return this.DirtyControls.AsEnumerable<Control>();
        }

        /// <summary>
        /// Marks the form dirty without any control change; RaiseCleaned sets it back to false.
        /// </summary>
        public bool ForceDirtyFlag
        {
            get
            {
                return this.forceDirtyFlag;
            }
            set
            {
                this.forceDirtyFlag = value;
            }
        }

        /// <summary>
        /// Each predicate runs on every read of IsDirty, so callers can report state that no hooked
        /// event covers.
        /// </summary>
        public List<Func<bool>> CustomEvaluations
        {
            get
            {
                return this.customEvaluations;
            }
        }

        public bool IsDirty
        {
            get
            {
                // Short-circuits: the predicates run only when the flag is false and no control
                // has changed, and Any stops at the first one that returns true.
                return this.ForceDirtyFlag || this.GetTrackedControls().Any<Control>() || this.CustomEvaluations.Any(evaluation => evaluation());
            }
        }

        public void HandleControlChanged(object sender, EventArgs e)
        {
            Control control = (Control)sender;
            // Because of this check, repeated changes to one control raise Dirtied only once until
            // RaiseCleaned clears the list.
            if (!this.DirtyControls.Contains(control))
            {
                this.DirtyControls.Add(control);
                // The handler is copied to a local so that an unsubscribe between the null check
                // and the call cannot leave a null delegate to invoke.
                DirtyStateTracker.DirtyHandler handler = this.Dirtied;
                if (handler != null)
                {
                    handler(sender, e);
                }
            }
        }

        /// <summary>
        /// Used for CheckBox and CheckedListBox hooks. ItemCheck fires before the new check state
        /// is applied, so a click on an item is enough to list the box.
        /// </summary>
        public void HandleValueChanged(object sender, EventArgs e)
        {
            this.HandleControlChanged(sender, e);
        }

        /// <summary>
        /// Forgets all recorded changes, then hooks every editing control under root.
        /// </summary>
        public void TrackControl(Control root)
        {
            this.DirtyControls.Clear();
            this.SetHandlers(root, true);
        }

        /// <summary>
        /// For controls added after construction; UnhookControl removes the same subscriptions,
        /// since delegates to the same method on the same target compare equal.
        /// </summary>
        public void HookControl(Control control)
        {
            this.SetHandlers(control, true);
        }

        public void UnhookControl(Control control)
        {
            this.SetHandlers(control, false);
        }

        /// <summary>
        /// Returns true when closing may go ahead: either the form's result is OK, which skips the
        /// prompt, or nothing is dirty. Otherwise it returns the user's answer from Logger.Confirm.
        /// </summary>
        public bool ConfirmDiscardChanges()
        {
            if (this.Form.DialogResult != DialogResult.OK)
            {
                if (this.IsDirty)
                {
                    return Logger.Confirm(null, StringHolder.Text);
                }
            }
            return true;
        }

        /// <summary>
        /// Custom evaluations are not reset here, so IsDirty can still be true afterwards.
        /// </summary>
        public void RaiseCleaned()
        {
            this.ForceDirtyFlag = false;
            this.DirtyControls.Clear();
            DirtyStateTracker.DirtyHandler handler = this.Cleaned;
            if (handler != null)
            {
                handler(this.Form, EventArgs.Empty);
            }
        }

        /// <summary>
        /// A null argument means the whole form. Marks controls that already hold a value, without
        /// waiting for an event. For example, a form with an unchecked CheckBox and a TextBox
        /// holding "abc" gets only the TextBox listed.
        /// </summary>
        public void NotifyControlDirty(Control control = null)
        {
            if (control == null)
            {
                control = this.Form;
            }
            CheckBox checkBox = control as CheckBox;
            if (checkBox != null)
            {
                if (checkBox.Checked)
                {
                    this.HandleValueChanged(checkBox, EventArgs.Empty);
                    return;
                }
            }
            else
            {
                CheckedListBox checkedListBox = control as CheckedListBox;
                if (checkedListBox != null)
                {
                    if (checkedListBox.CheckedItems.Count > 0)
                    {
                        this.HandleValueChanged(checkedListBox, EventArgs.Empty);
                        return;
                    }
                }
                else
                {
                    // Any other type, including containers, is never listed itself; instead its
                    // children are visited.
                    if (control is TextBox || control is ComboBox || control is DateTimePicker)
                    {
                        if (!string.IsNullOrEmpty(control.Text))
                        {
                            this.HandleControlChanged(control, EventArgs.Empty);
                            return;
                        }
                    }
                    else
                    {
                        foreach (Control child in control.Controls)
                        {
                            this.NotifyControlDirty(child);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// DataGridView, CheckBox, CheckedListBox and NumericUpDown are tested first, so each gets
        /// its own events and is not treated as a container, even though a NumericUpDown has child
        /// controls. Any other control with no children gets TextChanged, and containers recurse
        /// into their children.
        /// </summary>
        private void SetHandlers(Control control, bool attach)
        {
            if (control == null)
            {
                return;
            }
            DataGridView dataGridView = control as DataGridView;
            if (dataGridView != null)
            {
                if (attach)
                {
                    // Row additions and removals count as edits too. HandleControlChanged fits
                    // these typed delegates because its EventArgs parameter accepts the derived
                    // argument types.
                    dataGridView.CellValueChanged += new DataGridViewCellEventHandler(this.HandleControlChanged);
                    dataGridView.RowsAdded += new DataGridViewRowsAddedEventHandler(this.HandleControlChanged);
                    dataGridView.RowsRemoved += new DataGridViewRowsRemovedEventHandler(this.HandleControlChanged);
                    return;
                }
                dataGridView.CellValueChanged -= new DataGridViewCellEventHandler(this.HandleControlChanged);
                dataGridView.RowsAdded -= new DataGridViewRowsAddedEventHandler(this.HandleControlChanged);
                dataGridView.RowsRemoved -= new DataGridViewRowsRemovedEventHandler(this.HandleControlChanged);
                return;
            }
            else
            {
                CheckBox checkBox = control as CheckBox;
                if (checkBox != null)
                {
                    if (attach)
                    {
                        checkBox.CheckedChanged += new EventHandler(this.HandleValueChanged);
                        return;
                    }
                    checkBox.CheckedChanged -= new EventHandler(this.HandleValueChanged);
                    return;
                }
                else
                {
                    CheckedListBox checkedListBox = control as CheckedListBox;
                    if (checkedListBox != null)
                    {
                        if (attach)
                        {
                            checkedListBox.ItemCheck += new ItemCheckEventHandler(this.HandleValueChanged);
                            return;
                        }
                        checkedListBox.ItemCheck -= new ItemCheckEventHandler(this.HandleValueChanged);
                        return;
                    }
                    else
                    {
                        NumericUpDown numericUpDown = control as NumericUpDown;
                        if (numericUpDown != null)
                        {
                            if (attach)
                            {
                                numericUpDown.ValueChanged += new EventHandler(this.HandleControlChanged);
                                return;
                            }
                            numericUpDown.ValueChanged -= new EventHandler(this.HandleControlChanged);
                            return;
                        }
                        else if (control.Controls.Count == 0)
                        {
                            if (attach)
                            {
                                control.TextChanged += new EventHandler(this.HandleControlChanged);
                                return;
                            }
                            control.TextChanged -= new EventHandler(this.HandleControlChanged);
                            return;
                        }
                        else
                        {
                            foreach (Control child in control.Controls)
                            {
                                this.SetHandlers(child, attach);
                            }
                            return;
                        }
                    }
                }
            }
        }

        private readonly Form form;

        private bool forceDirtyFlag;

        /// <summary>
        /// Controls that have changed since the last clean, each listed once, in the order they
        /// first changed.
        /// </summary>
        private readonly List<Control> dirtyControls = new List<Control>();

        private readonly List<Func<bool>> customEvaluations = new List<Func<bool>>();

        public delegate void DirtyHandler(object sender, EventArgs e);
    }
}
