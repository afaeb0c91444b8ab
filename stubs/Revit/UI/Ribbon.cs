// Stand-in of the Revit API (ribbon panels, buttons and their data) for building and running alleBex without Revit.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Input;
using System.Windows.Media;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI
{
    public enum ContextualHelpType
    {
        /// <summary>
        /// Only Url exists in this stub; Revit's ContextualHelpType also has other kinds, such as a
        /// context id or a help file.
        /// </summary>
        Url,
    }

    public class ContextualHelp
    {
        public ContextualHelp(ContextualHelpType helpType, string helpPath)
        {
            HelpType = helpType;
            HelpPath = helpPath;
        }

        public ContextualHelpType HelpType { get; }

        public string HelpPath { get; }
    }

    public abstract class RibbonItemData
    {
        protected RibbonItemData(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public string ToolTip { get; set; }

        public ImageSource ToolTipImage { get; set; }

        internal ContextualHelp ContextualHelp { get; private set; }

        public void SetContextualHelp(ContextualHelp contextualHelp)
        {
            ContextualHelp = contextualHelp;
        }
    }

    public abstract class ButtonData : RibbonItemData
    {
        protected ButtonData(string name, string text)
            : base(name)
        {
            Text = text;
        }

        public string Text { get; set; }

        public ImageSource Image { get; set; }

        public ImageSource LargeImage { get; set; }
    }

    public class PushButtonData : ButtonData
    {
        public PushButtonData(string name, string text, string assemblyName, string className)
            : base(name, text)
        {
            AssemblyName = assemblyName;
            ClassName = className;
        }

        public string AssemblyName { get; set; }

        public string ClassName { get; set; }

        public string AvailabilityClassName { get; set; }
    }

    public class PulldownButtonData : ButtonData
    {
        public PulldownButtonData(string name, string text)
            : base(name, text)
        {
        }
    }

    public class SplitButtonData : PulldownButtonData
    {
        public SplitButtonData(string name, string text)
            : base(name, text)
        {
        }
    }

    /// <summary>
    /// An item on a panel, made from its data.
    /// </summary>
    public abstract class RibbonItem
    {
        internal RibbonItem(RibbonItemData data)
        {
            Name = data.Name;
        }

        public string Name { get; }

        public bool Enabled { get; set; } = true;

        public bool Visible { get; set; } = true;

        public string ToolTip { get; set; }

        internal static RibbonItem Create(RibbonItemData data)
        {
            if (data is SplitButtonData splitButtonData)
            {
                return new SplitButton(splitButtonData);
            }
            if (data is PulldownButtonData pulldownButtonData)
            {
                return new PulldownButton(pulldownButtonData);
            }
            return new PushButton((PushButtonData)data);
        }
    }

    /// <summary>
    /// A button keeps the AdWindows item that draws it.
    /// </summary>
    public abstract class RibbonButton : RibbonItem
    {
        readonly Autodesk.Windows.RibbonButton ribbonItem;

        internal RibbonButton(ButtonData data, Autodesk.Windows.RibbonButton ribbonItem)
            : base(data)
        {
            Image = data.Image;
            LargeImage = data.LargeImage;
            this.ribbonItem = ribbonItem;
        }

        public ImageSource Image { get; set; }

        public ImageSource LargeImage { get; set; }

        public Autodesk.Windows.RibbonButton GetRibbonItem()
        {
            return ribbonItem;
        }
    }

    public class PushButton : RibbonButton
    {
        internal PushButton(PushButtonData data)
            : base(data, new Autodesk.Windows.RibbonButton())
        {
            ClassName = data.ClassName;
            GetRibbonItem().CommandHandler = new ExternalCommandHandler(data.AssemblyName, data.ClassName);
        }

        public string ClassName { get; }
    }

    /// <summary>
    /// What a click on a push button does: create the button's command class and execute it.
    /// </summary>
    class ExternalCommandHandler : ICommand
    {
        readonly string assemblyName;
        readonly string className;

        public ExternalCommandHandler(string assemblyName, string className)
        {
            this.assemblyName = assemblyName;
            this.className = className;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            var command = (IExternalCommand)Activator.CreateInstance(Assembly.LoadFrom(assemblyName).GetType(className, true));
            string message = null;
            var result = command.Execute(new ExternalCommandData(UIApplication.Current), ref message, new ElementSet());
            Console.WriteLine(className + ": " + result + (string.IsNullOrEmpty(message) ? "" : " " + message));
        }
    }

    public class PulldownButton : RibbonButton
    {
        readonly List<PushButton> items = new List<PushButton>();

        internal PulldownButton(PulldownButtonData data)
            : base(data, new Autodesk.Windows.RibbonListButton())
        {
        }

        public PushButton AddPushButton(PushButtonData buttonData)
        {
            var button = new PushButton(buttonData);
            items.Add(button);
            return button;
        }

        /// <summary>
        /// A separator only draws a line between the items; there is nothing to keep.
        /// </summary>
        public void AddSeparator()
        {
        }

        public IList<PushButton> GetItems()
        {
            return items.ToArray();
        }
    }

    public class SplitButton : PulldownButton
    {
        internal SplitButton(SplitButtonData data)
            : base(data)
        {
        }

        public PushButton CurrentButton { get; set; }

        public bool IsSynchronizedWithCurrentItem { get; set; }
    }

    /// <summary>
    /// A panel on a ribbon tab. Name is the key it was created under; Title is the caption shown.
    /// </summary>
    public class RibbonPanel
    {
        readonly List<RibbonItem> items = new List<RibbonItem>();

        internal RibbonPanel(string name)
        {
            Name = name;
            Title = name;
        }

        public string Name { get; }

        public string Title { get; set; }

        public bool Visible { get; set; } = true;

        public RibbonItem AddItem(RibbonItemData itemData)
        {
            var item = RibbonItem.Create(itemData);
            items.Add(item);
            return item;
        }

        /// <summary>
        /// The items are added one after another as separate panel items, as AddItem does; Revit
        /// stacks them in one column.
        /// </summary>
        public IList<RibbonItem> AddStackedItems(RibbonItemData item1, RibbonItemData item2)
        {
            return new[] { AddItem(item1), AddItem(item2) };
        }

        public IList<RibbonItem> AddStackedItems(RibbonItemData item1, RibbonItemData item2, RibbonItemData item3)
        {
            return new[] { AddItem(item1), AddItem(item2), AddItem(item3) };
        }

        public IList<RibbonItem> GetItems()
        {
            return items.ToArray();
        }
    }
}
