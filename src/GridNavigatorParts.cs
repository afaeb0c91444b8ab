using System;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Input;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

namespace alleBex
{
    internal static partial class Helpers
    {
        /// <summary>
        /// A new, empty image list for the buttons of a grid navigator.
        /// </summary>
        public static ImageList PicturesListBuild() => new ImageList();
    }

    /// <summary>
    /// The indexes of the grid navigator's images, in the order the navigator adds them.
    /// </summary>
    internal static class ElementDataManager
    {
        public const int PictureAdd = 0;
        public const int PictureRemove = 1;
        public const int PictureDuplicate = 2;
        public const int PictureExport = 3;
        public const int PictureGridStates = 4;
    }

    /// <summary>
    /// The tags of the grid navigator's own buttons.
    /// </summary>
    internal enum ElementButtons
    {
        GridStates,
        GridStatesSpacer,
    }

    internal enum alleBexCustomNavigatorButtons
    {
        BulkEditButton,
    }

    internal static class NavigatorButtonBinder
    {
        /// <summary>
        /// A click on the button runs the command with the parameter the factory gives, when the
        /// command can run.
        /// </summary>
        public static void Bind(NavigatorCustomButton button, ICommand command, Func<object> parameterFactory)
        {
            button.Click += (sender, e) =>
            {
                object parameter = parameterFactory?.Invoke();
                if (command.CanExecute(parameter))
                {
                    command.Execute(parameter);
                }
            };
        }

        public static void BindClick(this NavigatorCustomButton button, ICommand command, Func<object> parameterFactory) => Bind(button, command, parameterFactory);
    }

    internal static class ObjectFactoryHolder
    {
        /// <summary>
        /// Gives no command parameter.
        /// </summary>
        public static readonly Func<object> ObjectFactory = () => null;
    }

    internal static class GridHelpers
    {
        /// <summary>
        /// Adds the conditional formatting item to the column menu.
        /// </summary>
        public static void EnableAdvancedMenu(GridView view)
        {
            view.OptionsMenu.ShowConditionalFormattingItem = true;
        }
    }

    internal static class GridLayoutNames
    {
        /// <summary>
        /// The name that a grid's saved layouts are kept under: the type of the form or pane that
        /// holds it and the view's name, e.g. "RenumberConfiguration.RulesGridView".
        /// </summary>
        public static string GetLayoutName(GridView view, Control parent)
        {
            Control host = CenterRodCheckFinder.GetParentControls(parent ?? view.GridControl).Last();
            return string.Concat(host.GetType().Name, ".", view.Name);
        }
    }

    internal sealed class alleBexAllNames
    {
        public static alleBexAllNames Instance { get; } = new alleBexAllNames();

        /// <summary>
        /// The text that the bulk-edit hint ends with; none is known, so it is empty.
        /// </summary>
        public string Current => string.Empty;
    }
}
