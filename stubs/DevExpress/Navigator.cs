// Stand-in of DevExpress WinForms (the data navigator below a grid) for building and running alleBex without DevExpress.

using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public enum NavigatorButtonType
    {
        Custom,
        First,
        PrevPage,
        Prev,
        Next,
        NextPage,
        Last,
        Append,
        Remove,
        Edit,
        EndEdit,
        CancelEdit
    }

    /// <summary>
    /// A button of the navigator; a change of its settings redraws the navigator.
    /// </summary>
    public abstract class NavigatorButtonBase
    {
        private string hint = string.Empty;

        private int imageIndex = -1;

        private bool enabled = true;

        private bool visible = true;

        internal NavigatorButtonBase(NavigatorButtonType buttonType)
        {
            ButtonType = buttonType;
        }

        internal event EventHandler Changed;

        public NavigatorButtonType ButtonType { get; }

        public object Tag { get; set; }

        public ImageOptions ImageOptions { get; } = new ImageOptions();

        public string Hint
        {
            get => hint;
            set
            {
                hint = value ?? string.Empty;
                OnChanged();
            }
        }

        public int ImageIndex
        {
            get => imageIndex;
            set
            {
                imageIndex = value;
                OnChanged();
            }
        }

        public bool Enabled
        {
            get => enabled;
            set
            {
                enabled = value;
                OnChanged();
            }
        }

        public bool Visible
        {
            get => visible;
            set
            {
                visible = value;
                OnChanged();
            }
        }

        protected void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class NavigatorButton : NavigatorButtonBase
    {
        internal NavigatorButton(NavigatorButtonType buttonType)
            : base(buttonType)
        {
        }
    }

    public class NavigatorCustomButton : NavigatorButtonBase
    {
        public NavigatorCustomButton()
            : base(NavigatorButtonType.Custom)
        {
        }

        public event EventHandler Click;

        internal void RaiseClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }
    }

    public class NavigatorCustomButtons : Collection<NavigatorCustomButton>
    {
        internal event EventHandler Changed;

        public NavigatorCustomButton Add()
        {
            NavigatorCustomButton button = new NavigatorCustomButton();
            Add(button);
            return button;
        }

        protected override void InsertItem(int index, NavigatorCustomButton item)
        {
            base.InsertItem(index, item);
            item.Changed += (sender, e) => Changed?.Invoke(this, EventArgs.Empty);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// The standard buttons of the navigator and the custom ones after them.
    /// </summary>
    public class NavigatorButtons
    {
        private ImageList imageList;

        internal NavigatorButtons()
        {
            First = new NavigatorButton(NavigatorButtonType.First);
            PrevPage = new NavigatorButton(NavigatorButtonType.PrevPage) { Visible = false };
            Prev = new NavigatorButton(NavigatorButtonType.Prev);
            Next = new NavigatorButton(NavigatorButtonType.Next);
            NextPage = new NavigatorButton(NavigatorButtonType.NextPage) { Visible = false };
            Last = new NavigatorButton(NavigatorButtonType.Last);
            Append = new NavigatorButton(NavigatorButtonType.Append);
            Remove = new NavigatorButton(NavigatorButtonType.Remove);
            Edit = new NavigatorButton(NavigatorButtonType.Edit);
            EndEdit = new NavigatorButton(NavigatorButtonType.EndEdit);
            CancelEdit = new NavigatorButton(NavigatorButtonType.CancelEdit);
            foreach (NavigatorButton button in StandardButtons)
            {
                button.Changed += (sender, e) => Changed?.Invoke(this, EventArgs.Empty);
            }
            CustomButtons.Changed += (sender, e) => Changed?.Invoke(this, EventArgs.Empty);
        }

        internal event EventHandler Changed;

        public NavigatorButton First { get; }

        /// <summary>
        /// PrevPage and NextPage are internal in this stub and so cannot be reached by callers,
        /// unlike DevExpress, where both are public.
        /// </summary>
        internal NavigatorButton PrevPage { get; }

        internal NavigatorButton Prev { get; }

        public NavigatorButton Next { get; }

        internal NavigatorButton NextPage { get; }

        public NavigatorButton Last { get; }

        public NavigatorButton Append { get; }

        public NavigatorButton Remove { get; }

        public NavigatorButton Edit { get; }

        public NavigatorButton EndEdit { get; }

        public NavigatorButton CancelEdit { get; }

        public NavigatorCustomButtons CustomButtons { get; } = new NavigatorCustomButtons();

        public ImageList ImageList
        {
            get => imageList;
            set
            {
                imageList = value;
                Changed?.Invoke(this, EventArgs.Empty);
            }
        }

        internal NavigatorButton[] StandardButtons => new[] { First, PrevPage, Prev, Next, NextPage, Last, Append, Remove, Edit, EndEdit, CancelEdit };
    }

    public class NavigatorButtonClickEventArgs : EventArgs
    {
        public NavigatorButtonClickEventArgs(NavigatorButtonBase button)
        {
            Button = button;
        }

        public NavigatorButtonBase Button { get; }

        public bool Handled { get; set; }
    }

    public delegate void NavigatorButtonClickEventHandler(object sender, NavigatorButtonClickEventArgs e);

    /// <summary>
    /// A row of small buttons; a click raises ButtonClick, and the owner does the button's
    /// standard action unless a handler set Handled.
    /// </summary>
    public class ControlNavigator : FlowLayoutPanel
    {
        private readonly ToolTip toolTip = new ToolTip();

        public ControlNavigator()
        {
            Buttons.Changed += (sender, e) => Rebuild();
            Height = 26;
            WrapContents = false;
            Rebuild();
        }

        public event NavigatorButtonClickEventHandler ButtonClick;

        internal event EventHandler<NavigatorButtonClickEventArgs> DefaultAction;

        public NavigatorButtons Buttons { get; } = new NavigatorButtons();

        /// <summary>
        /// In this stub ToolTipController is only stored and never used, so hints always show
        /// through the plain ToolTip, whereas DevExpress shows them through the controller that is
        /// set.
        /// </summary>
        public ToolTipController ToolTipController { get; set; }

        private void PerformClick(NavigatorButtonBase button)
        {
            (button as NavigatorCustomButton)?.RaiseClick();
            NavigatorButtonClickEventArgs args = new NavigatorButtonClickEventArgs(button);
            ButtonClick?.Invoke(this, args);
            if (!args.Handled)
            {
                DefaultAction?.Invoke(this, args);
            }
        }

        private void Rebuild()
        {
            SuspendLayout();
            foreach (Control control in Controls.Cast<Control>().ToArray())
            {
                control.Dispose();
            }
            foreach (NavigatorButtonBase button in Buttons.StandardButtons.Cast<NavigatorButtonBase>().Concat(Buttons.CustomButtons))
            {
                if (!button.Visible)
                {
                    continue;
                }
                NavigatorButtonBase current = button;
                Image image = current.ImageOptions.Image;
                if (image == null && Buttons.ImageList != null && current.ImageIndex >= 0 && current.ImageIndex < Buttons.ImageList.Images.Count)
                {
                    image = Buttons.ImageList.Images[current.ImageIndex];
                }
                // A standard button with no image shows a short text in this stub, whereas
                // DevExpress draws its own built-in images for these buttons.
                Button control = new Button
                {
                    Size = new Size(24, 22),
                    Margin = new Padding(1),
                    Enabled = current.Enabled,
                    Image = image,
                    Text = image == null ? GetText(current.ButtonType) : string.Empty,
                    FlatStyle = FlatStyle.Flat,
                    Tag = current
                };
                control.FlatAppearance.BorderSize = 0;
                control.Click += (sender, e) => PerformClick(current);
                toolTip.SetToolTip(control, current.Hint);
                Controls.Add(control);
            }
            ResumeLayout();
        }

        private static string GetText(NavigatorButtonType type)
        {
            switch (type)
            {
                case NavigatorButtonType.First:
                    return "|<";
                case NavigatorButtonType.PrevPage:
                    return "<<";
                case NavigatorButtonType.Prev:
                    return "<";
                case NavigatorButtonType.Next:
                    return ">";
                case NavigatorButtonType.NextPage:
                    return ">>";
                case NavigatorButtonType.Last:
                    return ">|";
                case NavigatorButtonType.Append:
                    return "+";
                case NavigatorButtonType.Remove:
                    return "-";
                case NavigatorButtonType.Edit:
                    return "e";
                case NavigatorButtonType.EndEdit:
                    return "v";
                case NavigatorButtonType.CancelEdit:
                    return "x";
                default:
                    return string.Empty;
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
}
