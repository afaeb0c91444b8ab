// Stand-in of DevExpress WinForms (editors and simple controls) for building and running alleBex without DevExpress.

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Base of the editors and labels: a Control that hosts the WinForms control it stands over
    /// (a TextBox, CheckBox, Label, Button, ...) filling its client area.
    /// </summary>
    public class BaseControl : Control, ISupportInitialize
    {
        private Control inner;

        private string toolTip = string.Empty;

        private ToolTipController toolTipController;

        private SuperToolTip superTip;

        public BaseControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        protected Control InnerControl
        {
            get => inner;
            set
            {
                if (inner != null)
                {
                    Controls.Remove(inner);
                }
                inner = value;
                if (inner != null)
                {
                    inner.Dock = DockStyle.Fill;
                    inner.Click += (sender, e) => OnClick(e);
                    inner.DoubleClick += (sender, e) => OnDoubleClick(e);
                    inner.MouseDown += (sender, e) => OnMouseDown(e);
                    inner.MouseUp += (sender, e) => OnMouseUp(e);
                    inner.KeyDown += (sender, e) => OnKeyDown(e);
                    inner.KeyPress += (sender, e) => OnKeyPress(e);
                    inner.KeyUp += (sender, e) => OnKeyUp(e);
                    inner.Enter += (sender, e) => OnEnter(e);
                    inner.Leave += (sender, e) => OnLeave(e);
                    Controls.Add(inner);
                    UpdateToolTip();
                }
            }
        }

        public override string Text
        {
            get => inner != null ? inner.Text : base.Text;
            set
            {
                if (inner != null)
                {
                    inner.Text = value;
                }
                base.Text = value;
            }
        }

        [DefaultValue("")]
        public virtual string ToolTip
        {
            get => toolTip;
            set
            {
                toolTip = value ?? string.Empty;
                UpdateToolTip();
            }
        }

        public string ToolTipTitle { get; set; }

        public ToolTipIconType ToolTipIconType { get; set; }

        public ToolTipController ToolTipController
        {
            get => toolTipController;
            set
            {
                toolTipController = value;
                UpdateToolTip();
            }
        }

        public SuperToolTip SuperTip
        {
            get => superTip;
            set
            {
                superTip = value;
                UpdateToolTip();
            }
        }

        public object MenuManager { get; set; }

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        public bool IsDesignMode => DesignMode;

        public bool EnableMouseWheel { get; set; }

        public override bool Focused => base.Focused || (inner != null && inner.ContainsFocus);

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            inner?.Focus();
        }

        private void UpdateToolTip()
        {
            if (toolTipController == null)
            {
                return;
            }
            string text = superTip != null ? superTip.ToString() : string.IsNullOrEmpty(ToolTipTitle) ? toolTip : ToolTipTitle + Environment.NewLine + toolTip;
            toolTipController.SetToolTip(this, text);
            if (inner != null)
            {
                toolTipController.SetToolTip(inner, text);
            }
        }

        public virtual void BeginInit()
        {
        }

        public virtual void EndInit()
        {
        }
    }

    /// <summary>
    /// Base of the editors: an edit value, a repository item with its settings, and the
    /// EditValueChanging and EditValueChanged events.
    /// </summary>
    public class BaseEdit : BaseControl
    {
        private RepositoryItem properties;

        private object editValue;

        private bool updatingInner;

        public BaseEdit()
        {
            InitializeDefault();
        }

        public event EventHandler EditValueChanged;

        public event ChangingEventHandler EditValueChanging;

        public event CustomDisplayTextEventHandler CustomDisplayText;

        public virtual string EditorTypeName => string.Empty;

        public RepositoryItem Properties
        {
            get
            {
                if (properties == null)
                {
                    properties = EditorRegistrationInfo.Default.CreateRepositoryItem(EditorTypeName) ?? CreateRepositoryItem();
                    properties.OwnerEdit = this;
                    properties.PropertiesChanged += (sender, e) => OnPropertiesChanged();
                    OnPropertiesChanged();
                }
                return properties;
            }
        }

        public virtual object EditValue
        {
            get => editValue;
            set
            {
                if (Equals(editValue, value))
                {
                    return;
                }
                editValue = value;
                ShowEditValue();
                OnEditValueChanged();
            }
        }

        public bool IsModified { get; set; }

        public bool ReadOnly
        {
            get => Properties.ReadOnly;
            set => Properties.ReadOnly = value;
        }

        public virtual bool EnterMoveNextControl { get; set; }

        public string ErrorText { get; set; }

        protected virtual RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItem();
        }

        protected virtual void InitializeDefault()
        {
        }

        /// <summary>
        /// Called when a setting of the repository item changes, to update the hosted control.
        /// </summary>
        protected virtual void OnPropertiesChanged()
        {
            ShowEditValue();
        }

        /// <summary>
        /// Shows the edit value in the hosted control.
        /// </summary>
        protected virtual void ShowEditValue()
        {
        }

        protected virtual void OnEditValueChanged()
        {
            IsModified = true;
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            Properties.RaiseEditValueChanged(this);
        }

        /// <summary>
        /// Takes a value that the user entered in the hosted control: raises EditValueChanging,
        /// which may cancel it, then stores it and raises EditValueChanged.
        /// </summary>
        protected bool SetEditValueFromUser(object value)
        {
            if (updatingInner || Equals(editValue, value))
            {
                return true;
            }
            ChangingEventArgs args = new ChangingEventArgs(value);
            EditValueChanging?.Invoke(this, args);
            Properties.RaiseEditValueChanging(this, args);
            if (args.Cancel)
            {
                ShowEditValue();
                return false;
            }
            editValue = args.NewValue;
            OnEditValueChanged();
            return true;
        }

        /// <summary>
        /// Runs an update of the hosted control that must not be taken as the user's input.
        /// </summary>
        protected void UpdateInner(Action update)
        {
            bool was = updatingInner;
            updatingInner = true;
            try
            {
                update();
            }
            finally
            {
                updatingInner = was;
            }
        }

        protected bool IsUpdatingInner => updatingInner;

        /// <summary>
        /// The text that shows a value: the repository item's text, then the CustomDisplayText handlers.
        /// </summary>
        protected string GetDisplayText(object value)
        {
            string text = Properties.GetDisplayText(value);
            CustomDisplayTextEventArgs args = new CustomDisplayTextEventArgs(value, text);
            CustomDisplayText?.Invoke(this, args);
            Properties.RaiseCustomDisplayText(this, args);
            return args.DisplayText;
        }

        public void SelectAll()
        {
            (InnerControl as TextBoxBase)?.SelectAll();
        }

        public void ShowPopup()
        {
            // Only combo-box editors open here. ShowPopup on a CheckedComboBoxEdit does nothing in
            // this stub, while in DevExpress it opens the check list.
            if (InnerControl is ComboBox comboBox)
            {
                comboBox.DroppedDown = true;
            }
        }

        public override void EndInit()
        {
            base.EndInit();
            OnPropertiesChanged();
        }
    }

    /// <summary>
    /// A text editor over a TextBox; its edit value is the text.
    /// </summary>
    public class TextEdit : BaseEdit
    {
        private readonly FlowLayoutPanel buttonPanel = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false, Margin = Padding.Empty, Padding = Padding.Empty };

        public TextEdit()
        {
            InnerControl = CreateInnerControl();
            InnerControl.TextChanged += OnInnerTextChanged;
            InnerControl.Validating += (sender, e) => OnInnerValidating(e);
            Controls.Add(buttonPanel);
            Size = new Size(100, 20);
        }

        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;

        public override string EditorTypeName => "TextEdit";

        public override string Text
        {
            get => InnerControl.Text;
            set
            {
                InnerControl.Text = value;
                if (IsUpdatingInner)
                {
                    return;
                }
                SetEditValueFromUser(ParseText(value));
            }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemTextEdit();
        }

        protected virtual Control CreateInnerControl()
        {
            return new TextBox { BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
        }

        /// <summary>
        /// The edit value that a typed text stands for.
        /// </summary>
        protected virtual object ParseText(string text)
        {
            return Properties.ParseEditValue(text);
        }

        protected virtual void OnInnerTextChanged(object sender, EventArgs e)
        {
            OnTextChanged(e);
            if (!IsUpdatingInner)
            {
                SetEditValueFromUser(ParseText(InnerControl.Text));
            }
        }

        protected virtual void OnInnerValidating(CancelEventArgs e)
        {
        }

        protected override void ShowEditValue()
        {
            string text = GetDisplayText(EditValue);
            if (InnerControl.Text != text)
            {
                UpdateInner(() => InnerControl.Text = text);
            }
        }

        protected override void OnPropertiesChanged()
        {
            RepositoryItemTextEdit properties = Properties;
            if (InnerControl is TextBox box)
            {
                box.ReadOnly = properties.ReadOnly || properties.TextEditStyle == TextEditStyles.DisableTextEditor;
                box.UseSystemPasswordChar = properties.UseSystemPasswordChar;
                // A MaxLength of 0 caps the text at 32767 characters here. In DevExpress, 0 sets
                // no limit.
                box.MaxLength = properties.MaxLength > 0 ? properties.MaxLength : 32767;
            }
            InnerControl.Visible = properties.TextEditStyle != TextEditStyles.HideTextEditor;
            UpdateButtons();
            base.OnPropertiesChanged();
        }

        private void UpdateButtons()
        {
            buttonPanel.Controls.Clear();
            if (!(base.Properties is RepositoryItemButtonEdit buttonProperties))
            {
                return;
            }
            foreach (EditorButton editorButton in buttonProperties.Buttons)
            {
                if (!editorButton.Visible || (editorButton.Kind == ButtonPredefines.Combo && InnerControl is ComboBox))
                {
                    continue;
                }
                EditorButton current = editorButton;
                Button button = new Button
                {
                    Text = current.Image == null ? current.GetText() : string.Empty,
                    Image = current.Image,
                    Enabled = current.Enabled && !buttonProperties.ReadOnly,
                    Width = Math.Max(22, current.Width),
                    Height = Math.Max(20, Height),
                    Margin = Padding.Empty,
                    Padding = Padding.Empty,
                    TextAlign = ContentAlignment.MiddleCenter,
                    FlatStyle = FlatStyle.Flat,
                    Font = new Font(Font.FontFamily, 7F),
                    Tag = current
                };
                button.Click += (sender, e) => OnClickButton(new EditorButtonObjectInfoArgs(current));
                buttonPanel.Controls.Add(button);
            }
        }

        /// <summary>
        /// A click on one of the editor's buttons.
        /// </summary>
        protected virtual void OnClickButton(EditorButtonObjectInfoArgs buttonInfo)
        {
            ButtonPressedEventArgs args = new ButtonPressedEventArgs(buttonInfo.Button);
            ((RepositoryItemButtonEdit)base.Properties).RaiseButtonClick(this, args);
        }

        public void Select(int start, int length)
        {
            if (InnerControl is TextBoxBase box)
            {
                box.Select(start, length);
            }
        }
    }

    /// <summary>
    /// A text editor with buttons at its right; a click raises ButtonClick.
    /// </summary>
    public class ButtonEdit : TextEdit
    {
        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;

        public override string EditorTypeName => "ButtonEdit";

        public event ButtonPressedEventHandler ButtonClick
        {
            add => Properties.ButtonClick += value;
            remove => Properties.ButtonClick -= value;
        }

        public event ButtonPressedEventHandler ButtonPressed
        {
            add => Properties.ButtonPressed += value;
            remove => Properties.ButtonPressed -= value;
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemButtonEdit();
        }
    }

    /// <summary>
    /// A text editor over a WinForms ComboBox whose list holds the values that can be picked.
    /// </summary>
    public abstract class PopupBaseEdit : ButtonEdit
    {
        private List<DisplayItem> listItems = new List<DisplayItem>();

        protected PopupBaseEdit()
        {
            ComboBox.SelectedIndexChanged += OnInnerSelectedIndexChanged;
        }

        public event EventHandler SelectedIndexChanged;

        public event EventHandler SelectedValueChanged;

        protected ComboBox ComboBox => (ComboBox)InnerControl;

        protected override Control CreateInnerControl()
        {
            return new ComboBox { FlatStyle = FlatStyle.Flat, IntegralHeight = false };
        }

        /// <summary>
        /// The values of the list with their texts.
        /// </summary>
        internal abstract IEnumerable<DisplayItem> GetListItems();

        protected int IndexOfValue(object value)
        {
            return listItems.FindIndex(item => Equals(item.Value, value));
        }

        protected override object ParseText(string text)
        {
            DisplayItem item = listItems.FirstOrDefault(i => i.Text == text);
            return item != null ? item.Value : base.ParseText(text);
        }

        protected override void OnPropertiesChanged()
        {
            RepositoryItemButtonEdit properties = (RepositoryItemButtonEdit)base.Properties;
            ComboBox comboBox = ComboBox;
            listItems = GetListItems().ToList();
            UpdateInner(() =>
            {
                comboBox.DropDownStyle = properties.TextEditStyle == TextEditStyles.Standard && !properties.ReadOnly ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
                comboBox.Items.Clear();
                comboBox.Items.AddRange(listItems.ToArray());
            });
            base.OnPropertiesChanged();
        }

        protected override void ShowEditValue()
        {
            ComboBox comboBox = ComboBox;
            int index = IndexOfValue(EditValue);
            UpdateInner(() =>
            {
                comboBox.SelectedIndex = index;
                if (index < 0 && comboBox.DropDownStyle == ComboBoxStyle.DropDown)
                {
                    comboBox.Text = EditValue == null ? string.Empty : GetDisplayText(EditValue);
                }
            });
        }

        private void OnInnerSelectedIndexChanged(object sender, EventArgs e)
        {
            if (IsUpdatingInner)
            {
                return;
            }
            int index = ComboBox.SelectedIndex;
            if (index >= 0)
            {
                SetEditValueFromUser(listItems[index].Value);
            }
        }

        /// <summary>
        /// A value set in code selects as the user's pick does.
        /// </summary>
        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            SelectedValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnInnerTextChanged(object sender, EventArgs e)
        {
            if (ComboBox.DropDownStyle == ComboBoxStyle.DropDown && ComboBox.SelectedIndex < 0)
            {
                base.OnInnerTextChanged(sender, e);
            }
            else
            {
                OnTextChanged(e);
            }
        }
    }

    /// <summary>
    /// A combo box filled from Properties.Items; the edit value is the picked item or the typed text.
    /// </summary>
    public class ComboBoxEdit : PopupBaseEdit
    {
        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;

        public override string EditorTypeName => "ComboBoxEdit";

        public int SelectedIndex
        {
            get => Properties.Items.IndexOf(EditValue);
            set => EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value] : null;
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemComboBox();
        }

        internal override IEnumerable<DisplayItem> GetListItems()
        {
            RepositoryItemComboBox properties = Properties;
            return properties.Items.Select(item => new DisplayItem(item, properties.GetDisplayText(item)));
        }

        protected override void OnPropertiesChanged()
        {
            ComboBox.MaxDropDownItems = Math.Max(1, Properties.DropDownRows);
            ComboBox.Sorted = Properties.Sorted;
            base.OnPropertiesChanged();
        }
    }

    /// <summary>
    /// An item of a hosted WinForms list with the text that it shows.
    /// </summary>
    internal sealed class DisplayItem
    {
        public DisplayItem(object value, string text)
        {
            Value = value;
            Text = text;
        }

        public object Value { get; }

        public string Text { get; }

        public override string ToString()
        {
            return Text;
        }
    }

    /// <summary>
    /// Picks one row of Properties.DataSource; the edit value is the row's ValueMember value and
    /// the text its DisplayMember value.
    /// </summary>
    public class LookUpEdit : PopupBaseEdit
    {
        public new RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)base.Properties;

        public override string EditorTypeName => "LookUpEdit";

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemLookUpEdit();
        }

        internal override IEnumerable<DisplayItem> GetListItems()
        {
            RepositoryItemLookUpEdit properties = Properties;
            return properties.GetRows().Cast<object>().Select(row => new DisplayItem(properties.GetKeyValue(row), properties.GetDisplayTextOfRow(row)));
        }

        protected override object ParseText(string text)
        {
            return null;
        }

        protected override void OnPropertiesChanged()
        {
            ComboBox.MaxDropDownItems = Math.Max(1, Properties.DropDownRows);
            base.OnPropertiesChanged();
        }
    }

    /// <summary>
    /// A read-only text of the checked items of Properties.Items, joined by the separator; the
    /// button opens the list of items to check.
    /// </summary>
    public class CheckedComboBoxEdit : ButtonEdit
    {
        public new RepositoryItemCheckedComboBoxEdit Properties => (RepositoryItemCheckedComboBoxEdit)base.Properties;

        public override string EditorTypeName => "CheckedComboBoxEdit";

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemCheckedComboBoxEdit();
        }

        protected override void OnPropertiesChanged()
        {
            if (InnerControl is TextBox box)
            {
                box.ReadOnly = true;
            }
            base.OnPropertiesChanged();
            if (InnerControl is TextBox textBox)
            {
                textBox.ReadOnly = true;
            }
        }

        public override object EditValue
        {
            get => base.EditValue;
            set
            {
                Properties.SetCheckedFromText(value?.ToString());
                base.EditValue = value;
            }
        }

        protected override void OnClickButton(EditorButtonObjectInfoArgs buttonInfo)
        {
            if (buttonInfo.Button.Kind == ButtonPredefines.Combo && !Properties.ReadOnly)
            {
                ShowCheckList();
                return;
            }
            base.OnClickButton(buttonInfo);
        }

        private void ShowCheckList()
        {
            CheckedListBox list = new CheckedListBox { CheckOnClick = true, BorderStyle = System.Windows.Forms.BorderStyle.None, IntegralHeight = false };
            foreach (CheckedListBoxItem item in Properties.Items)
            {
                list.Items.Add(new DisplayItem(item, item.ToString()), item.CheckState);
            }
            list.Size = new Size(Math.Max(Width, 120), Math.Min(Properties.DropDownRows, Math.Max(1, list.Items.Count)) * list.ItemHeight + 8);
            list.ItemCheck += (sender, e) => ((CheckedListBoxItem)((DisplayItem)list.Items[e.Index]).Value).CheckState = e.NewValue;
            ToolStripDropDown dropDown = new ToolStripDropDown { Padding = Padding.Empty };
            dropDown.Items.Add(new ToolStripControlHost(list) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, Size = list.Size });
            dropDown.Closed += (sender, e) =>
            {
                SetEditValueFromUser(Properties.GetCheckedText());
                dropDown.Dispose();
            };
            dropDown.Show(this, new Point(0, Height));
        }
    }

    /// <summary>
    /// A multi-line text editor.
    /// </summary>
    public class MemoEdit : TextEdit
    {
        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;

        public override string EditorTypeName => "MemoEdit";

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemMemoEdit();
        }

        protected override Control CreateInnerControl()
        {
            return new TextBox { Multiline = true, BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle, ScrollBars = System.Windows.Forms.ScrollBars.Vertical };
        }

        protected override void OnPropertiesChanged()
        {
            if (InnerControl is TextBox box)
            {
                box.ScrollBars = Properties.ScrollBars;
                box.WordWrap = Properties.WordWrap;
                box.AcceptsTab = Properties.AcceptsTab;
                box.AcceptsReturn = true;
            }
            base.OnPropertiesChanged();
        }
    }

    /// <summary>
    /// A number editor over a NumericUpDown; the edit value is a decimal.
    /// </summary>
    public class SpinEdit : BaseEdit
    {
        private readonly NumericUpDown upDown = new NumericUpDown { BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };

        public SpinEdit()
        {
            upDown.Minimum = decimal.MinValue;
            upDown.Maximum = decimal.MaxValue;
            upDown.ValueChanged += (sender, e) =>
            {
                if (!IsUpdatingInner)
                {
                    SetEditValueFromUser(upDown.Value);
                }
            };
            InnerControl = upDown;
            Size = new Size(100, 20);
            base.EditValue = 0m;
        }

        public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)base.Properties;

        public override string EditorTypeName => "SpinEdit";

        public decimal Value
        {
            get => EditValue == null ? 0m : Convert.ToDecimal(EditValue);
            set => EditValue = value;
        }

        public override object EditValue
        {
            get => base.EditValue;
            set => base.EditValue = value == null || value == DBNull.Value ? value : (object)Convert.ToDecimal(value);
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemSpinEdit();
        }

        protected override void OnPropertiesChanged()
        {
            RepositoryItemSpinEdit properties = Properties;
            UpdateInner(() =>
            {
                bool limited = properties.MinValue != 0m || properties.MaxValue != 0m;
                upDown.Minimum = limited ? properties.MinValue : decimal.MinValue;
                upDown.Maximum = limited ? properties.MaxValue : decimal.MaxValue;
                upDown.Increment = properties.Increment;
                upDown.DecimalPlaces = properties.IsFloatValue ? 2 : 0;
                upDown.ReadOnly = properties.ReadOnly;
            });
            base.OnPropertiesChanged();
        }

        protected override void ShowEditValue()
        {
            decimal value = Math.Min(upDown.Maximum, Math.Max(upDown.Minimum, Value));
            UpdateInner(() => upDown.Value = value);
        }
    }

    /// <summary>
    /// A colour picker: the text shows the colour, the button opens a ColorDialog.
    /// </summary>
    public class ColorEdit : ButtonEdit
    {
        public ColorEdit()
        {
            Properties.Buttons.Add(new EditorButton(ButtonPredefines.Ellipsis));
        }

        public new RepositoryItemColorEdit Properties => (RepositoryItemColorEdit)base.Properties;

        public override string EditorTypeName => "ColorEdit";

        public Color Color
        {
            get => EditValue is Color color ? color : Color.Empty;
            set => EditValue = value;
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemColorEdit();
        }

        protected override void ShowEditValue()
        {
            base.ShowEditValue();
            // A WinForms text box takes no transparent back colour: its colour is shown opaque.
            InnerControl.BackColor = Color.IsEmpty ? SystemColors.Window : Color.FromArgb(255, Color);
        }

        protected override void OnClickButton(EditorButtonObjectInfoArgs buttonInfo)
        {
            if (buttonInfo.Button.Kind == ButtonPredefines.Ellipsis && !Properties.ReadOnly)
            {
                using (ColorDialog dialog = new ColorDialog { Color = Color })
                {
                    if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
                    {
                        SetEditValueFromUser(dialog.Color);
                    }
                }
            }
            base.OnClickButton(buttonInfo);
        }
    }

    /// <summary>
    /// A check box over a WinForms CheckBox; the caption is Properties.Caption and the edit value
    /// is Checked.
    /// </summary>
    public class CheckEdit : BaseEdit
    {
        private readonly CheckBox checkBox = new CheckBox { AutoEllipsis = true };

        public CheckEdit()
        {
            // Both events are taken, as hosts differ in which one a change of Checked raises;
            // the second finds the value already taken.
            checkBox.CheckedChanged += (sender, e) => OnInnerCheckChanged();
            checkBox.CheckStateChanged += (sender, e) => OnInnerCheckChanged();
            InnerControl = checkBox;
            Size = new Size(75, 20);
            base.EditValue = false;
        }

        public event EventHandler CheckedChanged;

        public event EventHandler CheckStateChanged;

        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;

        public override string EditorTypeName => "CheckEdit";

        public override string Text
        {
            get => Properties.Caption;
            set => Properties.Caption = value;
        }

        public bool Checked
        {
            get => EditValue is bool value && value;
            set => EditValue = value;
        }

        public CheckState CheckState
        {
            get => EditValue is bool value ? (value ? CheckState.Checked : CheckState.Unchecked) : CheckState.Indeterminate;
            set => EditValue = value == CheckState.Indeterminate ? null : (object)(value == CheckState.Checked);
        }

        public override object EditValue
        {
            get => base.EditValue;
            set => base.EditValue = value is CheckState state ? (state == CheckState.Indeterminate ? null : (object)(state == CheckState.Checked)) : value;
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemCheckEdit();
        }

        private void OnInnerCheckChanged()
        {
            if (!IsUpdatingInner)
            {
                SetEditValueFromUser(checkBox.CheckState == CheckState.Indeterminate ? null : (object)checkBox.Checked);
            }
        }

        protected override void OnPropertiesChanged()
        {
            checkBox.Text = Properties.Caption;
            checkBox.AutoCheck = !Properties.ReadOnly;
            base.OnPropertiesChanged();
        }

        protected override void ShowEditValue()
        {
            CheckState state = CheckState;
            UpdateInner(() => checkBox.CheckState = state);
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            if (Checked && Properties.RadioGroupIndex != -1 && Parent != null)
            {
                foreach (CheckEdit other in Parent.Controls.OfType<CheckEdit>())
                {
                    if (other != this && other.Properties.RadioGroupIndex == Properties.RadioGroupIndex)
                    {
                        other.Checked = false;
                    }
                }
            }
            CheckedChanged?.Invoke(this, EventArgs.Empty);
            CheckStateChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// An image over a PictureBox.
    /// </summary>
    public class PictureEdit : BaseEdit
    {
        private readonly PictureBox pictureBox = new PictureBox();

        public PictureEdit()
        {
            InnerControl = pictureBox;
        }

        public new RepositoryItemPictureEdit Properties => (RepositoryItemPictureEdit)base.Properties;

        public override string EditorTypeName => "PictureEdit";

        public Image Image
        {
            // An edit value that is a byte array gives no image here. The DevExpress PictureEdit
            // also takes image bytes as its edit value.
            get => EditValue as Image;
            set => EditValue = value;
        }

        public new BorderStyles BorderStyle { get; set; }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemPictureEdit();
        }

        protected override void OnPropertiesChanged()
        {
            switch (Properties.SizeMode)
            {
                case PictureSizeMode.Stretch:
                    pictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
                    break;
                case PictureSizeMode.Zoom:
                // Squeeze is shown as Zoom here, so an image smaller than the box is enlarged; in
                // DevExpress, Squeeze only shrinks an image that is larger than the control.
                case PictureSizeMode.Squeeze:
                    pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
                    break;
                default:
                    pictureBox.SizeMode = PictureBoxSizeMode.Normal;
                    break;
            }
            base.OnPropertiesChanged();
        }

        protected override void ShowEditValue()
        {
            pictureBox.Image = Image;
        }
    }

    /// <summary>
    /// A group of radio buttons, one per item of Properties.Items; the edit value is the value of
    /// the checked item.
    /// </summary>
    public class RadioGroup : BaseEdit
    {
        private readonly TableLayoutPanel panel = new TableLayoutPanel();

        public RadioGroup()
        {
            InnerControl = panel;
        }

        public event EventHandler SelectedIndexChanged;

        public new RepositoryItemRadioGroup Properties => (RepositoryItemRadioGroup)base.Properties;

        public override string EditorTypeName => "RadioGroup";

        public int SelectedIndex
        {
            get => Properties.Items.GetItemIndexByValue(EditValue);
            set => EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null;
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemRadioGroup();
        }

        protected override void OnPropertiesChanged()
        {
            RadioGroupItemCollection items = Properties.Items;
            panel.SuspendLayout();
            panel.Controls.Clear();
            int columns = Properties.Columns > 0 ? Properties.Columns : Math.Max(1, items.Count);
            panel.ColumnCount = columns;
            panel.RowCount = Math.Max(1, (items.Count + columns - 1) / columns);
            panel.ColumnStyles.Clear();
            for (int i = 0; i < columns; i++)
            {
                panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f / columns));
            }
            for (int i = 0; i < items.Count; i++)
            {
                int index = i;
                RadioButton button = new RadioButton { Text = items[i].Description, Enabled = items[i].Enabled && !Properties.ReadOnly, AutoSize = true };
                button.CheckedChanged += (sender, e) =>
                {
                    if (!IsUpdatingInner && button.Checked)
                    {
                        if (SetEditValueFromUser(Properties.Items[index].Value))
                        {
                            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
                        }
                    }
                };
                panel.Controls.Add(button, i % columns, i / columns);
            }
            panel.ResumeLayout();
            base.OnPropertiesChanged();
        }

        protected override void ShowEditValue()
        {
            int index = SelectedIndex;
            UpdateInner(() =>
            {
                for (int i = 0; i < panel.Controls.Count; i++)
                {
                    ((RadioButton)panel.Controls[i]).Checked = i == index;
                }
            });
        }
    }

    /// <summary>
    /// A progress bar over a WinForms ProgressBar; the edit value is the position.
    /// </summary>
    public class ProgressBarControl : BaseEdit
    {
        private readonly ProgressBar progressBar = new ProgressBar();

        public ProgressBarControl()
        {
            InnerControl = progressBar;
            base.EditValue = 0;
        }

        public new RepositoryItemProgressBar Properties => (RepositoryItemProgressBar)base.Properties;

        public override string EditorTypeName => "ProgressBarEdit";

        /// <summary>
        /// This is only stored here. In DevExpress, setting it also shows the progress on the
        /// taskbar button.
        /// </summary>
        public bool ShowProgressInTaskBar { get; set; }

        public int Position
        {
            get => EditValue == null ? 0 : Convert.ToInt32(EditValue);
            set => EditValue = value;
        }

        public void Increment(int value)
        {
            Position += value;
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemProgressBar();
        }

        protected override void OnPropertiesChanged()
        {
            progressBar.Minimum = Properties.Minimum;
            progressBar.Maximum = Math.Max(Properties.Minimum, Properties.Maximum);
            base.OnPropertiesChanged();
        }

        protected override void ShowEditValue()
        {
            progressBar.Value = Math.Min(progressBar.Maximum, Math.Max(progressBar.Minimum, Position));
        }
    }

    public enum LabelAutoSizeMode
    {
        Default,
        None,
        Horizontal,
        Vertical
    }

    /// <summary>
    /// A text over a WinForms Label.
    /// </summary>
    public class LabelControl : BaseControl
    {
        public LabelControl()
        {
            InnerControl = CreateLabel();
            Size = new Size(60, 15);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();

        public LabelAutoSizeMode AutoSizeMode { get; set; }

        /// <summary>
        /// This is only stored: the hosted Label shows HTML tags as plain text. In DevExpress,
        /// setting it formats them.
        /// </summary>
        public bool AllowHtmlString { get; set; }

        public bool LineVisible { get; set; }

        public Color LineColor { get; set; }

        public System.Drawing.Drawing2D.DashStyle LineStyle { get; set; }

        public ImageOptions ImageOptions { get; } = new ImageOptions();

        public new BorderStyles BorderStyle { get; set; }

        protected virtual Label CreateLabel()
        {
            return new Label { AutoEllipsis = true };
        }
    }

    /// <summary>
    /// A label over a LinkLabel.
    /// </summary>
    public class HyperlinkLabelControl : LabelControl
    {
        protected override Label CreateLabel()
        {
            return new LinkLabel { AutoEllipsis = true };
        }
    }

    /// <summary>
    /// A push button over a WinForms Button.
    /// </summary>
    public class SimpleButton : BaseControl, IButtonControl
    {
        private DialogResult dialogResult;

        public SimpleButton()
        {
            InnerControl = CreateButton();
            Size = new Size(75, 23);
        }

        public StateAppearances Appearance { get; } = new StateAppearances();

        public ImageOptions ImageOptions { get; } = new ImageOptions();

        public Image Image
        {
            get => ImageOptions.Image;
            set => ImageOptions.Image = value;
        }

        /// <summary>
        /// This is only stored: the button takes focus even when it is false. In DevExpress, false
        /// keeps the focus off the button.
        /// </summary>
        public bool AllowFocus { get; set; } = true;

        public new BorderStyles BorderStyle { get; set; }

        public virtual DialogResult DialogResult
        {
            get => dialogResult;
            set
            {
                dialogResult = value;
                if (InnerControl is IButtonControl button)
                {
                    button.DialogResult = value;
                }
            }
        }

        protected virtual ButtonBase CreateButton()
        {
            return new Button { UseVisualStyleBackColor = true };
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            ButtonBase button = (ButtonBase)InnerControl;
            if (ImageOptions.Image != null && button.Image == null)
            {
                button.Image = ImageOptions.Image;
                button.TextImageRelation = TextImageRelation.ImageBeforeText;
            }
        }

        public void NotifyDefault(bool value)
        {
            (InnerControl as IButtonControl)?.NotifyDefault(value);
        }

        public void PerformClick()
        {
            if (InnerControl is IButtonControl button)
            {
                button.PerformClick();
            }
            else
            {
                ((ButtonBase)InnerControl).PerformLayout();
                OnClick(EventArgs.Empty);
            }
        }
    }

    /// <summary>
    /// A button that stays pressed; buttons of one GroupIndex (not -1) under one parent act as a group.
    /// </summary>
    public class CheckButton : SimpleButton
    {
        public CheckButton()
        {
            ((CheckBox)InnerControl).CheckedChanged += (sender, e) => OnCheckedChanged();
        }

        public event EventHandler CheckedChanged;

        public int GroupIndex { get; set; } = -1;

        public bool Checked
        {
            get => ((CheckBox)InnerControl).Checked;
            set => ((CheckBox)InnerControl).Checked = value;
        }

        protected override ButtonBase CreateButton()
        {
            return new CheckBox { Appearance = System.Windows.Forms.Appearance.Button, TextAlign = ContentAlignment.MiddleCenter, UseVisualStyleBackColor = true };
        }

        private void OnCheckedChanged()
        {
            if (Checked && GroupIndex != -1 && Parent != null)
            {
                foreach (CheckButton other in Parent.Controls.OfType<CheckButton>())
                {
                    if (other != this && other.GroupIndex == GroupIndex)
                    {
                        other.Checked = false;
                    }
                }
            }
            CheckedChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public enum DropDownArrowStyle
    {
        Default,
        SplitButton,
        Show,
        Hide
    }

    /// <summary>
    /// A button that shows its drop-down control (a popup menu) below it.
    /// </summary>
    public class DropDownButton : SimpleButton
    {
        public DropDownArrowStyle DropDownArrowStyle { get; set; }

        public object DropDownControl { get; set; }

        public void ShowDropDown()
        {
            if (DropDownControl is XtraBars.PopupMenu menu)
            {
                menu.ShowPopup(PointToScreen(new Point(0, Height)));
            }
            else if (DropDownControl is ContextMenuStrip strip)
            {
                strip.Show(this, new Point(0, Height));
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (DropDownArrowStyle != DropDownArrowStyle.SplitButton)
            {
                ShowDropDown();
            }
        }
    }

    public enum GroupElementLocation
    {
        Default,
        BeforeText,
        AfterText
    }

    /// <summary>
    /// A captioned group over a WinForms GroupBox.
    /// </summary>
    public class GroupControl : GroupBox, ISupportInitialize
    {
        private bool showCaption = true;

        private string caption = string.Empty;

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();

        public Locations CaptionLocation { get; set; }

        public GroupStyle GroupStyle { get; set; }

        public ImageOptions ContentImageOptions { get; } = new ImageOptions();

        public ImageOptions HeaderImageOptions { get; } = new ImageOptions();

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        public new BorderStyles BorderStyle { get; set; }

        public override string Text
        {
            get => caption;
            set
            {
                caption = value ?? string.Empty;
                base.Text = showCaption ? caption : string.Empty;
            }
        }

        public bool ShowCaption
        {
            get => showCaption;
            set
            {
                showCaption = value;
                base.Text = showCaption ? caption : string.Empty;
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>
    /// A panel; its border style is kept and does nothing else.
    /// </summary>
    public class PanelControl : Panel, ISupportInitialize
    {
        public new BorderStyles BorderStyle { get; set; }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public enum SplitPanelVisibility
    {
        Both,
        Panel1,
        Panel2
    }

    /// <summary>
    /// One side of a SplitContainerControl: a panel filling the WinForms splitter panel.
    /// </summary>
    public class SplitGroupPanel : Panel, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>
    /// Two panels side by side over a WinForms SplitContainer.
    /// </summary>
    public class SplitContainerControl : SplitContainer
    {
        private SplitPanelVisibility panelVisibility;

        public SplitContainerControl()
        {
            Orientation = System.Windows.Forms.Orientation.Vertical;
            base.Panel1.Controls.Add(Panel1);
            base.Panel2.Controls.Add(Panel2);
        }

        public new SplitGroupPanel Panel1 { get; } = new SplitGroupPanel { Dock = DockStyle.Fill };

        public new SplitGroupPanel Panel2 { get; } = new SplitGroupPanel { Dock = DockStyle.Fill };

        public int SplitterPosition
        {
            get => SplitterDistance;
            set
            {
                if (value > 0)
                {
                    SplitterDistance = value;
                }
            }
        }

        public SplitPanelVisibility PanelVisibility
        {
            get => panelVisibility;
            set
            {
                panelVisibility = value;
                Panel1Collapsed = value == SplitPanelVisibility.Panel2;
                Panel2Collapsed = value == SplitPanelVisibility.Panel1;
            }
        }

        public new BorderStyles BorderStyle { get; set; }
    }

    public class VScrollBar : System.Windows.Forms.VScrollBar
    {
    }

    /// <summary>
    /// A list of check boxes over a WinForms CheckedListBox, filled from Items or from a DataSource.
    /// </summary>
    public class CheckedListBoxControl : BaseControl
    {
        private readonly CheckedListBox listBox = new CheckedListBox { IntegralHeight = false, BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };

        private object dataSource;

        private bool filling;

        private string displayMember = string.Empty;

        private string valueMember = string.Empty;

        public CheckedListBoxControl()
        {
            Items = new CheckedListBoxItemCollection();
            Items.CollectionChanged += (sender, e) => Fill();
            listBox.ItemCheck += OnInnerItemCheck;
            InnerControl = listBox;
        }

        public event Controls.ItemCheckEventHandler ItemCheck;

        public event EventHandler SelectedIndexChanged
        {
            add => listBox.SelectedIndexChanged += value;
            remove => listBox.SelectedIndexChanged -= value;
        }

        public CheckedListBoxItemCollection Items { get; }

        public bool CheckOnClick
        {
            get => listBox.CheckOnClick;
            set => listBox.CheckOnClick = value;
        }

        /// <summary>
        /// Kept only: the hosted list shows one column.
        /// </summary>
        public bool MultiColumn { get; set; }

        public string DisplayMember
        {
            get => displayMember;
            set
            {
                displayMember = value ?? string.Empty;
                FillFromDataSource();
            }
        }

        public string ValueMember
        {
            get => valueMember;
            set
            {
                valueMember = value ?? string.Empty;
                FillFromDataSource();
            }
        }

        public object DataSource
        {
            get => dataSource;
            set
            {
                ListSourceHelper.MoveListChanged(dataSource, value, OnDataSourceListChanged);
                dataSource = value;
                FillFromDataSource();
            }
        }

        public int ItemCount => Items.Count;

        public int SelectedIndex
        {
            get => listBox.SelectedIndex;
            set => listBox.SelectedIndex = value;
        }

        public IList<int> CheckedIndices
        {
            get
            {
                List<int> indices = new List<int>();
                for (int i = 0; i < Items.Count; i++)
                {
                    if (Items[i].CheckState == CheckState.Checked)
                    {
                        indices.Add(i);
                    }
                }
                return indices;
            }
        }

        /// <summary>
        /// The checked items: their data rows when the list is bound to a data source.
        /// </summary>
        public IList<object> CheckedItems => CheckedIndices.Select(GetItem).ToList();

        /// <summary>
        /// The item at an index: its data row when the list is bound to a data source.
        /// </summary>
        public object GetItem(int index)
        {
            return Items[index].Row ?? Items[index];
        }

        public string GetItemText(int index)
        {
            return index >= 0 && index < Items.Count ? Items[index].ToString() : string.Empty;
        }

        public void SetItemChecked(int index, bool value)
        {
            SetItemCheckState(index, value ? CheckState.Checked : CheckState.Unchecked);
        }

        public void SetItemCheckState(int index, CheckState value)
        {
            Items[index].CheckState = value;
            listBox.SetItemCheckState(index, value);
        }

        private void OnDataSourceListChanged(object sender, ListChangedEventArgs e)
        {
            FillFromDataSource();
        }

        private void FillFromDataSource()
        {
            IList rows = ListSourceHelper.GetList(dataSource, null);
            if (rows == null)
            {
                return;
            }
            List<CheckedListBoxItem> items = new List<CheckedListBoxItem>();
            foreach (object row in rows)
            {
                object value = string.IsNullOrEmpty(ValueMember) ? row : ListSourceHelper.GetValue(row, ValueMember);
                string text = string.IsNullOrEmpty(DisplayMember) ? row?.ToString() : ListSourceHelper.GetValue(row, DisplayMember)?.ToString();
                items.Add(new CheckedListBoxItem(value, text) { Row = row });
            }
            Items.Clear();
            Items.AddRange(items.ToArray());
        }

        private void Fill()
        {
            filling = true;
            listBox.BeginUpdate();
            listBox.Items.Clear();
            foreach (CheckedListBoxItem item in Items)
            {
                listBox.Items.Add(item, item.CheckState);
            }
            listBox.EndUpdate();
            filling = false;
        }

        private void OnInnerItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
        {
            if (filling)
            {
                return;
            }
            Items[e.Index].CheckState = e.NewValue;
            ItemCheck?.Invoke(this, new Controls.ItemCheckEventArgs(e.Index, e.NewValue));
        }
    }

    public class XtraForm : Form
    {
        public ImageOptions IconOptions { get; } = new ImageOptions();

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        protected override void OnLoad(EventArgs e)
        {
            if (IconOptions.Icon != null)
            {
                Icon = IconOptions.Icon;
            }
            base.OnLoad(e);
        }
    }

    public class XtraUserControl : UserControl
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    public enum TileItemContentAlignment
    {
        Default,
        TopLeft,
        TopCenter,
        TopRight,
        MiddleLeft,
        MiddleCenter,
        MiddleRight,
        BottomLeft,
        BottomCenter,
        BottomRight,
        Manual
    }

    public enum TileItemImageScaleMode
    {
        Default,
        NoScale,
        Squeeze,
        Stretch,
        ZoomInside,
        ZoomOutside
    }

    public enum ResizeMode
    {
        Default,
        FrameResize,
        LiveResize
    }

    public enum TokenEditMode
    {
        Default,
        Manual,
        TokenList
    }

    public class CustomItemDisplayTextEventArgs : EventArgs
    {
        public CustomItemDisplayTextEventArgs(object value, string displayText)
        {
            Value = value;
            DisplayText = displayText;
        }

        public object Value { get; }

        public string DisplayText { get; set; }
    }

    public delegate void CustomItemDisplayTextEventHandler(object sender, CustomItemDisplayTextEventArgs e);
}

namespace DevExpress.XtraEditors.ButtonPanel
{
    internal static class NamespaceDoc
    {
    }
}

namespace DevExpress.XtraEditors.Base
{
    internal static class NamespaceDoc
    {
    }
}

namespace DevExpress.Accessibility
{
    public class PopupEditAccessible
    {
    }
}

namespace DevExpress.XtraEditors.TableLayout
{
    public enum TableDefinitionLengthType
    {
        Pixel,
        Star,
        Auto
    }

    public class TableColumnDefinition
    {
        public TableDefinitionLength Length { get; } = new TableDefinitionLength();
    }

    public class TableRowDefinition
    {
        public TableDefinitionLength Length { get; } = new TableDefinitionLength();
    }

    public class TableDefinitionLength
    {
        public double Value { get; set; }

        public TableDefinitionLengthType Type { get; set; }
    }

    public class TableSpan
    {
        public int RowIndex { get; set; }

        public int ColumnIndex { get; set; }

        public int RowSpan { get; set; } = 1;
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public class MaskProperties
    {
        public MaskType MaskType { get; set; }

        public string EditMask { get; set; } = string.Empty;

        public bool UseMaskAsDisplayFormat { get; set; }
    }

    public enum MaskType
    {
        None,
        DateTime,
        DateTimeAdvancingCaret,
        Numeric,
        RegEx,
        Regular,
        Simple,
        Custom
    }
}
