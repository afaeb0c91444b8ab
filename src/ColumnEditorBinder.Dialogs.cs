/*
 * Static helpers and extension methods over DevExpress WinForms controls. They cover input-box
 * prompts that pick a dictionary key from a combo box or require a typed confirmation, an
 * open-file dialog seeded from a path, linking a check box to another control, selecting rows
 * under a grid group row, and binding unbound grid columns to typed row accessors. Most helpers
 * first fill a small context or accessor object with their arguments. They then hand that object's
 * methods to DevExpress as event handlers or delegates, so the object keeps the state for as long
 * as the control holds the delegate.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace alleBex
{
    internal static partial class ColumnEditorBinder
    {
        /// <summary>
        /// Cancelling the box returns defaultClassification. With an empty map, the raw editor
        /// value is cast straight to T. Otherwise the result is the key of the first map entry
        /// accepted by context.MatchesFilter, or defaultClassification if none is accepted.
        /// </summary>
        public static T ShowComboBoxChoice<T>(IWin32Window owner, Stream content, string fileName, string prompt, string caption, string defaultResponse, Dictionary<T, string> classificationsMap, T defaultClassification = default)
        {
            var context = new ExportContext<T>();
            context.Content = content;
            context.FileName = fileName;

            // A null map is swapped for an empty one so the Any and IsEmpty checks below work
            // without null tests.
            if (classificationsMap is null)
            {
                classificationsMap = new Dictionary<T, string>();
            }

            XtraInputBoxArgs args = new XtraInputBoxArgs(owner, prompt, caption, defaultResponse);
            var comboClassSystem = new ComboBoxEdit();

            if(classificationsMap.Any())
            {
                comboClassSystem.Properties.Items.AddRange(classificationsMap.Values.ToArray());
                // Locking the text editor limits input to the listed values. With an empty map,
                // typing stays enabled, so free text can reach the cast below.
                comboClassSystem.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            }
            else
            {
                comboClassSystem.Properties.Items.Clear();
            }

            args.Editor = comboClassSystem;
            // The Showing handler runs on the context, which already holds the stream and file
            // name set above.
            args.Showing += context.ShowExportDialog;

            context.FilterValue = XtraInputBox.Show(args);

            // XtraInputBox.Show returns null when the user cancels.
            if(context.FilterValue == null)
            {
                return defaultClassification;
            }

            if(CollectionHelper.IsEmpty(classificationsMap))
            {
                return (T)context.FilterValue;
            }

            // DefaultIfEmpty makes sure that an entry with no match yields defaultClassification
            // rather than default(T). FirstOrDefault keeps the first match in the dictionary's
            // enumeration order.
            return classificationsMap
                .Where(context.MatchesFilter)
                .Select(KeyPicker<T>.Instance.GetKey)
                .DefaultIfEmpty(defaultClassification)
                .FirstOrDefault();
        }

        public static T ShowChoiceByKey<T>(this Dictionary<T, string> classificationsMap, IWin32Window owner, Stream content, string fileName, string prompt, string caption, T defaultKey, T defaultClassification)
        {
            string defaultResponse;
            // If defaultKey is missing, defaultResponse stays null and the combo opens without a
            // preset text.
            classificationsMap.TryGetValue(defaultKey, out defaultResponse);
            return ShowComboBoxChoice(owner, content, fileName, prompt, caption, defaultResponse, classificationsMap, defaultClassification);
        }

        /// <summary>
        /// Shows the box again and again until the reply contains confirmation, which returns true,
        /// or the user cancels, which returns false. Each wrong reply logs a warning before the
        /// next prompt.
        /// </summary>
        public static bool PromptUntilValid(IWin32Window owner, string caption, string expected, string confirmation = null)
        {
            if (confirmation == null)
            {
                confirmation = Holder942.Invoke();
            }

            while (true)
            {
                // The args are rebuilt on every pass, so each box gets exactly one Showing
                // subscription.
                var args = new XtraInputBoxArgs(null, null, null, null, null, null, 0, DefaultBoolean.True, MessageBeepSound.None);
                args.Owner = owner;
                args.Caption = caption;
                args.Prompt = string.Concat(expected, ParameterIds.ReadString(4084), StaticHolder1135.Invoke(), ParameterIds.ReadString(4653), confirmation);
                args.DefaultResponse = "";
                args.Showing += DelegateCache.Instance.ShowMessageDialog;

                object response = XtraInputBox.Show(args);
                if (response == null)
                {
                    return false;
                }

                // The reply is turned into a string and passed through a transform before the
                // invariant containment test.
                if (StringExtensions.ContainsInvariant(StaticInstanceHolder080.Invoke(StringCaster2.Cast(response)), confirmation))
                {
                    return true;
                }

                Logger.Warn(IBookmarkStore.Invoke(), StringHolder.Text);
            }
        }

        /// <summary>
        /// The filter argument is used as a path for the start folder. An existing file, or
        /// anything that is not an existing directory, is replaced by its parent. For example,
        /// C:\data\a.txt gives C:\data, while an existing directory is kept unchanged.
        /// </summary>
        public static XtraOpenFileDialog CreateOpenFileDialog(string title, string filter)
        {
            string folderContext = filter;
            if(!StringExtensions.IsNullOrEmpty(filter))
            {
                if(File.Exists(filter) ||
                    !Directory.Exists(filter))
                {
                    try
                    {
                        folderContext = Directory.GetParent(filter).FullName;
                    }
                    catch
                    {
                        // Any failure while resolving the parent, such as a malformed path or a
                        // root with no parent, falls back to an empty InitialDirectory.
                        folderContext = string.Empty;
                    }
                }
            }

            var dialog = new XtraOpenFileDialog{ InitialDirectory = folderContext, Multiselect = false };
            return ConfigureDialog(
                dialog,
                string.Concat(StringExtensions.IsNullOrEmpty(title) ? "" : string.Concat(ParameterIds.ReadString(5579), title, ParameterIds.ReadString(5582)), SingletonHolder131.Invoke()),
                string.Concat(OrielBracket.Invoke(), FileFilterHolder.Invoke(), ParameterIds.ReadString(5587)));
        }

        public static void BindEnabledToCheck(this CheckEdit check, Control target)
        {
            var context = new CheckBoxContext();
            context.Target = target;
            context.SourceEdit = check;
            // The handler is subscribed before the first apply, so later toggles are tracked and
            // the target starts out matching the current state.
            context.SourceEdit.CheckedChanged += context.HandleChanged;
            context.ApplyCheckedState();
        }

        public static IEnumerable<int> FindRowHandles(this GridView view, int groupRowHandle)
        {
            var filter = new GridRowSelectionFilter();
            filter.Grid = view;
            int childCount = filter.Grid.GetChildRowCount(groupRowHandle);
            // A HashSet drops duplicate handles but leaves the result order unspecified.
            var rowHandles = new HashSet<int>();
            for (int i = 0; i < childCount; i++)
            {
                rowHandles.Add(filter.Grid.GetChildRowHandle(groupRowHandle, i));
            }
            // Where is lazy, so the selection state is read each time the result is enumerated,
            // not when this method returns.
            return rowHandles.Where(filter.IsRowSelected);
        }

        public static void SelectRows(this ColumnView view, IEnumerable<int> rowHandles)
        {
            // Clearing first means only the given handles remain selected afterwards.
            view.ClearSelection();
            QueryHelpers.ForEach(rowHandles, new Action<int>(view.SelectRow));
        }

        public static void BindUnboundBoolColumn<TRow>(this GridColumn column, Func<TRow, DateTime> getter, Action<TRow, DateTime> setter = null)
        {
            var binding = new DateColumnBinding<TRow>();
            binding.Getter = getter;
            binding.Setter = setter;
            // With no setter supplied, a shared default assigner is used, so the SetValue delegate
            // always has a target.
            if (binding.Setter == null)
            {
                binding.Setter = DateAssigner<TRow>.Instance.SetDate;
            }
            BindUnboundColumn(column, UnboundColumnType.DateTime, new Func<object, object>(binding.GetValue), new Action<object, object>(binding.SetValue));
        }

        public static void BindUnboundDoubleColumn<TRow>(this GridColumn column, UnitSettings format, Func<TRow, double> getter, Action<TRow, double> setter = null)
        {
            var accessor = new DoubleAccessor<TRow>();
            accessor.Getter = getter;
            accessor.Format = format;
            accessor.Setter = setter;
            if (accessor.Setter == null)
            {
                accessor.Setter = DoubleAssigner<TRow>.Instance.SetDouble;
            }
            // Doubles are exposed through a Decimal unbound column, and the format is kept on the
            // accessor for its value conversion.
            BindUnboundColumn(column, UnboundColumnType.Decimal, new Func<object, object>(accessor.GetValue), new Action<object, object>(accessor.SetValue));
        }

        public static void BindUnboundBoolColumn<TRow>(this GridColumn column, Func<TRow, decimal> getter, Action<TRow, decimal> setter = null)
        {
            var accessor = new DecimalAccessor<TRow>();
            accessor.Getter = getter;
            accessor.Setter = setter;
            if (accessor.Setter == null)
            {
                accessor.Setter = DecimalAssigner<TRow>.Instance.SetDecimal;
            }
            // The column is bound as Decimal, matching the decimal getter and setter.
            BindUnboundColumn(column, UnboundColumnType.Decimal, new Func<object, object>(accessor.GetValue), new Action<object, object>(accessor.SetValue));
        }
    }
}
