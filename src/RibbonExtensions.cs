/*
 * Extension methods that build Revit ribbon UI from RibbonCommandBase subclasses: they find or
 * create panels, add push buttons, split buttons and stacked rows, and fill pulldowns. Each
 * command supplies its own ButtonData through CreateButtonData, usually with StreamHolder2.Stream
 * as the image. After Revit creates each item, its Autodesk.Windows counterpart from GetRibbonItem
 * is adjusted. Flag and size values come from ConstantTable lookups, and name fragments come from
 * ParameterIds lookups. A separate helper may map a culture to a different CultureInfo built from
 * a substring of its name.
 */
using Autodesk.Revit.UI;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace alleBex
{
    internal static class RibbonExtensions
    {
        /// <summary>
        /// Opened once, when the class is first used, and handed out unchanged by
        /// SmallSettingsIcon; GetManifestResourceStream returns null if no resource matches the
        /// name.
        /// </summary>
        static readonly Stream smallSettingsIcon = Assembly.GetExecutingAssembly().GetManifestResourceStream(ParameterIds.ReadString(97925));

        public static RibbonPanel GetOrCreatePanel(this UIControlledApplication application, string tabName, string panelTitle)
        {
            // The lookup key is a prefix joined to the title with one substring removed, so
            // repeated calls with the same tab and title find the existing panel instead of adding
            // a second one.
            var panelName = string.Concat(ParameterIds.ReadString(97914), panelTitle.Replace(ParameterIds.ReadString(4653), ""));
            var panel = application.GetRibbonPanels(tabName).FirstOrDefault(pn => pn.Name == panelName);
            if (panel is null)
            {
                panel = application.CreateRibbonPanel(tabName, panelName);
                // Only a newly created panel gets the caller's unmodified title as its displayed
                // text.
                panel.Title = panelTitle;
            }
            return panel;
        }

        public static Stream SmallSettingsIcon => smallSettingsIcon;

        public static PushButton AddButton<TRevitCommand>(this RibbonPanel panel, bool showText = true, bool smallImage = false, Stream customImage = null) where TRevitCommand : RibbonCommandBase, new()
        {
            // A new command instance is made just to read its mode and build its button data.
            var command = new TRevitCommand();
            if (command.IsDevelopmentMode)
            {
                // In development mode the button is added only if this check passes; otherwise
                // nothing reaches the panel and callers get null.
                if (!Holder0722.Invoke(StaticHolder1293.Invoke()))
                {
                    return null;
                }
            }
            // The cast holds only when the command's button data produces a push button.
            PushButton E = (PushButton)panel.AddItem(command.CreateButtonData(customImage));
            Autodesk.Windows.RibbonButton item = E.GetRibbonItem();
            if (!showText)
            {
                // ShowText is left at Revit's default unless the caller turned text off.
                item.ShowText = ConstantTable.ReadInt32(22400) != 0;
            }
            if (smallImage)
            {
                // Small-image buttons also get a table-driven orientation, and InstanceHolder10714
                // is applied with the command's InternalName.
                item.Orientation = (System.Windows.Controls.Orientation)ConstantTable.ReadInt32(22404);
                InstanceHolder10714.Invoke(item, command.InternalName);
            }

            return E;
        }

        /// <summary>
        /// This always uses StreamHolder2.Stream, since a split-button member has no custom-image
        /// option.
        /// </summary>
        public static PushButton AddButton<TRevitCommand>(this SplitButton splitButton) where TRevitCommand : RibbonCommandBase, new() => splitButton.AddPushButton(new TRevitCommand().CreateButtonData(StreamHolder2.Stream));

        public static (SplitButton, Dictionary<RibbonCommandBase, RibbonButton>) CreateSplitButton(this RibbonPanel panel, string name, bool addPadding, params RibbonCommandBase[] commands)
        {
            // The same name serves as both the internal name and the visible text.
            var splitButton = (SplitButton)panel.AddItem(new SplitButtonData(name, name));
            var items = new Dictionary<RibbonCommandBase, RibbonButton>();
            // Null entries become separators and the rest become buttons, each mapped from its
            // command; Dictionary.Add throws if the same command instance appears twice.
            for (var i = ConstantTable.ReadInt32(22408); i < commands.Length; i += ConstantTable.ReadInt32(22412))
            {
                var command = commands[i];

                if (command is null)
                {
                    splitButton.AddSeparator();
                }
                else
                {
                    items.Add(command, splitButton.AddPushButton(command.CreateButtonData(StreamHolder2.Stream)));
                }
            }

            if (addPadding)
            {
                // The current button is set to the first member only if the split button has any
                // items at all.
                if (splitButton.GetItems().Any())
                {
                    splitButton.CurrentButton = splitButton.GetItems().First();
                    splitButton.IsSynchronizedWithCurrentItem = ConstantTable.ReadInt32(22416) != 0;
                }
            }
            return (splitButton, items);
        }

        public static void ConfigureSplitButton(this SplitButton splitButton)
        {
            // First() throws InvalidOperationException on a split button with no items.
            var pushButton = splitButton.GetItems().First();
            InstanceHolder73.Invoke(pushButton, ConstantTable.ReadInt32(22420) != 0);
            PushButtonFlagSetter.Invoke(pushButton, ConstantTable.ReadInt32(22424) != 0);
        }

        /// <summary>
        /// This is a two-high stack with text hidden by default, while the three-high overload
        /// below shows text by default.
        /// </summary>
        public static PushButton[] AddPushButtons<TFirstRevitCommand, TSecondRevitCommand>(this RibbonPanel panel, bool showText = false, bool useLargeSize = false) where TFirstRevitCommand : RibbonCommandBase, new() where TSecondRevitCommand : RibbonCommandBase, new() =>
            panel.AddStackedItems(new TFirstRevitCommand().CreateButtonData(StreamHolder2.Stream), new TSecondRevitCommand().CreateButtonData(StreamHolder2.Stream)).ApplyButtonOptions(showText, useLargeSize);

        public static PushButton[] AddPushButtons<TFirstRevitCommand, TSecondRevitCommand, TRevitCommand>(this RibbonPanel panel, bool showText = true, bool useLargeSize = false) where TFirstRevitCommand : RibbonCommandBase, new() where TSecondRevitCommand : RibbonCommandBase, new() where TRevitCommand : RibbonCommandBase, new() =>
            panel.AddStackedItems(new TFirstRevitCommand().CreateButtonData(StreamHolder2.Stream), new TSecondRevitCommand().CreateButtonData(StreamHolder2.Stream), new TRevitCommand().CreateButtonData(StreamHolder2.Stream)).ApplyButtonOptions(showText, useLargeSize);

        public static PushButton[] ApplyButtonOptions(this IEnumerable<RibbonItem> panel, bool showText = true, bool useLargeSize = false)
        {
            // Each item must be a PushButton, or Cast throws while the items are enumerated; Size
            // changes only on request, but ShowText is always overwritten.
            var items = QueryHelpers.Do(panel.Cast<PushButton>(), p =>
            {
                var ribbonItem = p.GetRibbonItem();
                if (useLargeSize)
                {
                    ribbonItem.Size = (Autodesk.Windows.RibbonItemSize)ConstantTable.ReadInt32(74608);
                }
                ribbonItem.ShowText = showText;
            })
                       .ToArray();
            return items;
        }

        public static RibbonItem[] AddStackedItems(this RibbonPanel panel, RibbonCommandBase[] commands, RibbonCommandBase[] commandsToPullDown, RibbonCommandBase[] commandsToPullDownMini = null, bool showText = true)
        {
            // The three groups are placed at table-given slots, and then only non-null, non-empty
            // groups are kept in flatten.
            var commandsPD = new RibbonCommandBase[ConstantTable.ReadInt32(22428)][];
            commandsPD[ConstantTable.ReadInt32(22432)] = commands;
            commandsPD[ConstantTable.ReadInt32(22436)] = commandsToPullDown;
            commandsPD[ConstantTable.ReadInt32(22440)] = commandsToPullDownMini;
            var flatten = commandsPD.Where(x => x != null && x.Length != 0).ToArray();
            var isPair = flatten.Length == ConstantTable.ReadInt32(22444);
            // showText stays true only if the result of the pair test matches the table value.
            showText &= (isPair ? 1 : 0) == ConstantTable.ReadInt32(22448);
            // Revit receives two or three ButtonData, one per group, built by the array overload
            // of CreateButtonData.
            IList<RibbonItem> items = isPair
                ? panel.AddStackedItems(CreateButtonData(commands), CreateButtonData(commandsToPullDown))
                : panel.AddStackedItems(CreateButtonData(commands), CreateButtonData(commandsToPullDown), CreateButtonData(commandsToPullDownMini));

            // The kept group at position i is paired with items[i].
            foreach (var (i, c) in QueryHelpers.WithIndex(flatten))
            {
                var ribbonButton = ((RibbonButton)items[i]).GetRibbonItem();
                ribbonButton.ShowText = showText;
                if (isPair)
                {
                    ribbonButton.Size = (Autodesk.Windows.RibbonItemSize)ConstantTable.ReadInt32(22452);
                }
                // A group whose length differs from the table value was built as pulldown data, so
                // its item is configured and then filled with its commands in the same order as
                // the group, with null entries becoming separators.
                if (c.Length != ConstantTable.ReadInt32(22456))
                {
                    var pulldown = (PulldownButton)items[i];
                    pulldown.SetPulldownOptions(showText);
                    var group = c;
                    for (var j = ConstantTable.ReadInt32(22460); j < group.Length; j += ConstantTable.ReadInt32(22464))
                    {
                        var command = group[j];
                        if (command is null)
                        {
                            pulldown.AddSeparator();
                        }
                        else
                        {
                            pulldown.AddPushButton(command.CreateButtonData(StreamHolder2.Stream));
                        }
                    }
                }
            }

            return items.ToArray();
        }

        public static CultureInfo ToSupportedCulture(this CultureInfo cultureInfo)
        {
            // Null cultures, and names that fail the length or character test, are returned as
            // they are.
            if (cultureInfo is null || cultureInfo.Name.Length != ConstantTable.ReadInt32(22468) || cultureInfo.Name[ConstantTable.ReadInt32(22472)] != ConstantTable.ReadInt32(22476))
            {
                return cultureInfo;
            }

            // Otherwise a new culture is made from the substring of the name at table-given start
            // and length.
            return new CultureInfo(cultureInfo.Name.Substring(ConstantTable.ReadInt32(22480), ConstantTable.ReadInt32(22484)));
        }

        public static void SetPulldownOptions(this PulldownButton pulldownButton, bool showText = false)
        {
            // The cast requires the item behind the pulldown to be a RibbonListButton; the three
            // setters run before ShowText is set.
            var list = (Autodesk.Windows.RibbonListButton)pulldownButton.GetRibbonItem();
            ContextHolder110.Invoke(list, ConstantTable.ReadInt32(22488) != 0);
            ListButtonFlagSetter.Invoke(list, ConstantTable.ReadInt32(22492) != 0);
            SingletonHolder0442.Invoke(list, ConstantTable.ReadInt32(22496) != 0);
            list.ShowText = showText;
        }

        public static void SetShowTextOnItem(this RibbonItem button)
        {
            // Only the SingletonHolder0442 setting is applied here, and the cast throws for
            // anything that is not a PulldownButton.
            var list = (Autodesk.Windows.RibbonListButton)((PulldownButton)button).GetRibbonItem();
            SingletonHolder0442.Invoke(list, ConstantTable.ReadInt32(22500) != 0);
        }

        internal static ButtonData CreateButtonData(RibbonCommandBase[] commands)
        {
            // The text uses the same substring removal as panel names; First() throws on an empty
            // array.
            var text = commands.First().InternalName.Replace(ParameterIds.ReadString(4653), "");
            // A group whose length differs from the table value becomes a PulldownButtonData named
            // by that text; otherwise the first command's own button data is used.
            return commands.Length != ConstantTable.ReadInt32(22504) ? new PulldownButtonData(text, text) : commands.First().CreateButtonData(StreamHolder2.Stream);
        }
    }
}
