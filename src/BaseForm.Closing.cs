#nullable enable

using System;
using System.Windows.Forms;

namespace alleBex
{
    internal partial class ValidatedForm
    {
        /// <summary>
        /// With AutoValidateOnFormClose on, a form closed with OK whose validation fails stays open;
        /// a form closed otherwise leaves its input unchecked. A form that closes records whether
        /// changes were made.
        /// </summary>
        private void OnFormClosing(object? sender, FormClosingEventArgs e)
        {
            if (AutoValidateOnFormClose && DialogResult == DialogResult.OK && !ValidateInput())
            {
                e.Cancel = true;
                return;
            }
            ChangesWereMade_LastDialog = ChangesWereMade;
        }

        /// <summary>
        /// Fills the controls from the configuration of the given command context; a form that
        /// shows configuration data overrides this.
        /// </summary>
        protected virtual void PopulateControlsWithConfigurationData(object? commandContext)
        {
        }

        /// <summary>
        /// No setup depends on the application mode for this form.
        /// </summary>
        private void InitFormBasedOnAppMode()
        {
        }
    }

    /// <summary>
    /// The wait cursor, shown while a scope is open.
    /// </summary>
    internal static class Wait
    {
        internal static IDisposable ForAll()
        {
            return new WaitScope();
        }

        private sealed class WaitScope : IDisposable
        {
            private readonly Cursor previous = Cursor.Current;

            public WaitScope()
            {
                Cursor.Current = Cursors.WaitCursor;
            }

            public void Dispose()
            {
                Cursor.Current = previous;
            }
        }
    }

    /// <summary>
    /// Data shared by the add-in's forms: the context of the command that runs.
    /// </summary>
    internal static class SharedData
    {
        internal static class Services
        {
            internal static object? CommandContext { get; set; }
        }
    }
}
