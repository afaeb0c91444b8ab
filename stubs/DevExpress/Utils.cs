// Stand-in of DevExpress WinForms (utilities: appearance, tooltips, menus, skins, data enums) for building and running alleBex without DevExpress.

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        True,
        False,
        Default
    }

    public enum HorzAlignment
    {
        Default,
        Near,
        Center,
        Far
    }

    public enum VertAlignment
    {
        Default,
        Top,
        Center,
        Bottom
    }

    public enum WordWrap
    {
        Default,
        NoWrap,
        Wrap
    }

    public enum Trimming
    {
        Default,
        None,
        Character,
        Word,
        EllipsisCharacter,
        EllipsisWord,
        EllipsisPath
    }

    public enum Locations
    {
        Default,
        Left,
        Top,
        Right,
        Bottom
    }

    public enum GroupStyle
    {
        Default,
        Title,
        Card,
        Light
    }

    public enum ToolTipIconType
    {
        None,
        Information,
        Warning,
        Error,
        Question
    }

    public enum ToolTipAnchor
    {
        Default,
        Object,
        Cursor
    }

    public enum FormatType
    {
        None,
        Numeric,
        DateTime,
        Custom
    }

    public enum EditorShowMode
    {
        Default,
        MouseDown,
        MouseUp,
        Click,
        MouseDownFocused,
        DoubleClick
    }

    public class AppearanceOptions
    {
        public bool UseTextOptions { get; set; }

        public bool UseFont { get; set; }

        public bool UseForeColor { get; set; }

        public bool UseBackColor { get; set; }

        public bool UseImage { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }

        public VertAlignment VAlignment { get; set; }

        public Trimming Trimming { get; set; }

        public WordWrap WordWrap { get; set; }
    }

    /// <summary>
    /// Style values of a control or an element; they are kept and do nothing else.
    /// </summary>
    public class AppearanceObject
    {
        public AppearanceOptions Options { get; } = new AppearanceOptions();

        public TextOptions TextOptions { get; } = new TextOptions();

        public Font Font { get; set; }

        public FontStyle FontStyleDelta { get; set; }

        public int FontSizeDelta { get; set; }

        public Color ForeColor { get; set; }

        public Color BackColor { get; set; }

        public Image Image { get; set; }
    }

    /// <summary>
    /// The appearance of a grid column's cells or header; it keeps its values and does nothing else.
    /// </summary>
    public class AppearanceObjectEx : AppearanceObject
    {
    }

    /// <summary>
    /// Appearances of the states of an element (normal, hovered, pressed, ...).
    /// </summary>
    public class StateAppearances : AppearanceObject
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();

        public AppearanceObject Disabled { get; } = new AppearanceObject();
    }

    /// <summary>
    /// A collection that designer code fills with AddRange.
    /// </summary>
    public class ItemCollection<T> : System.Collections.ObjectModel.Collection<T>
    {
        public void AddRange(T[] items)
        {
            foreach (T item in items)
            {
                Add(item);
            }
        }
    }

    public class KeyShortcut
    {
        public KeyShortcut(Keys key)
        {
            Key = key;
        }

        public Keys Key { get; }
    }

    /// <summary>
    /// Formatting of a value as text: a .NET format string applied to IFormattable values.
    /// </summary>
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }

        public string FormatString { get; set; } = string.Empty;

        public void Assign(FormatInfo info)
        {
            FormatType = info.FormatType;
            FormatString = info.FormatString;
        }

        public string GetDisplayText(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return string.Empty;
            }
            if (FormatType != FormatType.None && !string.IsNullOrEmpty(FormatString))
            {
                return string.Format("{0:" + FormatString + "}", value);
            }
            return value.ToString();
        }
    }

    public class ImageOptions
    {
        public Image Image { get; set; }

        public Image LargeImage { get; set; }

        public object SvgImage { get; set; }

        public int ImageIndex { get; set; } = -1;

        public object ImageList { get; set; }

        public ContentAlignment Alignment { get; set; }

        public object ImageAlignment { get; set; }

        public object Location { get; set; }

        public object ImageScaleMode { get; set; }

        public ImageUriOptions ImageUri { get; } = new ImageUriOptions();

        public Icon Icon { get; set; }
    }

    public class ImageUriOptions
    {
        public string Uri { get; set; }
    }

    public class SuperToolTip
    {
        public string Title { get; private set; }

        public string Text { get; private set; }

        public void Setup(SuperToolTipSetupArgs args)
        {
            Title = args.Title.Text;
            Text = args.Contents.Text;
        }

        public override string ToString()
        {
            return string.IsNullOrEmpty(Title) ? Text : Title + Environment.NewLine + Text;
        }
    }

    public class ToolTipItem
    {
        public string Text { get; set; }

        public Image Image { get; set; }
    }

    public class SuperToolTipSetupArgs
    {
        public ToolTipItem Title { get; } = new ToolTipItem();

        public ToolTipItem Contents { get; } = new ToolTipItem();

        public ToolTipItem Footer { get; } = new ToolTipItem();
    }

    public class ToolTipControlInfo
    {
        public ToolTipControlInfo(object obj, string text)
        {
            Object = obj;
            Text = text;
        }

        public object Object { get; }

        public string Text { get; set; }

        public string Title { get; set; }
    }

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control selectedControl, Point controlMousePosition)
        {
            SelectedControl = selectedControl;
            ControlMousePosition = controlMousePosition;
        }

        public Control SelectedControl { get; }

        public Point ControlMousePosition { get; }

        public ToolTipControlInfo Info { get; set; }
    }

    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    /// <summary>
    /// Shows the tooltips of the controls that use it through a WinForms ToolTip. A control that
    /// asks for its tooltip per position (a grid, a tree) raises GetActiveObjectInfo as the mouse moves.
    /// </summary>
    public class ToolTipController : Component
    {
        private readonly ToolTip toolTip = new ToolTip();

        private readonly Dictionary<Control, string> lastText = new Dictionary<Control, string>();

        public ToolTipController()
        {
        }

        public ToolTipController(IContainer container)
        {
            container.Add(this);
        }

        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        public ToolTipAnchor ToolTipAnchor { get; set; }

        /// <summary>
        /// Sets the fixed tooltip text of a control.
        /// </summary>
        internal void SetToolTip(Control control, string text)
        {
            toolTip.SetToolTip(control, text);
        }

        /// <summary>
        /// Makes a control ask GetActiveObjectInfo for its tooltip at the mouse position; the
        /// owner is the control that the handlers are told of, source the part that has the mouse.
        /// </summary>
        internal void AttachPerPosition(Control owner, Control source)
        {
            source.MouseMove += (sender, e) => OnPerPositionMouseMove(owner, source, e);
        }

        private void OnPerPositionMouseMove(Control owner, Control control, MouseEventArgs e)
        {
            Point position = owner == control ? e.Location : owner.PointToClient(control.PointToScreen(e.Location));
            ToolTipControllerGetActiveObjectInfoEventArgs args = new ToolTipControllerGetActiveObjectInfoEventArgs(owner, position);
            GetActiveObjectInfo?.Invoke(this, args);
            string text = args.Info == null ? null : string.IsNullOrEmpty(args.Info.Title) ? args.Info.Text : args.Info.Title + Environment.NewLine + args.Info.Text;
            lastText.TryGetValue(control, out string previous);
            if (text != previous)
            {
                lastText[control] = text;
                toolTip.SetToolTip(control, text);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// A panel that pops up beside its owner control and hides when it loses focus.
    /// </summary>
    public class FlyoutPanel : UserControl, ISupportInitialize
    {
        public FlyoutPanel()
        {
            Visible = false;
        }

        public Control OwnerElement { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public void ShowPopup()
        {
            if (OwnerElement != null && Parent != null)
            {
                Point ownerLocation = Parent.PointToClient(OwnerElement.Parent.PointToScreen(OwnerElement.Location));
                Location = new Point(ownerLocation.X, ownerLocation.Y - Height);
            }
            Visible = true;
            BringToFront();
            Focus();
        }

        internal void HidePopup()
        {
            Visible = false;
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            HidePopup();
        }
    }

    /// <summary>
    /// The content of a FlyoutPanel; a click on one of its buttons closes the panel.
    /// </summary>
    public class FlyoutPanelControl : Panel, ISupportInitialize
    {
        public FlyoutPanel FlyoutPanel { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            e.Control.Click += (sender, args) => FlyoutPanel?.HidePopup();
        }
    }

    /// <summary>The property-grid category of a designer property.</summary>
    [AttributeUsage(AttributeTargets.All)]
    public sealed class DXCategoryAttribute : CategoryAttribute
    {
        public DXCategoryAttribute(string category) : base(category)
        {
        }
    }

    /// <summary>Category names for DXCategoryAttribute.</summary>
    public static class CategoryName
    {
        public const string Appearance = "Appearance";

        public const string Data = "Data";
    }
}

namespace DevExpress.Utils.Drawing
{
    internal static class NamespaceDoc
    {
    }
}

namespace DevExpress.Utils.Extensions
{
    internal static class NamespaceDoc
    {
    }
}

namespace DevExpress.Utils.Menu
{
    public class DXMenuItem
    {
        public DXMenuItem()
        {
        }

        public DXMenuItem(string caption)
        {
            Caption = caption;
        }

        public DXMenuItem(string caption, EventHandler click)
            : this(caption)
        {
            Click += click;
        }

        public event EventHandler Click;

        public string Caption { get; set; }

        public bool Enabled { get; set; } = true;

        public bool Visible { get; set; } = true;

        public object Tag { get; set; }

        public Image Image { get; set; }

        internal void PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }
    }

    public class DXMenuItemCollection : System.Collections.ObjectModel.Collection<DXMenuItem>
    {
    }

    /// <summary>
    /// A context menu's items.
    /// </summary>
    public class DXPopupMenu : DXMenuItem
    {
        public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();
    }
}

namespace DevExpress.Data
{
    public enum UnboundColumnType
    {
        Bound,
        Integer,
        Decimal,
        DateTime,
        String,
        Boolean,
        Object
    }

    public enum ColumnSortOrder
    {
        None,
        Ascending,
        Descending
    }

    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs(CollectionChangeAction action, int controllerRow)
        {
            Action = action;
            ControllerRow = controllerRow;
        }

        public CollectionChangeAction Action { get; }

        public int ControllerRow { get; }
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle
    {
        Flat,
        UltraFlat,
        Style3D,
        Office2003,
        Skin
    }

    /// <summary>
    /// Skin settings; kept and do nothing else.
    /// </summary>
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();

        public string SkinName { get; set; }

        public LookAndFeelStyle Style { get; set; }

        public bool UseDefaultLookAndFeel { get; set; } = true;

        public void SetSkinStyle(string skinName)
        {
            SkinName = skinName;
            Style = LookAndFeelStyle.Skin;
            Skins.SkinManager.Default.Register(skinName);
        }
    }
}

namespace DevExpress.Skins
{
    public class SkinContainer
    {
        public SkinContainer(string skinName)
        {
            SkinName = skinName;
        }

        public string SkinName { get; }
    }

    /// <summary>
    /// The skins known to the stand-in: the names that were set as skin styles.
    /// </summary>
    public class SkinManager
    {
        public static SkinManager Default { get; } = new SkinManager();

        /// <summary>
        /// This list holds only the names passed to UserLookAndFeel.SetSkinStyle, each once, unlike
        /// DevExpress, where every registered skin is listed whether or not it was ever set.
        /// </summary>
        public System.Collections.ObjectModel.Collection<SkinContainer> Skins { get; } = new System.Collections.ObjectModel.Collection<SkinContainer>();

        internal void Register(string skinName)
        {
            foreach (SkinContainer skin in Skins)
            {
                if (skin.SkinName == skinName)
                {
                    return;
                }
            }
            Skins.Add(new SkinContainer(skinName));
        }
    }
}

namespace DevExpress.UserSkins
{
    public static class BonusSkins
    {
        /// <summary>
        /// Registers nothing in this stub, unlike DevExpress, which adds the bonus skins to
        /// SkinManager here.
        /// </summary>
        public static void Register()
        {
        }
    }
}
