// Stand-in of DevExpress WinForms (bar manager, bars, bar items, popup menus, alerts) for building and running alleBex without DevExpress.

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle
    {
        None,
        Left,
        Top,
        Right,
        Bottom,
        Standalone
    }

    public enum BarItemPaintStyle
    {
        Standard,
        Caption,
        CaptionInMenu,
        CaptionGlyph
    }

    public enum BarItemVisibility
    {
        Always,
        Never,
        OnlyInCustomizing,
        OnlyInRuntime
    }

    public enum CheckBoxVisibility
    {
        None,
        BeforeText,
        AfterText
    }

    public enum BarItemContentAlignment
    {
        Default,
        Near,
        Center,
        Far
    }

    [Flags]
    public enum BarLinkUserDefines
    {
        None = 0,
        Caption = 1,
        PaintStyle = 2,
        Width = 4
    }

    [Flags]
    public enum BarCanDockStyle
    {
        None = 0,
        Floating = 1,
        Left = 2,
        Top = 4,
        Right = 8,
        Bottom = 16,
        Standalone = 32,
        All = 63
    }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    [Serializable]
    public class BarManagerCategory
    {
        public BarManagerCategory()
        {
        }

        public BarManagerCategory(string name, Guid guid)
        {
            Name = name;
            Guid = guid;
        }

        public string Name { get; set; }

        public Guid Guid { get; set; }
    }

    /// <summary>
    /// An item placed on a bar or in a popup menu: one link of a bar item, with its group start
    /// and paint style.
    /// </summary>
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item)
        {
            Item = item;
        }

        public LinkPersistInfo(BarItem item, bool beginGroup)
            : this(item)
        {
            BeginGroup = beginGroup;
        }

        /// <summary>
        /// The userDefine argument is ignored here and the paint style is always kept. In
        /// DevExpress, userDefine marks which of the link's own settings, such as PaintStyle,
        /// override the item's.
        /// </summary>
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, BarItemPaintStyle paintStyle)
            : this(item)
        {
            PaintStyle = paintStyle;
        }

        public BarItem Item { get; }

        internal bool BeginGroup { get; set; }

        public BarItemPaintStyle PaintStyle { get; }
    }

    public class LinksInfo : ItemCollection<LinkPersistInfo>
    {
    }

    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; } = true;

        public bool DisableCustomization { get; set; }

        public bool DrawBorder { get; set; } = true;

        public bool DrawDragBorder { get; set; } = true;

        public bool MultiLine { get; set; }

        public bool UseWholeRow { get; set; }
    }

    /// <summary>
    /// A tool bar shown as a ToolStrip in the bar dock control of its dock style (or its
    /// standalone dock control).
    /// </summary>
    public class Bar
    {
        private string text = string.Empty;

        public Bar()
        {
        }

        public Bar(BarManager manager)
        {
            manager.Bars.Add(this);
        }

        public BarManager Manager { get; internal set; }

        public string BarName { get; set; } = string.Empty;

        public string Text
        {
            get => text;
            set
            {
                text = value ?? string.Empty;
                if (ToolStrip != null)
                {
                    ToolStrip.Text = text;
                }
            }
        }

        public int DockCol { get; set; }

        public int DockRow { get; set; }

        public BarDockStyle DockStyle { get; set; }

        public BarCanDockStyle CanDockStyle { get; set; } = BarCanDockStyle.All;

        public Point FloatLocation { get; set; }

        public bool Visible { get; set; } = true;

        public bool AllowQuickCustomization { get; set; } = true;

        public StandaloneBarDockControl StandaloneBarDockControl { get; set; }

        public BarOptions OptionsBar { get; } = new BarOptions();

        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();

        internal ToolStrip ToolStrip { get; private set; }

        public void AddItem(BarItem item)
        {
            LinksPersistInfo.Add(new LinkPersistInfo(item));
            Manager?.Rebuild();
        }

        public void AddItems(BarItem[] items)
        {
            foreach (BarItem item in items)
            {
                LinksPersistInfo.Add(new LinkPersistInfo(item));
            }
            Manager?.Rebuild();
        }

        internal ToolStrip Build()
        {
            ToolStrip strip = new ToolStrip { Text = text, GripStyle = ToolStripGripStyle.Hidden, Dock = System.Windows.Forms.DockStyle.Fill, Stretch = true };
            BarItem.AddLinks(strip.Items, LinksPersistInfo, false);
            ToolStrip = strip;
            return strip;
        }
    }

    /// <summary>
    /// Base of the bar items: the caption, image and state that every link of the item shows,
    /// and the ItemClick event.
    /// </summary>
    public class BarItemImageOptions : ImageOptions
    {
    }

    public class BarItem : Component
    {
        private readonly List<ToolStripItem> links = new List<ToolStripItem>();

        private string caption = string.Empty;

        private bool enabled = true;

        private BarItemVisibility visibility;

        private string hint = string.Empty;

        public event ItemClickEventHandler ItemClick;

        public BarManager Manager { get; internal set; }

        public string Name { get; set; }

        public int Id { get; set; }

        public object Tag { get; set; }

        public string Description { get; set; }

        public Guid CategoryGuid { get; set; }

        public BarItemPaintStyle PaintStyle { get; set; }

        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();

        public StateAppearances ItemInMenuAppearance { get; } = new StateAppearances();

        public string Caption
        {
            get => caption;
            set
            {
                caption = value ?? string.Empty;
                UpdateLinks();
            }
        }

        public string Hint
        {
            get => hint;
            set
            {
                hint = value ?? string.Empty;
                UpdateLinks();
            }
        }

        public bool Enabled
        {
            get => enabled;
            set
            {
                enabled = value;
                UpdateLinks();
            }
        }

        public BarItemVisibility Visibility
        {
            get => visibility;
            set
            {
                visibility = value;
                UpdateLinks();
            }
        }

        public override string ToString()
        {
            return caption;
        }

        protected virtual void OnClick()
        {
            if (!enabled)
            {
                return;
            }
            ItemClickEventArgs args = new ItemClickEventArgs(this);
            ItemClick?.Invoke(this, args);
            Manager?.RaiseItemClick(args);
        }

        /// <summary>
        /// A ToolStrip item that shows this item in a bar or in a menu.
        /// </summary>
        protected virtual ToolStripItem CreateLink(bool inMenu)
        {
            ToolStripItem link = inMenu ? new ToolStripMenuItem() : (ToolStripItem)new ToolStripButton();
            link.Click += (sender, e) => OnClick();
            return link;
        }

        internal ToolStripItem AddLink(bool inMenu, BarItemPaintStyle paintStyle)
        {
            ToolStripItem link = CreateLink(inMenu);
            link.Tag = paintStyle;
            links.Add(link);
            link.Disposed += (sender, e) => links.Remove(link);
            UpdateLink(link);
            return link;
        }

        protected IEnumerable<ToolStripItem> Links => links;

        protected void UpdateLinks()
        {
            foreach (ToolStripItem link in links)
            {
                UpdateLink(link);
            }
        }

        protected virtual void UpdateLink(ToolStripItem link)
        {
            link.Text = caption;
            link.ToolTipText = string.IsNullOrEmpty(hint) ? caption : hint;
            link.Enabled = enabled;
            link.Visible = visibility != BarItemVisibility.Never && visibility != BarItemVisibility.OnlyInCustomizing;
            Image image = ImageOptions.Image ?? ImageOptions.LargeImage;
            if (image != null)
            {
                link.Image = image;
            }
            BarItemPaintStyle style = link.Tag is BarItemPaintStyle linkStyle && linkStyle != BarItemPaintStyle.Standard ? linkStyle : PaintStyle;
            bool inMenu = link.Owner is ToolStripDropDown || link is ToolStripMenuItem;
            if (image != null && (style == BarItemPaintStyle.Standard || (style == BarItemPaintStyle.CaptionInMenu && !inMenu)))
            {
                link.DisplayStyle = ToolStripItemDisplayStyle.Image;
            }
            else if (image != null && style != BarItemPaintStyle.Caption)
            {
                link.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            }
            else
            {
                link.DisplayStyle = ToolStripItemDisplayStyle.Text;
            }
        }

        internal static void AddLinks(ToolStripItemCollection target, IEnumerable<LinkPersistInfo> source, bool inMenu)
        {
            foreach (LinkPersistInfo info in source)
            {
                if (info.Item == null)
                {
                    continue;
                }
                if (info.BeginGroup && target.Count > 0)
                {
                    target.Add(new ToolStripSeparator());
                }
                target.Add(info.Item.AddLink(inMenu, info.PaintStyle));
            }
        }
    }

    public class BarButtonItem : BarItem
    {
        public BarButtonItem()
        {
        }

        public BarButtonItem(BarManager manager, string caption)
        {
            Caption = caption;
            manager.Items.Add(this);
        }

        public object DropDownControl { get; set; }
    }

    /// <summary>
    /// A two-state item; a click toggles Checked.
    /// </summary>
    public class BarCheckItem : BarItem
    {
        private bool isChecked;

        public event ItemClickEventHandler CheckedChanged;

        public CheckBoxVisibility CheckBoxVisibility { get; set; }

        /// <summary>
        /// GroupIndex has no effect in this stub: a click toggles only this item, whereas
        /// DevExpress unchecks the other items of the same non-zero group.
        /// </summary>
        public int GroupIndex { get; set; }

        public bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value)
                {
                    return;
                }
                isChecked = value;
                UpdateLinks();
                CheckedChanged?.Invoke(this, new ItemClickEventArgs(this));
            }
        }

        protected override void OnClick()
        {
            if (Enabled)
            {
                Checked = !Checked;
            }
            base.OnClick();
        }

        protected override void UpdateLink(ToolStripItem link)
        {
            base.UpdateLink(link);
            if (link is ToolStripButton button)
            {
                button.Checked = isChecked;
            }
            else if (link is ToolStripMenuItem menuItem)
            {
                menuItem.Checked = isChecked;
            }
        }
    }

    /// <summary>
    /// A caption shown as a ToolStripLabel.
    /// </summary>
    public class BarStaticItem : BarItem
    {
        protected override ToolStripItem CreateLink(bool inMenu)
        {
            // No Click handler is attached to the label, so ItemClick never fires for this item,
            // unlike a DevExpress BarStaticItem, which raises it when clicked.
            return new ToolStripLabel();
        }
    }

    /// <summary>
    /// An editor, made from the Edit repository item, hosted on a bar.
    /// </summary>
    public class BarEditItem : BarItem
    {
        private object editValue;

        private RepositoryItem edit;

        private readonly List<BaseEdit> editors = new List<BaseEdit>();

        public event EventHandler EditValueChanged;

        public int EditWidth { get; set; } = 100;

        public BarItemContentAlignment ContentHorizontalAlignment { get; set; }

        public RepositoryItem Edit
        {
            get => edit;
            set => edit = value;
        }

        public object EditValue
        {
            get => editValue;
            set
            {
                if (Equals(editValue, value))
                {
                    return;
                }
                editValue = value;
                foreach (BaseEdit editor in editors)
                {
                    editor.EditValue = value;
                }
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override ToolStripItem CreateLink(bool inMenu)
        {
            BaseEdit editor = edit != null ? edit.CreateEditor() : new TextEdit();
            if (edit != null)
            {
                editor.EditValueChanging += (sender, e) => edit.RaiseEditValueChanging(sender, e);
            }
            editor.EditValue = editValue;
            editor.Width = EditWidth;
            editor.EditValueChanged += (sender, e) => EditValue = editor.EditValue;
            editors.Add(editor);
            ToolStripControlHost host = new ToolStripControlHost(editor) { AutoSize = false, Width = EditWidth + 4 };
            host.Disposed += (sender, e) => editors.Remove(editor);
            return host;
        }

        protected override void UpdateLink(ToolStripItem link)
        {
            link.ToolTipText = string.IsNullOrEmpty(Hint) ? Caption : Hint;
            link.Enabled = Enabled;
            link.Visible = Visibility != BarItemVisibility.Never;
        }
    }

    public class BarItems : ItemCollection<BarItem>
    {
        private readonly BarManager manager;

        internal BarItems(BarManager manager)
        {
            this.manager = manager;
        }


        public BarItem this[string name] => this.FirstOrDefault(item => item.Name == name);

        protected override void InsertItem(int index, BarItem item)
        {
            item.Manager = manager;
            base.InsertItem(index, item);
        }
    }

    public class Bars : ItemCollection<Bar>
    {
        private readonly BarManager manager;

        internal Bars(BarManager manager)
        {
            this.manager = manager;
        }


        public Bar this[string name] => this.FirstOrDefault(bar => bar.BarName == name);

        protected override void InsertItem(int index, Bar item)
        {
            item.Manager = manager;
            base.InsertItem(index, item);
        }
    }

    public class BarDockControls : Collection<BarDockControl>
    {
        private static readonly BarDockStyle[] Order = { BarDockStyle.Top, BarDockStyle.Bottom, BarDockStyle.Left, BarDockStyle.Right };

        private readonly BarManager manager;

        internal BarDockControls(BarManager manager)
        {
            this.manager = manager;
        }

        /// <summary>
        /// The dock controls that are not standalone stand at the top, bottom, left and right, in
        /// the order they are added.
        /// </summary>
        protected override void InsertItem(int index, BarDockControl item)
        {
            base.InsertItem(index, item);
            item.Manager = manager;
            if (!(item is StandaloneBarDockControl) && item.DockStyle == BarDockStyle.None)
            {
                int position = this.Count(control => !(control is StandaloneBarDockControl)) - 1;
                item.DockStyle = position < Order.Length ? Order[position] : BarDockStyle.Top;
            }
        }
    }

    public class BarManagerCategoryCollection : ItemCollection<BarManagerCategory>
    {
    }

    /// <summary>
    /// Holds the bars and items of a form; at the end of initialisation each bar is built as a
    /// ToolStrip in its dock control.
    /// </summary>
    public class BarManager : Component, ISupportInitialize
    {
        private int initCount;

        public BarManager()
        {
            Bars = new Bars(this);
            Items = new BarItems(this);
            DockControls = new BarDockControls(this);
        }

        public BarManager(IContainer container)
            : this()
        {
            container.Add(this);
        }

        public event ItemClickEventHandler ItemClick;

        public Bars Bars { get; }

        public BarItems Items { get; }

        public BarDockControls DockControls { get; }

        public BarManagerCategoryCollection Categories { get; } = new BarManagerCategoryCollection();

        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();

        public RepositoryItemCollection Repository { get; } = new RepositoryItemCollection();

        public Control Form { get; set; }

        public Bar MainMenu { get; set; }

        public int MaxItemId { get; set; }

        public object Images { get; set; }

        public bool AllowCustomization { get; set; } = true;

        public bool AllowQuickCustomization { get; set; } = true;

        public bool AllowMoveBarOnToolbar { get; set; } = true;

        public bool AllowShowToolbarsPopup { get; set; } = true;

        public void BeginInit()
        {
            initCount++;
        }

        public void EndInit()
        {
            if (initCount > 0)
            {
                initCount--;
            }
            Rebuild();
        }

        internal void RaiseItemClick(ItemClickEventArgs e)
        {
            ItemClick?.Invoke(this, e);
        }

        /// <summary>
        /// Builds every bar into the dock control where it stands.
        /// </summary>
        internal void Rebuild()
        {
            if (initCount > 0)
            {
                return;
            }
            foreach (BarDockControl dockControl in DockControls)
            {
                dockControl.ClearBars();
            }
            foreach (Bar bar in Bars.OrderBy(b => b.DockRow).ThenBy(b => b.DockCol))
            {
                if (!bar.Visible)
                {
                    continue;
                }
                // A standalone bar with no standalone dock control of its own stands at the top.
                BarDockControl target = bar.DockStyle == BarDockStyle.Standalone && bar.StandaloneBarDockControl != null
                    ? bar.StandaloneBarDockControl
                    : DockControls.FirstOrDefault(control => !(control is StandaloneBarDockControl) && control.DockStyle == (bar.DockStyle == BarDockStyle.Standalone ? BarDockStyle.Top : bar.DockStyle));
                // A bar docked None finds no dock control here unless one was set to None, so it
                // is left out; DevExpress shows such a bar floating at FloatLocation.
                target?.AddBar(bar.Build());
            }
        }
    }

    /// <summary>
    /// The area at one side of the form (or a standalone place) that holds bars.
    /// </summary>
    public class BarDockControl : Control
    {
        private BarDockStyle dockStyle;

        public BarDockControl()
        {
            SetStyle(ControlStyles.Selectable, false);
            TabStop = false;
            Size = new Size(0, 0);
        }

        public BarManager Manager { get; set; }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public BarDockStyle DockStyle
        {
            get => dockStyle;
            set
            {
                dockStyle = value;
                switch (value)
                {
                    case BarDockStyle.Top:
                        Dock = System.Windows.Forms.DockStyle.Top;
                        break;
                    case BarDockStyle.Bottom:
                        Dock = System.Windows.Forms.DockStyle.Bottom;
                        break;
                    case BarDockStyle.Left:
                        Dock = System.Windows.Forms.DockStyle.Left;
                        break;
                    case BarDockStyle.Right:
                        Dock = System.Windows.Forms.DockStyle.Right;
                        break;
                }
            }
        }

        internal void ClearBars()
        {
            while (Controls.Count > 0)
            {
                Control control = Controls[0];
                Controls.RemoveAt(0);
                control.Dispose();
            }
            UpdateSize();
        }

        internal void AddBar(ToolStrip strip)
        {
            bool vertical = dockStyle == BarDockStyle.Left || dockStyle == BarDockStyle.Right;
            strip.Dock = vertical ? System.Windows.Forms.DockStyle.Left : System.Windows.Forms.DockStyle.Top;
            if (vertical)
            {
                strip.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
            }
            Controls.Add(strip);
            strip.BringToFront();
            UpdateSize();
        }

        protected virtual void UpdateSize()
        {
            if (dockStyle == BarDockStyle.Left || dockStyle == BarDockStyle.Right)
            {
                Width = Controls.Cast<Control>().Sum(control => control.PreferredSize.Width);
            }
            else if (dockStyle != BarDockStyle.Standalone)
            {
                Height = Controls.Cast<Control>().Sum(control => control.PreferredSize.Height);
            }
        }
    }

    /// <summary>
    /// A bar dock control that the form places itself.
    /// </summary>
    public class StandaloneBarDockControl : BarDockControl
    {
        public StandaloneBarDockControl()
        {
            DockStyle = BarDockStyle.Standalone;
        }
    }

    /// <summary>
    /// A context menu of bar items, shown as a ContextMenuStrip.
    /// </summary>
    public class PopupMenu : Component, ISupportInitialize
    {
        private ContextMenuStrip menu;

        public PopupMenu()
        {
        }

        public PopupMenu(BarManager manager)
        {
            Manager = manager;
        }

        public PopupMenu(IContainer container)
        {
            container.Add(this);
        }

        public BarManager Manager { get; set; }

        public string Name { get; set; }

        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();

        public bool Visible => menu != null && menu.Visible;

        public void AddItem(BarItem item)
        {
            LinksPersistInfo.Add(new LinkPersistInfo(item));
        }

        public void AddItems(BarItem[] items)
        {
            foreach (BarItem item in items)
            {
                LinksPersistInfo.Add(new LinkPersistInfo(item));
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// Shows the menu at a point of the screen.
        /// </summary>
        public void ShowPopup(Point position)
        {
            menu?.Dispose();
            menu = new ContextMenuStrip();
            BarItem.AddLinks(menu.Items, LinksPersistInfo, true);
            menu.Show(position);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                menu?.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.XtraBars.Alerter
{
    public class AlertClickEventArgs : EventArgs
    {
        public AlertClickEventArgs(AlertInfo info)
        {
            Info = info;
        }

        public AlertInfo Info { get; }
    }

    public delegate void AlertClickEventHandler(object sender, AlertClickEventArgs e);

    public class AlertInfo
    {
        public AlertInfo(string caption, string text)
        {
            Caption = caption;
            Text = text;
        }

        public string Caption { get; }

        public string Text { get; }

        public object Tag { get; set; }
    }

    /// <summary>
    /// Shows short notes in a small window at the bottom right of the screen.
    /// </summary>
    public class AlertControl : Component
    {
        public AlertControl()
        {
        }

        public AlertControl(IContainer container)
        {
            container.Add(this);
        }

        public event AlertClickEventHandler AlertClick;

        public int AutoFormDelay { get; set; } = 7000;

        public void Show(Form owner, string caption, string text)
        {
            AlertInfo info = new AlertInfo(caption, text);
            Form form = new Form
            {
                Text = caption,
                FormBorderStyle = FormBorderStyle.FixedToolWindow,
                StartPosition = FormStartPosition.Manual,
                ShowInTaskbar = false,
                TopMost = true,
                Size = new Size(320, 120)
            };
            Label label = new Label { Text = text, Dock = DockStyle.Fill, Padding = new Padding(8) };
            label.Click += (sender, e) => AlertClick?.Invoke(this, new AlertClickEventArgs(info));
            form.Controls.Add(label);
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            form.Location = new Point(area.Right - form.Width - 8, area.Bottom - form.Height - 8);
            Timer timer = new Timer { Interval = Math.Max(1, AutoFormDelay) };
            timer.Tick += (sender, e) =>
            {
                timer.Dispose();
                form.Close();
            };
            form.FormClosed += (sender, e) => form.Dispose();
            form.Show(owner);
            timer.Start();
        }

        /// <summary>
        /// hotTrackedText, image, tag and autoHeight are dropped, so AlertClick's Info.Tag starts
        /// null. DevExpress shows the image and passes the tag on in AlertInfo.
        /// </summary>
        public void Show(Form owner, string caption, string text, string hotTrackedText, Image image, object tag, bool autoHeight) => Show(owner, caption, text);
    }
}

namespace DevExpress.XtraBars.Navigation
{
    public class SelectedPageChangedEventArgs : EventArgs
    {
        public SelectedPageChangedEventArgs(NavigationPageBase page)
        {
            Page = page;
        }

        public NavigationPageBase Page { get; }
    }

    public delegate void SelectedPageChangedEventHandler(object sender, SelectedPageChangedEventArgs e);

    public class NavigationPageBase : TabPage
    {
        public string Caption
        {
            get => Text;
            set => Text = value;
        }

        public ImageOptions ImageOptions { get; } = new ImageOptions();
    }

    public class TabNavigationPage : NavigationPageBase
    {
    }

    public class NavigationPageCollection : ItemCollection<NavigationPageBase>
    {
        private readonly TabPane owner;

        internal NavigationPageCollection(TabPane owner)
        {
            this.owner = owner;
        }


        protected override void InsertItem(int index, NavigationPageBase item)
        {
            base.InsertItem(index, item);
            owner.TabPages.Insert(index, item);
        }

        protected override void RemoveItem(int index)
        {
            owner.TabPages.Remove(this[index]);
            base.RemoveItem(index);
        }
    }

    /// <summary>
    /// Pages with tab headers, over a WinForms TabControl.
    /// </summary>
    public class TabPane : TabControl, ISupportInitialize
    {
        private NavigationPageBase selectedPage;

        public TabPane()
        {
            Pages = new NavigationPageCollection(this);
        }

        public event SelectedPageChangedEventHandler SelectedPageChanged;

        public NavigationPageCollection Pages { get; }

        public Size RegularSize { get; set; }

        public NavigationPageBase SelectedPage
        {
            get => SelectedTab as NavigationPageBase;
            set => SelectedTab = value;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            selectedPage = SelectedPage;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            SelectedPageChanged?.Invoke(this, new SelectedPageChangedEventArgs(SelectedPage));
        }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    internal static class NamespaceDoc
    {
    }
}
