// Stand-in of DevExpress WinForms (repository items, editor buttons, item collections, editor registry) for building and running alleBex without DevExpress.

using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraEditors.Repository
{
    public enum ExportMode
    {
        Default,
        Value,
        DisplayText
    }

    /// <summary>
    /// The settings of an editor, shared by a standalone editor (its Properties) and by the
    /// cells of grid columns that use it as ColumnEdit.
    /// </summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        private int updateCount;

        private bool readOnly;

        public event EventHandler EditValueChanged;

        public event ChangingEventHandler EditValueChanging;

        public event CustomDisplayTextEventHandler CustomDisplayText;

        public event ConvertEditValueEventHandler FormatEditValue;

        public event ConvertEditValueEventHandler ParseEditValue;

        internal event EventHandler PropertiesChanged;

        public string Name { get; set; }

        public virtual string EditorTypeName => string.Empty;

        public BaseEdit OwnerEdit { get; internal set; }

        public bool IsDesignMode => DesignMode;

        public bool AutoHeight { get; set; } = true;

        public bool AutoWidth { get; set; }

        public bool AllowFocused { get; set; } = true;

        public bool AllowMouseWheel { get; set; } = true;

        public object Tag { get; set; }

        public bool ReadOnly
        {
            get => readOnly;
            set
            {
                readOnly = value;
                OnPropertiesChanged();
            }
        }

        public string NullText { get; set; } = string.Empty;

        public string NullValuePrompt { get; set; }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();

        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        public BorderStyles BorderStyle { get; set; }

        public FormatInfo DisplayFormat { get; } = new FormatInfo();

        public FormatInfo EditFormat { get; } = new FormatInfo();

        public virtual ExportMode ExportMode { get; set; }

        protected bool IsLoading => updateCount > 0;

        public virtual void BeginInit()
        {
            updateCount++;
        }

        public virtual void EndInit()
        {
            EndUpdate();
        }

        public void BeginUpdate()
        {
            updateCount++;
        }

        public void EndUpdate()
        {
            if (updateCount > 0)
            {
                updateCount--;
            }
            OnPropertiesChanged();
        }

        /// <summary>
        /// Tells the editor that shows these settings to update itself.
        /// </summary>
        protected void OnPropertiesChanged()
        {
            if (updateCount == 0)
            {
                PropertiesChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Copies the settings of another repository item (the events stay).
        /// </summary>
        public virtual void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                AssignCore(item);
            }
            finally
            {
                EndUpdate();
            }
        }

        /// <summary>
        /// Copies the settings that this class adds; Assign wraps it in one update.
        /// </summary>
        protected virtual void AssignCore(RepositoryItem item)
        {
            Name = item.Name;
            AutoHeight = item.AutoHeight;
            AllowFocused = item.AllowFocused;
            ReadOnly = item.ReadOnly;
            NullText = item.NullText;
            NullValuePrompt = item.NullValuePrompt;
            DisplayFormat.Assign(item.DisplayFormat);
            EditFormat.Assign(item.EditFormat);
            ExportMode = item.ExportMode;
            Tag = item.Tag;
            EditValueChanged = item.EditValueChanged;
            EditValueChanging = item.EditValueChanging;
            CustomDisplayText = item.CustomDisplayText;
            FormatEditValue = item.FormatEditValue;
            ParseEditValue = item.ParseEditValue;
        }

        /// <summary>
        /// A new editor of the kind these settings are for, with a copy of the settings.
        /// </summary>
        internal virtual BaseEdit CreateEditor()
        {
            BaseEdit editor = EditorRegistrationInfo.Default.CreateEditor(EditorTypeName) ?? new TextEdit();
            editor.Properties.Assign(this);
            return editor;
        }

        /// <summary>
        /// The text that shows a value: FormatEditValue first, then DisplayFormat; null shows NullText.
        /// </summary>
        public virtual string GetDisplayText(object editValue)
        {
            return GetDisplayText(DisplayFormat, editValue);
        }

        public virtual string GetDisplayText(FormatInfo format, object editValue)
        {
            if (FormatEditValue != null)
            {
                ConvertEditValueEventArgs args = new ConvertEditValueEventArgs(editValue);
                FormatEditValue(this, args);
                editValue = args.Value;
            }
            if (editValue == null || editValue == DBNull.Value)
            {
                return NullText ?? string.Empty;
            }
            return format.GetDisplayText(editValue);
        }

        /// <summary>
        /// The edit value that a typed text stands for (ParseEditValue may convert it).
        /// </summary>
        internal object ParseText(object text)
        {
            if (ParseEditValue != null)
            {
                ConvertEditValueEventArgs args = new ConvertEditValueEventArgs(text);
                ParseEditValue(this, args);
                return args.Value;
            }
            return text;
        }

        protected virtual object GetEditValueForExport(object editValue, ExportTarget exportTarget)
        {
            return editValue;
        }

        internal void RaiseEditValueChanged(object sender)
        {
            EditValueChanged?.Invoke(sender, EventArgs.Empty);
        }

        internal void RaiseEditValueChanging(object sender, ChangingEventArgs e)
        {
            EditValueChanging?.Invoke(sender, e);
        }

        internal void RaiseCustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            CustomDisplayText?.Invoke(sender, e);
        }
    }

    public class MaskSettings
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public void Set(string name, object value)
        {
            values[name] = value;
        }

        public object Get(string name)
        {
            values.TryGetValue(name, out object value);
            return value;
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private TextEditStyles textEditStyle;

        public override string EditorTypeName => "TextEdit";

        public virtual TextEditStyles TextEditStyle
        {
            get => textEditStyle;
            set
            {
                textEditStyle = value;
                OnPropertiesChanged();
            }
        }

        public MaskProperties Mask { get; } = new MaskProperties();

        public MaskSettings MaskSettings { get; } = new MaskSettings();

        public bool UseMaskAsDisplayFormat { get; set; }

        public bool UseSystemPasswordChar { get; set; }

        public int MaxLength { get; set; }

        public object ParseEditValue(string text)
        {
            return ParseText(text);
        }

        protected override void AssignCore(RepositoryItem item)
        {
            base.AssignCore(item);
            if (item is RepositoryItemTextEdit source)
            {
                TextEditStyle = source.TextEditStyle;
                Mask.MaskType = source.Mask.MaskType;
                Mask.EditMask = source.Mask.EditMask;
                UseSystemPasswordChar = source.UseSystemPasswordChar;
                MaxLength = source.MaxLength;
            }
        }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public override string EditorTypeName => "MemoEdit";

        public ScrollBars ScrollBars { get; set; } = ScrollBars.Vertical;

        public bool WordWrap { get; set; } = true;

        public bool AcceptsTab { get; set; }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public RepositoryItemButtonEdit()
        {
            Buttons = new EditorButtonCollection();
            Buttons.CollectionChanged += (sender, e) => OnPropertiesChanged();
        }

        public event ButtonPressedEventHandler ButtonClick;

        public event ButtonPressedEventHandler ButtonPressed;

        public override string EditorTypeName => "ButtonEdit";

        public EditorButtonCollection Buttons { get; }

        protected override void AssignCore(RepositoryItem item)
        {
            base.AssignCore(item);
            if (item is RepositoryItemButtonEdit source)
            {
                Buttons.Clear();
                foreach (EditorButton button in source.Buttons)
                {
                    Buttons.Add(button);
                }
                ButtonClick = source.ButtonClick;
                ButtonPressed = source.ButtonPressed;
            }
        }

        /// <summary>
        /// ButtonPressed and ButtonClick fire together here, one right after the other. In
        /// DevExpress, ButtonPressed fires when the button is pressed down and ButtonClick fires
        /// when it is clicked.
        /// </summary>
        internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e)
        {
            ButtonPressed?.Invoke(sender, e);
            ButtonClick?.Invoke(sender, e);
        }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public RepositoryItemComboBox()
        {
            Items = new ComboBoxItemCollection();
            Items.CollectionChanged += (sender, e) => OnPropertiesChanged();
            Buttons.Add(new EditorButton(ButtonPredefines.Combo));
        }

        public event CustomItemDisplayTextEventHandler CustomItemDisplayText;

        public override string EditorTypeName => "ComboBoxEdit";

        public ComboBoxItemCollection Items { get; }

        public int DropDownRows { get; set; } = 7;

        public bool Sorted { get; set; }

        public bool AutoComplete { get; set; } = true;

        public DefaultBoolean AllowNull { get; set; }

        public DefaultBoolean AllowDropDownWhenReadOnly { get; set; }

        public bool ImmediatePopup { get; set; }

        public override string GetDisplayText(object editValue)
        {
            string text = base.GetDisplayText(editValue);
            if (CustomItemDisplayText != null && editValue != null)
            {
                CustomItemDisplayTextEventArgs args = new CustomItemDisplayTextEventArgs(editValue, text);
                CustomItemDisplayText(this, args);
                text = args.DisplayText;
            }
            return text;
        }

        protected override void AssignCore(RepositoryItem item)
        {
            base.AssignCore(item);
            if (item is RepositoryItemComboBox source)
            {
                Items.Clear();
                Items.AddRange(source.Items.Cast<object>().ToArray());
                DropDownRows = source.DropDownRows;
                Sorted = source.Sorted;
                CustomItemDisplayText = source.CustomItemDisplayText;
            }
        }
    }

    /// <summary>
    /// The rows of a data source shown by DisplayMember and picked by ValueMember.
    /// </summary>
    public class RepositoryItemLookUpEditBase : RepositoryItemButtonEdit
    {
        private object dataSource;

        private string displayMember = string.Empty;

        private string valueMember = string.Empty;

        public RepositoryItemLookUpEditBase()
        {
            Buttons.Add(new EditorButton(ButtonPredefines.Combo));
        }

        public object DataSource
        {
            get => dataSource;
            set
            {
                ListSourceHelper.MoveListChanged(dataSource, value, OnDataSourceListChanged);
                dataSource = value;
                OnPropertiesChanged();
            }
        }

        public string DisplayMember
        {
            get => displayMember;
            set
            {
                displayMember = value ?? string.Empty;
                OnPropertiesChanged();
            }
        }

        public string ValueMember
        {
            get => valueMember;
            set
            {
                valueMember = value ?? string.Empty;
                OnPropertiesChanged();
            }
        }

        public Size PopupFormSize { get; set; }

        public DefaultBoolean AllowNullInput { get; set; }

        private void OnDataSourceListChanged(object sender, ListChangedEventArgs e)
        {
            OnPropertiesChanged();
        }

        internal IList GetRows()
        {
            return ListSourceHelper.GetList(dataSource, null) ?? Array.Empty<object>();
        }

        internal object GetKeyValue(object row)
        {
            return string.IsNullOrEmpty(valueMember) ? row : ListSourceHelper.GetValue(row, valueMember);
        }

        internal string GetDisplayTextOfRow(object row)
        {
            object value = string.IsNullOrEmpty(displayMember) ? row : ListSourceHelper.GetValue(row, displayMember);
            return base.GetDisplayText(value);
        }

        internal int GetIndexByKeyValue(object keyValue)
        {
            if (keyValue == null)
            {
                return -1;
            }
            IList rows = GetRows();
            for (int i = 0; i < rows.Count; i++)
            {
                if (Equals(GetKeyValue(rows[i]), keyValue))
                {
                    return i;
                }
            }
            return -1;
        }

        internal object GetDataSourceRowByKeyValue(object keyValue)
        {
            int index = GetIndexByKeyValue(keyValue);
            return index >= 0 ? GetRows()[index] : null;
        }

        /// <summary>
        /// The text of the row whose ValueMember value is the edit value; a value of no row shows NullText.
        /// </summary>
        public override string GetDisplayText(object editValue)
        {
            object row = GetDataSourceRowByKeyValue(editValue);
            return row == null ? NullText ?? string.Empty : GetDisplayTextOfRow(row);
        }

        protected override void AssignCore(RepositoryItem item)
        {
            base.AssignCore(item);
            if (item is RepositoryItemLookUpEditBase source)
            {
                DataSource = source.DataSource;
                DisplayMember = source.DisplayMember;
                ValueMember = source.ValueMember;
                PopupFormSize = source.PopupFormSize;
            }
        }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        public override string EditorTypeName => "LookUpEdit";

        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();

        public int DropDownRows { get; set; } = 7;

        public bool ShowHeader { get; set; } = true;

        public bool ShowFooter { get; set; } = true;

        protected override void AssignCore(RepositoryItem item)
        {
            base.AssignCore(item);
            if (item is RepositoryItemLookUpEdit source)
            {
                Columns.Clear();
                foreach (LookUpColumnInfo column in source.Columns)
                {
                    Columns.Add(column);
                }
                DropDownRows = source.DropDownRows;
                ShowHeader = source.ShowHeader;
            }
        }
    }

    public class RepositoryItemGridLookUpEdit : RepositoryItemLookUpEditBase
    {
        public override string EditorTypeName => "GridLookUpEdit";

        public XtraGrid.Views.Grid.GridView View { get; } = new XtraGrid.Views.Grid.GridView();

        /// <summary>
        /// Builds a LookUpEdit, so View is never shown. DevExpress builds a GridLookUpEdit whose
        /// drop-down is that grid view.
        /// </summary>
        internal override BaseEdit CreateEditor()
        {
            LookUpEdit editor = new LookUpEdit();
            editor.Properties.Assign(this);
            return editor;
        }
    }

    /// <summary>
    /// The checked items of Items, written as one text joined by SeparatorChar.
    /// </summary>
    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemCheckedComboBoxEdit()
        {
            Items = new CheckedListBoxItemCollection();
            Items.CollectionChanged += (sender, e) => OnPropertiesChanged();
            Buttons.Add(new EditorButton(ButtonPredefines.Combo));
        }

        public override string EditorTypeName => "CheckedComboBoxEdit";

        public CheckedListBoxItemCollection Items { get; }

        public char SeparatorChar { get; set; } = ',';

        public int DropDownRows { get; set; } = 7;

        internal string GetCheckedText()
        {
            return string.Join(SeparatorChar + " ", Items.Where(item => item.CheckState == CheckState.Checked).Select(item => item.Value?.ToString()));
        }

        internal void SetCheckedFromText(string text)
        {
            HashSet<string> values = new HashSet<string>((text ?? string.Empty).Split(SeparatorChar).Select(part => part.Trim()).Where(part => part.Length > 0));
            foreach (CheckedListBoxItem item in Items)
            {
                item.CheckState = values.Contains(item.Value?.ToString()) ? CheckState.Checked : CheckState.Unchecked;
            }
        }

        internal override BaseEdit CreateEditor()
        {
            CheckedComboBoxEdit editor = new CheckedComboBoxEdit();
            editor.Properties.Assign(this);
            return editor;
        }

        protected override void AssignCore(RepositoryItem item)
        {
            base.AssignCore(item);
            if (item is RepositoryItemCheckedComboBoxEdit source)
            {
                Items.Clear();
                Items.AddRange(source.Items.Select(i => (object)new CheckedListBoxItem(i.Value, i.Description, i.CheckState)).ToArray());
                SeparatorChar = source.SeparatorChar;
            }
        }
    }

    /// <summary>
    /// A long text edited in a memo that drops down from the cell.
    /// </summary>
    public class RepositoryItemMemoExEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemMemoExEdit()
        {
            Buttons.Add(new EditorButton(ButtonPredefines.Combo));
        }

        /// <summary>
        /// The name is "MemoEdit", so the registry builds a plain memo here. DevExpress's
        /// MemoExEdit has its own name and shows the memo in a drop-down.
        /// </summary>
        public override string EditorTypeName => "MemoEdit";

        public bool ShowIcon { get; set; } = true;

        public bool WordWrap { get; set; } = true;

        public ScrollBars ScrollBars { get; set; } = ScrollBars.Vertical;

        internal override BaseEdit CreateEditor()
        {
            MemoEdit editor = new MemoEdit();
            editor.Properties.Assign(this);
            editor.Properties.WordWrap = WordWrap;
            editor.Properties.ScrollBars = ScrollBars;
            return editor;
        }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        public override string EditorTypeName => "SpinEdit";

        public decimal MinValue { get; set; }

        public decimal MaxValue { get; set; }

        public decimal Increment { get; set; } = 1m;

        public bool IsFloatValue { get; set; } = true;

        protected override void AssignCore(RepositoryItem item)
        {
            base.AssignCore(item);
            if (item is RepositoryItemSpinEdit source)
            {
                MinValue = source.MinValue;
                MaxValue = source.MaxValue;
                Increment = source.Increment;
                IsFloatValue = source.IsFloatValue;
            }
        }
    }

    public class RepositoryItemColorEdit : RepositoryItemButtonEdit
    {
        public override string EditorTypeName => "ColorEdit";

        public override string GetDisplayText(object editValue)
        {
            return editValue is Color color ? (color.IsNamedColor ? color.Name : ColorTranslator.ToHtml(color)) : base.GetDisplayText(editValue);
        }
    }

    /// <summary>
    /// A text editor whose drop-down shows PopupControl.
    /// </summary>
    public class RepositoryItemPopupContainerEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemPopupContainerEdit()
        {
            Buttons.Add(new EditorButton(ButtonPredefines.Combo));
        }

        public override string EditorTypeName => "PopupContainerEdit";

        public Control PopupControl { get; set; }

        public bool ShowPopupCloseButton { get; set; }

        public bool PopupSizeable { get; set; }

        protected override void AssignCore(RepositoryItem item)
        {
            base.AssignCore(item);
            if (item is RepositoryItemPopupContainerEdit source)
            {
                PopupControl = source.PopupControl;
                ShowPopupCloseButton = source.ShowPopupCloseButton;
                PopupSizeable = source.PopupSizeable;
            }
        }

        public ResizeMode PopupResizeMode { get; set; }

        public object HtmlImages { get; set; }

        public bool AutoComplete { get; set; }

        public bool ImmediatePopup { get; set; }
    }

    public class TokenEditToken
    {
        public TokenEditToken(object value, string description)
        {
            Value = value;
            Description = description;
        }

        public object Value { get; }

        public string Description { get; }

        public override string ToString()
        {
            return Description ?? Value?.ToString();
        }

        public TokenEditToken(object value)
            : this(value, value?.ToString())
        {
        }
    }

    public class TokenEditValidateTokenEventArgs : EventArgs
    {
        public TokenEditValidateTokenEventArgs(string description)
        {
            Description = description;
        }

        public string Description { get; set; }

        public object Value { get; set; }

        public bool IsValid { get; set; }
    }

    public class TokenEditTokenCollection : Collection<TokenEditToken>
    {
        public void AddRange(IEnumerable<TokenEditToken> tokens)
        {
            foreach (TokenEditToken token in tokens)
            {
                Add(token);
            }
        }
    }

    public delegate void TokenEditValidateTokenEventHandler(object sender, TokenEditValidateTokenEventArgs e);

    /// <summary>
    /// A list of tokens written as one text joined by EditValueSeparatorChar; typed words become
    /// tokens when ValidateToken accepts them.
    /// </summary>
    public class RepositoryItemTokenEdit : RepositoryItemTextEdit
    {
        public event TokenEditValidateTokenEventHandler ValidateToken;

        public override string EditorTypeName => "TokenEdit";

        public TokenEditTokenCollection Tokens { get; } = new TokenEditTokenCollection();

        public List<string> Separators { get; } = new List<string>();

        public TokenEditMode EditMode { get; set; }

        public char EditValueSeparatorChar { get; set; } = ',';

        public DefaultBoolean ShowRemoveTokenButtons { get; set; }

        /// <summary>
        /// The tokens of a typed text: the known tokens, and the words that ValidateToken accepts.
        /// </summary>
        public override string GetDisplayText(object editValue)
        {
            return editValue?.ToString() ?? string.Empty;
        }

        internal object ParseTokens(string text)
        {
            string[] separators = Separators.Count > 0 ? Separators.ToArray() : new[] { EditValueSeparatorChar.ToString() };
            List<string> values = new List<string>();
            foreach (string part in text.Split(separators, StringSplitOptions.RemoveEmptyEntries))
            {
                string word = part.Trim();
                TokenEditToken token = Tokens.FirstOrDefault(t => string.Equals(t.Description, word, StringComparison.OrdinalIgnoreCase));
                if (token != null)
                {
                    values.Add(token.Value?.ToString());
                    continue;
                }
                TokenEditValidateTokenEventArgs args = new TokenEditValidateTokenEventArgs(word) { IsValid = EditMode != TokenEditMode.Manual || ValidateToken == null };
                ValidateToken?.Invoke(this, args);
                if (args.IsValid)
                {
                    values.Add((args.Value ?? args.Description).ToString());
                }
            }
            return string.Join(EditValueSeparatorChar.ToString(), values);
        }

        internal override BaseEdit CreateEditor()
        {
            TokenEdit editor = new TokenEdit();
            editor.Properties.Assign(this);
            return editor;
        }

        protected override void AssignCore(RepositoryItem item)
        {
            base.AssignCore(item);
            if (item is RepositoryItemTokenEdit source)
            {
                Tokens.Clear();
                foreach (TokenEditToken token in source.Tokens)
                {
                    Tokens.Add(token);
                }
                Separators.Clear();
                Separators.AddRange(source.Separators);
                EditMode = source.EditMode;
                EditValueSeparatorChar = source.EditValueSeparatorChar;
                ValidateToken = source.ValidateToken;
            }
        }
    }

    public class RepositoryItemDynamicNameEdit : RepositoryItemButtonEdit
    {
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string caption = string.Empty;

        private int radioGroupIndex = -1;

        public override string EditorTypeName => "CheckEdit";

        public string Caption
        {
            get => caption;
            set
            {
                caption = value ?? string.Empty;
                OnPropertiesChanged();
            }
        }

        public object ValueUnchecked { get; set; } = false;

        /// <summary>
        /// Check edits of one group index (not -1) under one parent act as radio buttons.
        /// </summary>
        public int RadioGroupIndex { get; set; } = -1;

        public CheckBoxOptions CheckBoxOptions { get; } = new CheckBoxOptions();

        public override string GetDisplayText(object editValue)
        {
            return editValue is bool value ? (value ? "Checked" : "Unchecked") : base.GetDisplayText(editValue);
        }

        protected override void AssignCore(RepositoryItem item)
        {
            base.AssignCore(item);
            if (item is RepositoryItemCheckEdit source)
            {
                Caption = source.Caption;
                CheckBoxOptions.Style = source.CheckBoxOptions.Style;
            }
        }
    }

    public class CheckBoxOptions
    {
        public CheckBoxStyle Style { get; set; }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        private PictureSizeMode sizeMode;

        public override string EditorTypeName => "PictureEdit";

        public PictureSizeMode SizeMode
        {
            get => sizeMode;
            set
            {
                sizeMode = value;
                OnPropertiesChanged();
            }
        }

        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup()
        {
            Items = new RadioGroupItemCollection();
            Items.CollectionChanged += (sender, e) => OnPropertiesChanged();
        }

        public override string EditorTypeName => "RadioGroup";

        public RadioGroupItemCollection Items { get; }

        public int Columns { get; set; }

        public override string GetDisplayText(object editValue)
        {
            int index = Items.GetItemIndexByValue(editValue);
            return index >= 0 ? Items[index].Description : base.GetDisplayText(editValue);
        }
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        public override string EditorTypeName => "ProgressBarEdit";

        public int Minimum { get; set; }

        public int Maximum { get; set; } = 100;

        public int Step { get; set; } = 10;

        public ProgressViewStyle ProgressViewStyle { get; set; }

        public bool ShowTitle { get; set; }
    }

    /// <summary>
    /// Repository items kept by a form to be shared by its grids.
    /// </summary>
    public class PersistentRepository : Component
    {
        public PersistentRepository()
        {
        }

        public PersistentRepository(IContainer container)
        {
            container.Add(this);
        }

        public RepositoryItemCollection Items { get; } = new RepositoryItemCollection();
    }

    public class RepositoryItemCollection : ItemCollection<RepositoryItem>
    {
        public RepositoryItem this[string name] => this.FirstOrDefault(item => item.Name == name);
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Tokens typed into a text editor, checked by the repository item's ValidateToken.
    /// </summary>
    public class TokenEdit : TextEdit
    {
        public new Repository.RepositoryItemTokenEdit Properties => (Repository.RepositoryItemTokenEdit)base.Properties;

        public override string EditorTypeName => "TokenEdit";

        protected override Repository.RepositoryItem CreateRepositoryItem()
        {
            return new Repository.RepositoryItemTokenEdit();
        }

        protected override object ParseText(string text)
        {
            return text;
        }

        protected override void OnInnerValidating(CancelEventArgs e)
        {
            object value = Properties.ParseTokens(InnerControl.Text);
            SetEditValueFromUser(value);
            ShowEditValue();
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines
    {
        Glyph,
        Close,
        Right,
        Left,
        Up,
        Down,
        Ellipsis,
        Combo,
        Undo,
        Redo,
        OK,
        Plus,
        Minus,
        Delete,
        Search,
        Clear,
        SpinUp,
        SpinDown,
        SpinLeft,
        SpinRight,
        DropDown
    }

    public enum TextEditStyles
    {
        Standard,
        DisableTextEditor,
        HideTextEditor
    }

    public enum BorderStyles
    {
        Default,
        NoBorder,
        Flat,
        HotFlat,
        UltraFlat,
        Simple,
        Office2003,
        Style3D
    }

    public enum CheckBoxStyle
    {
        Default,
        CheckBox,
        Radio,
        SvgCheckBox1,
        SvgRadio1,
        SvgToggle1,
        Custom
    }

    public enum PictureSizeMode
    {
        Clip,
        Stretch,
        Zoom,
        StretchHorizontal,
        StretchVertical,
        Squeeze
    }

    public enum CameraMenuItemVisibility
    {
        Auto,
        Always,
        Disabled
    }

    public enum ProgressViewStyle
    {
        Broken,
        Solid
    }

    /// <summary>
    /// A button of a button editor: a predefined kind or a caption/image.
    /// </summary>
    public class EditorButton
    {
        public EditorButton()
            : this(ButtonPredefines.Ellipsis)
        {
        }

        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        /// <summary>
        /// The shortcut is ignored in this stub. In DevExpress, pressing the shortcut presses the
        /// button.
        /// </summary>
        public EditorButton(ButtonPredefines kind, KeyShortcut shortcut)
            : this(kind)
        {
        }

        /// <summary>
        /// This constructor ignores the shortcut as well.
        /// </summary>
        public EditorButton(Image image, KeyShortcut shortcut)
            : this(ButtonPredefines.Glyph)
        {
            Image = image;
        }

        public EditorButton(ButtonPredefines kind, string caption)
            : this(kind)
        {
            Caption = caption;
        }

        public ButtonPredefines Kind { get; set; }

        public string Caption { get; set; } = string.Empty;

        public Image Image { get; set; }

        public ImageOptions ImageOptions { get; } = new ImageOptions();

        public bool Enabled { get; set; } = true;

        public bool Visible { get; set; } = true;

        public int Width { get; set; } = -1;

        public string ToolTip { get; set; }

        public object Tag { get; set; }

        public int Index { get; internal set; }

        /// <summary>
        /// The text that stands for the button's kind on a plain button.
        /// </summary>
        internal string GetText()
        {
            if (!string.IsNullOrEmpty(Caption))
            {
                return Caption;
            }
            switch (Kind)
            {
                case ButtonPredefines.Ellipsis:
                    return "...";
                case ButtonPredefines.Combo:
                case ButtonPredefines.DropDown:
                case ButtonPredefines.Down:
                case ButtonPredefines.SpinDown:
                    return "v";
                case ButtonPredefines.Up:
                case ButtonPredefines.SpinUp:
                    return "^";
                case ButtonPredefines.Plus:
                    return "+";
                case ButtonPredefines.Minus:
                    return "-";
                case ButtonPredefines.Delete:
                case ButtonPredefines.Close:
                case ButtonPredefines.Clear:
                    return "x";
                case ButtonPredefines.Left:
                case ButtonPredefines.SpinLeft:
                    return "<";
                case ButtonPredefines.Right:
                case ButtonPredefines.SpinRight:
                    return ">";
                case ButtonPredefines.OK:
                    return "OK";
                default:
                    return Kind.ToString();
            }
        }
    }

    /// <summary>
    /// A collection that tells when it changes.
    /// </summary>
    public class NotifyingCollection<T> : Collection<T>
    {
        internal event EventHandler CollectionChanged;

        public void AddRange(IEnumerable<T> items)
        {
            foreach (T item in items)
            {
                Items.Add(item);
            }
            OnCollectionChanged();
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            OnCollectionChanged();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            OnCollectionChanged();
        }

        protected override void SetItem(int index, T item)
        {
            base.SetItem(index, item);
            OnCollectionChanged();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            OnCollectionChanged();
        }

        protected virtual void OnCollectionChanged()
        {
            CollectionChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public class EditorButtonCollection : NotifyingCollection<EditorButton>
    {
        public void AddRange(EditorButton[] buttons)
        {
            base.AddRange(buttons);
        }

        protected override void OnCollectionChanged()
        {
            for (int i = 0; i < Count; i++)
            {
                this[i].Index = i;
            }
            base.OnCollectionChanged();
        }
    }

    public class ComboBoxItemCollection : NotifyingCollection<object>
    {
        public void AddRange(object[] items)
        {
            base.AddRange(items);
        }

        /// <summary>
        /// BeginUpdate and EndUpdate do nothing here, so each change still raises CollectionChanged
        /// at once. DevExpress holds the notifications back until EndUpdate.
        /// </summary>
        public void BeginUpdate()
        {
        }

        public void EndUpdate()
        {
        }
    }

    public class RadioGroupItem
    {
        public RadioGroupItem()
        {
        }

        public RadioGroupItem(object value, string description)
        {
            Value = value;
            Description = description;
        }

        public object Value { get; set; }

        public string Description { get; set; }

        public bool Enabled { get; set; } = true;

        public object Tag { get; set; }
    }

    public class RadioGroupItemCollection : NotifyingCollection<RadioGroupItem>
    {
        public void AddRange(RadioGroupItem[] items)
        {
            base.AddRange(items);
        }

        internal int GetItemIndexByValue(object value)
        {
            for (int i = 0; i < Count; i++)
            {
                if (Equals(this[i].Value, value))
                {
                    return i;
                }
            }
            return -1;
        }
    }

    public class CheckedListBoxItem
    {
        public CheckedListBoxItem()
        {
        }

        public CheckedListBoxItem(object value)
        {
            Value = value;
        }

        public CheckedListBoxItem(object value, string description)
            : this(value)
        {
            Description = description;
        }

        public CheckedListBoxItem(object value, string description, CheckState checkState)
            : this(value, description)
        {
            CheckState = checkState;
        }

        public CheckedListBoxItem(object value, bool isChecked)
            : this(value)
        {
            CheckState = isChecked ? CheckState.Checked : CheckState.Unchecked;
        }

        public object Value { get; set; }

        public string Description { get; set; }

        public CheckState CheckState { get; set; }

        public bool Enabled { get; set; } = true;

        public object Tag { get; set; }

        /// <summary>
        /// The data row that the item shows, in a list bound to a data source.
        /// </summary>
        internal object Row { get; set; }

        public override string ToString()
        {
            return string.IsNullOrEmpty(Description) ? Value?.ToString() ?? string.Empty : Description;
        }
    }

    public class CheckedListBoxItemCollection : NotifyingCollection<CheckedListBoxItem>
    {
        /// <summary>
        /// Adds items; a value that is not a CheckedListBoxItem becomes an unchecked item of that value.
        /// </summary>
        public void AddRange(object[] items)
        {
            base.AddRange(items.Select(item => item as CheckedListBoxItem ?? new CheckedListBoxItem(item)));
        }

        public void Add(object value, bool isChecked)
        {
            Add(new CheckedListBoxItem(value, isChecked));
        }

        public void Add(object value, string description)
        {
            Add(new CheckedListBoxItem(value, description));
        }
    }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo()
        {
        }

        public LookUpColumnInfo(string fieldName)
        {
            FieldName = fieldName;
        }

        public LookUpColumnInfo(string fieldName, string caption)
            : this(fieldName)
        {
            Caption = caption;
        }

        public string FieldName { get; set; }

        public string Caption { get; set; }

        public bool Visible { get; set; } = true;

        public int Width { get; set; }
    }

    public class LookUpColumnInfoCollection : ItemCollection<LookUpColumnInfo>
    {
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button)
        {
            Button = button;
        }

        public EditorButton Button { get; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object newValue)
        {
            NewValue = newValue;
        }

        public object NewValue { get; set; }
    }

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public class CustomDisplayTextEventArgs : EventArgs
    {
        public CustomDisplayTextEventArgs(object value, string displayText)
        {
            Value = value;
            DisplayText = displayText;
        }

        public object Value { get; }

        public string DisplayText { get; set; }
    }

    public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);

    public class ConvertEditValueEventArgs : EventArgs
    {
        public ConvertEditValueEventArgs(object value)
        {
            Value = value;
        }

        public object Value { get; set; }

        public bool Handled { get; set; }
    }

    public delegate void ConvertEditValueEventHandler(object sender, ConvertEditValueEventArgs e);

    public class BaseContainerValidateEditorEventArgs : EventArgs
    {
        public BaseContainerValidateEditorEventArgs(object value)
        {
            Value = value;
        }

        public object Value { get; set; }

        public bool Valid { get; set; } = true;

        public string ErrorText { get; set; }
    }

    public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);

    public class ItemCheckEventArgs : EventArgs
    {
        public ItemCheckEventArgs(int index, CheckState state)
        {
            Index = index;
            State = state;
        }

        public int Index { get; }

        public CheckState State { get; }
    }

    public delegate void ItemCheckEventHandler(object sender, ItemCheckEventArgs e);
}

namespace DevExpress.XtraEditors.Registrator
{
    /// <summary>
    /// Marks a repository item class as a user editor; the name is its registration method.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class UserRepositoryItemAttribute : Attribute
    {
        /// <summary>
        /// The method name is dropped in this stub. DevExpress keeps it as RegisterMethodName.
        /// </summary>
        public UserRepositoryItemAttribute(string registerMethodName)
        {
        }
    }

    /// <summary>
    /// A registered editor: its name, its editor class and its repository item class.
    /// </summary>
    public class EditorClassInfo
    {
        public EditorClassInfo(string name, Type editorType, Type propertiesType, Type viewInfoType, object painter, bool designTimeVisible, object image)
            : this(name, editorType, propertiesType, viewInfoType, painter, designTimeVisible, image, null)
        {
        }

        /// <summary>
        /// Only the name, the editor class and the repository item class are kept. The view info,
        /// painter, design-time flag, image and accessible type are dropped, whereas DevExpress
        /// keeps each argument in its own role.
        /// </summary>
        public EditorClassInfo(string name, Type editorType, Type propertiesType, Type viewInfoType, object painter, bool designTimeVisible, object image, Type accessibleType)
        {
            Name = name;
            // The two classes are told apart by what they are, whichever order they come in.
            Type[] types = { editorType, propertiesType, viewInfoType };
            EditorType = types.FirstOrDefault(t => t != null && typeof(BaseEdit).IsAssignableFrom(t));
            PropertiesType = types.FirstOrDefault(t => t != null && typeof(Repository.RepositoryItem).IsAssignableFrom(t));
        }

        public string Name { get; }

        internal Type EditorType { get; }

        internal Type PropertiesType { get; }
    }

    public class EditorClassInfoCollection : Collection<EditorClassInfo>
    {
        public EditorClassInfo this[string name] => this.FirstOrDefault(info => info.Name == name);

        /// <summary>
        /// A registration under a name that is already known replaces the old one.
        /// </summary>
        protected override void InsertItem(int index, EditorClassInfo item)
        {
            EditorClassInfo old = this[item.Name];
            if (old != null)
            {
                int oldIndex = IndexOf(old);
                SetItem(oldIndex, item);
                return;
            }
            base.InsertItem(index, item);
        }
    }

    public class EditorRegistrationInfo
    {
        public static EditorRegistrationInfo Default { get; } = new EditorRegistrationInfo();

        public EditorClassInfoCollection Editors { get; } = new EditorClassInfoCollection();

        internal Repository.RepositoryItem CreateRepositoryItem(string editorTypeName)
        {
            Type type = string.IsNullOrEmpty(editorTypeName) ? null : Editors[editorTypeName]?.PropertiesType;
            return type == null ? null : (Repository.RepositoryItem)Activator.CreateInstance(type, true);
        }

        internal BaseEdit CreateEditor(string editorTypeName)
        {
            Type type = string.IsNullOrEmpty(editorTypeName) ? null : Editors[editorTypeName]?.EditorType;
            if (type != null)
            {
                return (BaseEdit)Activator.CreateInstance(type, true);
            }
            switch (editorTypeName)
            {
                case "ButtonEdit":
                    return new ButtonEdit();
                case "ComboBoxEdit":
                    return new ComboBoxEdit();
                case "LookUpEdit":
                case "GridLookUpEdit":
                    return new LookUpEdit();
                case "CheckedComboBoxEdit":
                    return new CheckedComboBoxEdit();
                case "MemoEdit":
                    return new MemoEdit();
                case "SpinEdit":
                    return new SpinEdit();
                case "ColorEdit":
                    return new ColorEdit();
                case "CheckEdit":
                    return new CheckEdit();
                case "PictureEdit":
                    return new PictureEdit();
                case "RadioGroup":
                    return new RadioGroup();
                case "ProgressBarEdit":
                    return new ProgressBarControl();
                case "TokenEdit":
                    return new TokenEdit();
                // Gives a plain ButtonEdit, so PopupControl never drops down. DevExpress's
                // PopupContainerEdit shows that control in its drop-down.
                case "PopupContainerEdit":
                    return new ButtonEdit();
                default:
                    return null;
            }
        }
    }

    public enum EditImageIndexes
    {
        TextEdit,
        ButtonEdit,
        ComboBoxEdit,
        LookUpEdit
    }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    public class BaseEditViewInfo
    {
    }

    public class ButtonEditViewInfo : BaseEditViewInfo
    {
    }
}

namespace DevExpress.XtraEditors.Drawing
{
    public class BaseEditPainter
    {
    }

    public class ButtonEditPainter : BaseEditPainter
    {
    }

    /// <summary>
    /// The button of an editor that was clicked.
    /// </summary>
    public class EditorButtonObjectInfoArgs
    {
        public EditorButtonObjectInfoArgs(Controls.EditorButton button)
        {
            Button = button;
        }

        public Controls.EditorButton Button { get; }
    }
}

namespace DevExpress.XtraPrinting
{
    public enum ExportTarget
    {
        Xls,
        Xlsx,
        Html,
        Mht,
        Pdf,
        Text,
        Csv,
        Rtf,
        Docx,
        Image
    }
}

namespace DevExpress.Data
{
    /// <summary>
    /// Reads the rows of a data source (a list, a DataTable, a BindingSource, any enumerable)
    /// and their fields by name.
    /// </summary>
    internal static class ListSourceHelper
    {
        public static IList GetList(object dataSource, string dataMember)
        {
            if (dataSource == null)
            {
                return null;
            }
            object list = string.IsNullOrEmpty(dataMember) ? ListBindingHelper.GetList(dataSource) : ListBindingHelper.GetList(dataSource, dataMember);
            if (list is IList result)
            {
                return result;
            }
            if (list is IEnumerable enumerable && !(list is string))
            {
                return enumerable.Cast<object>().ToList();
            }
            return null;
        }

        /// <summary>
        /// Moves a ListChanged handler from the list of an old data source to that of a new one.
        /// </summary>
        public static void MoveListChanged(object oldSource, object newSource, ListChangedEventHandler handler)
        {
            if (GetList(oldSource, null) is IBindingList oldList)
            {
                oldList.ListChanged -= handler;
            }
            if (GetList(newSource, null) is IBindingList newList)
            {
                newList.ListChanged += handler;
            }
        }

        public static PropertyDescriptorCollection GetProperties(IList list)
        {
            if (list is ITypedList typedList)
            {
                return typedList.GetItemProperties(null);
            }
            Type itemType = ListBindingHelper.GetListItemType(list);
            if ((itemType == null || itemType == typeof(object)) && list != null && list.Count > 0 && list[0] != null)
            {
                itemType = list[0].GetType();
            }
            return itemType == null || itemType == typeof(object) ? new PropertyDescriptorCollection(null) : TypeDescriptor.GetProperties(itemType);
        }

        public static PropertyDescriptor GetProperty(object row, string name)
        {
            if (row == null || string.IsNullOrEmpty(name))
            {
                return null;
            }
            PropertyDescriptorCollection properties = row is ICustomTypeDescriptor descriptor ? descriptor.GetProperties() : TypeDescriptor.GetProperties(row);
            return properties.Find(name, false) ?? properties.Find(name, true);
        }

        public static object GetValue(object row, string name)
        {
            PropertyDescriptor property = GetProperty(row, name);
            return property?.GetValue(row);
        }
    }
}
