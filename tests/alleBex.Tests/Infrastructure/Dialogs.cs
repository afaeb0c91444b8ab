using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace alleBex.Tests
{
    /// <summary>
    /// Answers the modal dialogs that a job opens, as a user would: a WinForms timer on the test's
    /// thread (the dialog's message loop runs it) finds each expected form among the open forms
    /// and runs its answer, in order. A dialog left unanswered for ten seconds is cancelled, so
    /// a test fails instead of hanging.
    /// </summary>
    internal sealed class Dialogs : IDisposable
    {
        private readonly Queue<Tuple<Type, Action<Form>>> answers = new Queue<Tuple<Type, Action<Form>>>();
        private readonly Timer timer = new Timer { Interval = 50 };
        private readonly HashSet<Form> seen = new HashSet<Form>();
        private DateTime deadline = DateTime.Now.AddSeconds(10);

        public Dialogs()
        {
            timer.Tick += Tick;
            timer.Start();
        }

        /// <summary>The forms answered so far, in order.</summary>
        public List<Form> Answered { get; } = new List<Form>();

        /// <summary>The unexpected forms (messages) closed so far, in order.</summary>
        public List<Form> Closed { get; } = new List<Form>();

        /// <summary>Closes at once, rather than after ten seconds, a form that no answer expects (a message the job shows).</summary>
        public bool CloseUnexpected { get; set; }

        public static Dialogs Answer<T>(Action<T> answer)
            where T : Form => new Dialogs().Then(answer);

        public Dialogs Then<T>(Action<T> answer)
            where T : Form
        {
            answers.Enqueue(Tuple.Create(typeof(T), (Action<Form>)(form => answer((T)form))));
            return this;
        }

        /// <summary>Picks a folder in a FolderBrowserDialog, which Mono shows as a form that keeps its dialog in "owner".</summary>
        public Dialogs ThenFolder(string path) => Then<Form>(form =>
        {
            var owner = (FolderBrowserDialog)form.GetType().GetField("owner", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(form);
            owner.SelectedPath = path;
            form.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
        });

        private void Tick(object sender, EventArgs e)
        {
            Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && !seen.Contains(f));
            if (form == null)
                return;
            if (answers.Count > 0 && answers.Peek().Item1.IsInstanceOfType(form))
            {
                seen.Add(form);
                Answered.Add(form);
                deadline = DateTime.Now.AddSeconds(10);
                answers.Dequeue().Item2(form);
            }
            else if (CloseUnexpected || DateTime.Now > deadline)
            {
                seen.Add(form);
                Closed.Add(form);
                form.DialogResult = DialogResult.Cancel;
                form.Close();
            }
        }

        /// <summary>The control of the given name anywhere under <paramref name="root"/>.</summary>
        public static T Find<T>(Control root, string name)
            where T : Control =>
            root.Controls.Find(name, true).OfType<T>().FirstOrDefault() ?? throw new InvalidOperationException(root.GetType().Name + " has no " + typeof(T).Name + " " + name);

        /// <summary>Presses the button of the given name (a WinForms or DevExpress button).</summary>
        public static void Click(Control root, string name)
        {
            Control button = root.Controls.Find(name, true).FirstOrDefault(c => c is IButtonControl) ?? throw new InvalidOperationException(root.GetType().Name + " has no button " + name);
            ((IButtonControl)button).PerformClick();
        }

        /// <summary>Whether a click at the control's centre reaches it: inside each parent's client area, the child found there, walking down from its shown form, is the control or inside it.</summary>
        public static bool Reachable(Control control)
        {
            Form form = control.FindForm();
            Point centre = control.PointToScreen(new Point(control.Width / 2, control.Height / 2));
            Control at = form;
            for (Control child = form; child != null; child = at.GetChildAtPoint(at.PointToClient(centre), GetChildAtPointSkip.Invisible))
            {
                at = child;
                if (!at.ClientRectangle.Contains(at.PointToClient(centre)))
                    return false;
            }
            return at == control || control.Contains(at);
        }

        /// <summary>Opens the editor of a cell as a click on it does: the view's editor for its focused cell; null where none opens.</summary>
        public static DevExpress.XtraEditors.BaseEdit ShowEditor(DevExpress.XtraGrid.Views.Base.ColumnView view, int row, string column)
        {
            view.FocusedRowHandle = row;
            view.FocusedColumn = view.Columns[column];
            typeof(DevExpress.XtraGrid.Views.Base.ColumnView).GetMethod("ShowEditor", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, Type.EmptyTypes, null).Invoke(view, null);
            return view.ActiveEditor;
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }
}
