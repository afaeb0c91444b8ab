using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;

namespace alleBex
{
    internal partial class ValidatedForm
    {
        /// <summary>
        ///     Fills the controls from the configuration data of the command context. The default
        ///     has no controls to fill; forms that show configuration data override this.
        /// </summary>
        public virtual void PopulateControlsWithConfigurationData(object commandContext)
        {
        }

        /// <summary>
        ///     With AutoValidateOnFormClose on, an OK end-action is validated first: the errors are
        ///     shown and the form stays open; without errors OnValidationComplete runs.
        /// </summary>
        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            ChangesWereMade_LastDialog = ChangesWereMade;
            if (!AutoValidateOnFormClose || DialogResult != GetDialogResult())
            {
                return;
            }
            string message = Validation.BuildErrorMessage(GetValidationMessage(), ReadLines());
            if (message != null)
            {
                XtraMessageBox.Show(this, message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
                return;
            }
            OnValidationComplete();
        }

        /// <summary>
        ///     The application modes are not part of these files; the form keeps its designer settings.
        /// </summary>
        private void InitFormBasedOnAppMode()
        {
        }
    }

    /// <summary>
    ///     Shows the wait cursor until the scope is disposed.
    /// </summary>
    internal static class Wait
    {
        public static IDisposable ForAll()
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
    ///     Values shared by the commands and their forms.
    /// </summary>
    internal static class SharedData
    {
        internal static class Services
        {
            /// <summary>
            ///     The context of the running command that forms fill their controls from.
            /// </summary>
            public static object CommandContext { get; set; }
        }
    }

    /// <summary>
    ///     The product's general art. The icon resource is not shipped, so the icon reads as null
    ///     and forms show the default icon.
    /// </summary>
    internal static class General
    {
        public static System.Drawing.Icon AlleBexIcon => IconLoader.FromStream(IconLoader.Load(typeof(General).Assembly, "alleBex.Resources.General.AlleBexIcon.ico"));
    }
}
