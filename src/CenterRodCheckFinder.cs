using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;

namespace alleBex
{
    /// <summary>
    /// Walks control trees, checks where forms are on screen, and runs work for a control with a
    /// wait cursor or with its errors shown.
    /// </summary>
    internal static partial class CenterRodCheckFinder
    {
        /// <summary>
        /// The child controls, and with recursive their children in turn.
        /// </summary>
        public static IEnumerable<Control> GetControls(Control parent, bool recursive)
        {
            foreach (Control control in parent.Controls)
            {
                yield return control;
                if (recursive)
                {
                    foreach (Control child in GetControls(control, true))
                    {
                        yield return child;
                    }
                }
            }
        }

        public static IEnumerable<Control> GetControlsRecursive(Control parent, bool recursive) => GetControls(parent, recursive);

        /// <summary>
        /// The control and its parents, the top-level control last.
        /// </summary>
        public static IEnumerable<Control> GetParentControls(Control control)
        {
            for (Control current = control; current != null; current = current.Parent)
            {
                yield return current;
            }
        }

        /// <summary>
        /// True when the form lies on a screen: entirely on one screen, or else on any part of one.
        /// </summary>
        public static bool IsOnScreen(Form form, bool entirely)
        {
            return Screen.AllScreens.Any(screen => entirely
                ? screen.WorkingArea.Contains(form.Bounds)
                : screen.WorkingArea.IntersectsWith(form.Bounds));
        }

        /// <summary>
        /// Runs the work; an error is shown to the user and gives false.
        /// </summary>
        public static bool TryRevitContextWork(Control owner, Action work)
        {
            try
            {
                work();
                return true;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(owner, ex.Message, owner.FindForm()?.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Runs the work with the wait cursor shown.
        /// </summary>
        public static void RunWithProgress(Control owner, Action work)
        {
            Cursor cursor = owner.Cursor;
            owner.Cursor = Cursors.WaitCursor;
            try
            {
                work();
            }
            finally
            {
                owner.Cursor = cursor;
            }
        }
    }
}
