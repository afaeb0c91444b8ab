// Stand-in of DevExpress WinForms (message box, input box, file and folder dialogs) for building and running alleBex without DevExpress.

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public enum MessageBeepSound
    {
        None,
        Information,
        Warning,
        Error,
        Question
    }

    public delegate void XtraMessageShowingEventHandler(object sender, XtraMessageShowingArgs e);

    public class XtraMessageShowingArgs : EventArgs
    {
        public XtraMessageShowingArgs(XtraForm form)
        {
            Form = form;
        }

        public XtraForm Form { get; }
    }

    /// <summary>
    /// Shows the plain WinForms message box, whereas DevExpress draws its own skinned form, so the
    /// look follows the system, not the app's skin.
    /// </summary>
    public static class XtraMessageBox
    {
        public static DialogResult Show(string text)
        {
            return MessageBox.Show(text);
        }

        public static DialogResult Show(string text, string caption)
        {
            return MessageBox.Show(text, caption);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(text, caption, buttons);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(owner, text, caption, buttons, icon);
        }
    }

    /// <summary>
    /// The settings of an input box: its owner, prompt, caption, first value and editor.
    /// </summary>
    public class XtraInputBoxArgs
    {
        public XtraInputBoxArgs()
        {
        }

        public XtraInputBoxArgs(IWin32Window owner, string prompt, string caption, object defaultResponse)
        {
            Owner = owner;
            Prompt = prompt;
            Caption = caption;
            DefaultResponse = defaultResponse;
        }

        /// <summary>
        /// Only the owner, prompt, caption, first value and default button index are kept. The
        /// buttons, icon, HTML text and beep sound, which DevExpress uses, are ignored here, so the
        /// box always offers OK and Cancel.
        /// </summary>
        public XtraInputBoxArgs(IWin32Window owner, string prompt, string caption, object defaultResponse, DialogResult[] buttons, Icon icon, int defaultButtonIndex, DefaultBoolean allowHtmlText, MessageBeepSound beepSound)
            : this(owner, prompt, caption, defaultResponse)
        {
            DefaultButtonIndex = defaultButtonIndex;
        }

        public event XtraMessageShowingEventHandler Showing;

        public IWin32Window Owner { get; set; }

        public string Prompt { get; set; }

        public string Caption { get; set; }

        public object DefaultResponse { get; set; }

        public BaseEdit Editor { get; set; }

        internal int DefaultButtonIndex { get; set; }

        internal void OnShowing(XtraInputBoxForm form)
        {
            Showing?.Invoke(this, new XtraMessageShowingArgs(form));
        }
    }

    /// <summary>
    /// The form of an input box: the prompt, the editor, OK and Cancel.
    /// </summary>
    public class XtraInputBoxForm : XtraForm
    {
        private readonly BaseEdit editor;

        public XtraInputBoxForm(XtraInputBoxArgs args)
        {
            editor = args.Editor ?? new TextEdit();
            Text = args.Caption ?? string.Empty;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(360, 120);

            LabelControl prompt = new LabelControl { Text = args.Prompt ?? string.Empty, Location = new Point(12, 12), Size = new Size(336, 34) };
            editor.Location = new Point(12, 52);
            editor.Size = new Size(336, 22);
            editor.EditValue = args.DefaultResponse;
            SimpleButton ok = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(192, 86) };
            SimpleButton cancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(273, 86) };
            Controls.Add(prompt);
            Controls.Add(editor);
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = args.DefaultButtonIndex == 1 ? cancel : ok;
            CancelButton = cancel;
        }

        public BaseEdit Editor => editor;
    }

    public static class XtraInputBox
    {
        /// <summary>
        /// Shows the input box and returns the editor's value, or null when it is cancelled.
        /// </summary>
        public static object Show(XtraInputBoxArgs args)
        {
            using (XtraInputBoxForm form = new XtraInputBoxForm(args))
            {
                args.OnShowing(form);
                form.Shown += (sender, e) => form.Editor.Focus();
                return form.ShowDialog(args.Owner) == DialogResult.OK ? form.Editor.EditValue : null;
            }
        }

        public static string Show(string prompt, string title, string defaultResponse)
        {
            return Show(new XtraInputBoxArgs(null, prompt, title, defaultResponse)) as string;
        }
    }

    /// <summary>
    /// Base of the dialogs: a component that shows a WinForms common dialog.
    /// </summary>
    public abstract class XtraCommonDialog : Component
    {
        public string Title { get; set; } = string.Empty;

        public DialogResult ShowDialog()
        {
            return ShowDialog(null);
        }

        public abstract DialogResult ShowDialog(IWin32Window owner);
    }

    /// <summary>
    /// These open the WinForms common dialogs, not the skinned dialogs that DevExpress shows.
    /// </summary>
    public abstract class FileDialogBase : XtraCommonDialog
    {
        public string FileName { get; set; } = string.Empty;

        public string Filter { get; set; } = string.Empty;

        public bool AddExtension { get; set; } = true;

        public string InitialDirectory { get; set; } = string.Empty;

        public bool RestoreDirectory { get; set; }

        public bool CheckFileExists { get; set; }

        protected abstract FileDialog CreateDialog();

        public override DialogResult ShowDialog(IWin32Window owner)
        {
            using (FileDialog dialog = CreateDialog())
            {
                dialog.Title = Title;
                dialog.FileName = FileName;
                dialog.Filter = Filter;
                dialog.AddExtension = AddExtension;
                dialog.InitialDirectory = InitialDirectory;
                dialog.RestoreDirectory = RestoreDirectory;
                dialog.CheckFileExists = CheckFileExists;
                DialogResult result = dialog.ShowDialog(owner);
                if (result == DialogResult.OK)
                {
                    FileName = dialog.FileName;
                }
                return result;
            }
        }
    }

    public class XtraOpenFileDialog : FileDialogBase
    {
        public XtraOpenFileDialog()
        {
            CheckFileExists = true;
        }

        public bool Multiselect { get; set; }

        protected override FileDialog CreateDialog()
        {
            return new OpenFileDialog { Multiselect = Multiselect };
        }
    }

    public class XtraSaveFileDialog : FileDialogBase
    {
        public bool OverwritePrompt { get; set; } = true;

        public bool CreatePrompt { get; set; }

        public DefaultBoolean AutoUpdateFilterDescription { get; set; }

        protected override FileDialog CreateDialog()
        {
            return new SaveFileDialog { OverwritePrompt = OverwritePrompt, CreatePrompt = CreatePrompt };
        }
    }

    public class XtraFolderBrowserDialog : XtraCommonDialog
    {
        public string SelectedPath { get; set; } = string.Empty;

        public string Description { get; set; } = string.Empty;

        public bool ShowNewFolderButton { get; set; } = true;

        public override DialogResult ShowDialog(IWin32Window owner)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = string.IsNullOrEmpty(Description) ? Title : Description;
                dialog.SelectedPath = SelectedPath;
                dialog.ShowNewFolderButton = ShowNewFolderButton;
                DialogResult result = dialog.ShowDialog(owner);
                if (result == DialogResult.OK)
                {
                    SelectedPath = dialog.SelectedPath;
                }
                return result;
            }
        }
    }
}

namespace DevExpress.XtraDialogs
{
    internal static class NamespaceDoc
    {
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType
    {
        None,
        Default,
        Information,
        Warning,
        Critical,
        User1,
        User2,
        User3,
        User4,
        User5,
        User6,
        User7,
        User8,
        User9
    }

    public enum ValidationMode
    {
        Auto,
        Manual
    }

    /// <summary>
    /// This has fewer operators than DevExpress, which also has comparisons such as Between, Less
    /// and Greater.
    /// </summary>
    public enum ConditionOperator
    {
        None,
        Equals,
        NotEquals,
        IsBlank,
        IsNotBlank
    }

    /// <summary>
    /// A check of a control's value; ErrorText tells why it failed.
    /// </summary>
    public class ValidationRule
    {
        public string ErrorText { get; set; } = string.Empty;

        public ErrorType ErrorType { get; set; } = ErrorType.Critical;

        public virtual bool Validate(Control control, object value)
        {
            return true;
        }
    }

    public class ConditionValidationRule : ValidationRule
    {
        public ConditionOperator ConditionOperator { get; set; }

        public object Value1 { get; set; }

        public override bool Validate(Control control, object value)
        {
            bool blank = value == null || value == DBNull.Value || string.IsNullOrWhiteSpace(value.ToString());
            switch (ConditionOperator)
            {
                case ConditionOperator.IsBlank:
                    return blank;
                case ConditionOperator.IsNotBlank:
                    return !blank;
                case ConditionOperator.Equals:
                    return Equals(value, Value1);
                case ConditionOperator.NotEquals:
                    return !Equals(value, Value1);
                default:
                    return true;
            }
        }
    }

    /// <summary>
    /// Validates the controls that have rules and shows an error icon beside each invalid one.
    /// In Auto mode a control is checked when it is validated (on leaving it).
    /// </summary>
    public class DXValidationProvider : Component
    {
        private readonly System.Collections.Generic.Dictionary<Control, ValidationRule> rules = new System.Collections.Generic.Dictionary<Control, ValidationRule>();

        private readonly System.Collections.Generic.List<Control> invalidControls = new System.Collections.Generic.List<Control>();

        private readonly ErrorProvider errorProvider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };

        public DXValidationProvider()
        {
        }

        public DXValidationProvider(IContainer container)
        {
            container.Add(this);
        }

        public ValidationMode ValidationMode { get; set; }

        public void SetValidationRule(Control control, ValidationRule rule)
        {
            if (rule == null)
            {
                rules.Remove(control);
                control.Validating -= OnControlValidating;
                return;
            }
            if (!rules.ContainsKey(control))
            {
                control.Validating += OnControlValidating;
            }
            rules[control] = rule;
        }

        public ValidationRule GetValidationRule(Control control)
        {
            rules.TryGetValue(control, out ValidationRule rule);
            return rule;
        }

        public bool Validate()
        {
            bool valid = true;
            foreach (Control control in rules.Keys)
            {
                valid &= Validate(control);
            }
            return valid;
        }

        public bool Validate(Control control)
        {
            if (!rules.TryGetValue(control, out ValidationRule rule))
            {
                return true;
            }
            object value = control is BaseEdit edit ? edit.EditValue : control.Text;
            bool valid = rule.Validate(control, value);
            invalidControls.Remove(control);
            if (!valid)
            {
                invalidControls.Add(control);
            }
            errorProvider.SetError(control, valid ? string.Empty : rule.ErrorText);
            return valid;
        }

        public System.Collections.Generic.IList<Control> GetInvalidControls()
        {
            return invalidControls.ToArray();
        }

        private void OnControlValidating(object sender, CancelEventArgs e)
        {
            if (ValidationMode == ValidationMode.Auto)
            {
                Validate((Control)sender);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                errorProvider.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
