/*
 * Binds grid and tree editors to Revit unit formatting and saves form layouts. EditFilterContext
 * hooks the editors of an Excel-style filter popup so that decimal and double values are shown
 * through RevitExtensions.FormatValue with its document and unit settings. EditValueConverter
 * converts between numbers and formatted text in both directions for editor conversion events.
 * FormSettingsState rebuilds a panel each time an input box resizes. FormLayoutContext writes a
 * closing form's location, size and window-state flag into a configuration and saves it.
 * TreeNodeEnumerator lazily yields the nodes reached from each root through GetDescendants that
 * pass IsNodeChecked.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using alleBex.Core.Revit.Framework;
namespace alleBex
{
    internal static partial class ColumnEditorBinder
    {
        private sealed partial class EditFilterContext
        {
            /// <summary>
            /// Ignores popups for other columns. EditorAction is created on first use and then
            /// reused, so every popup attaches the same delegate.
            /// </summary>
            internal void OnFilterPopupPrepareTemplate(object sender, FilterPopupExcelPrepareTemplateEventArgs e) 
            {
                if (e.Column.FieldName != Column.FieldName) 
                {
                    return;
                }
                // Takes the first Control in the template and collects its child BaseEdit
                // controls; Enumerable.First throws if the template holds no Control.
                IEnumerable<BaseEdit> vals = 
                    Enumerable.OfType<BaseEdit>(
                        Enumerable.First(Enumerable.OfType<Control>(e.Template.Controls)).Controls);
                // Only editors that pass IsTextInList get BindDisplayText.
                QueryHelpers.ForEach(Enumerable.Where(vals, DelegateCache.Instance.IsTextInList), EditorAction ?? (EditorAction = 
                    BindDisplayText));
            }
            
            internal void BindDisplayText(BaseEdit edit) 
            {
                // Removing the handler before adding it keeps it attached at most once, even when
                // a popup is opened again for the same editor.
                edit.CustomDisplayText -= OnCustomDisplayText;
                edit.CustomDisplayText += OnCustomDisplayText;
            }
            
            /// <summary>
            /// Decimals are cast to double and formatted the same way as doubles, with the final
            /// argument taken from a ConstantTable entry tested against zero. Any other value keeps
            /// the text the editor already produced.
            /// </summary>
            internal void OnCustomDisplayText(object sender, CustomDisplayTextEventArgs e) 
            {
                CustomDisplayTextEventArgs args = e;
                object obj = e.Value;
                string text;
                if (obj is decimal decimalValue)
                {
                    text = RevitExtensions.FormatValue((double)decimalValue, RevitDocument, 
                        FormatOptions, ConstantTable.GetInt32(69540) != 0);
                }
                else if (obj is double doubleValue)
                {
                    text = RevitExtensions.FormatValue(doubleValue, RevitDocument, 
                        FormatOptions, ConstantTable.GetInt32(69544) != 0);
                }
                else
                {
                    text = e.DisplayText;
                }
                args.DisplayText = text;
            }
        }
        
        private sealed class EditValueConverter
        {
            /// <summary>
            /// RevitDocument and FormatOptions must be set before any handler runs, because both
            /// conversion directions pass them on to RevitExtensions.
            /// </summary>
            public Document RevitDocument;
            public UnitSettings FormatOptions;
            
            internal object ToDisplayValue(object value) 
            {
                if (value is decimal decimalValue)
                {
                    return RevitExtensions.FormatValue((double)decimalValue, RevitDocument, FormatOptions, 
                            ConstantTable.GetInt32(69548) != 0);
                }
                if (value is double doubleValue)
                {
                    return RevitExtensions.FormatValue(doubleValue, RevitDocument,
                            FormatOptions, ConstantTable.GetInt32(69552) != 0);
                }
                // Non-numeric values pass through as the same reference, and the event handlers
                // rely on this to detect that nothing changed.
                return value;
            }
            
            /// <summary>
            /// Only strings are parsed. A null or empty string becomes null without parsing, so a
            /// cleared editor stores no value, and non-string values are returned unchanged.
            /// </summary>
            internal object ToEditValue(object value) 
            {
                if (value is string text) 
                {
                    return string.IsNullOrEmpty(text) ? null : 
                        RevitExtensions.ParseDisplayValue(text, RevitDocument, FormatOptions);
                }
                return value;
            }
            
            internal void OnConvertToDisplay(object sender, ConvertEditValueEventArgs e) 
            {
                object obj = ToDisplayValue(e.Value);
                // The same-reference test gives 1 when the value was left as it was and 0 when it
                // was converted, and Handled is set by comparing that with a ConstantTable entry.
                // It must run before e.Value is overwritten, because it needs the original value.
                e.Handled = (e.Value == obj ? 1 : 0)
                    == ConstantTable.GetInt32(69556);
                e.Value = obj;
            }
            
            internal void OnConvertToEdit(object sender, ConvertEditValueEventArgs e) 
            {
                object obj = ToEditValue(e.Value);
                // Uses the same rule as OnConvertToDisplay, but compared with a different
                // ConstantTable entry.
                e.Handled = (e.Value == obj ? 1 : 0)
                    == ConstantTable.GetInt32(69560);
                e.Value = obj;
            }
        }
        
        private sealed class FormSettingsState
        {
            public XtraInputBoxForm InputBoxForm;
            public Control HostControl;
            private PicturePanelControl resizePanel;
            
            internal void OnFormResize(object sender, EventArgs e) 
            {
                // The new control is placed flush with the bottom of the client area, at the
                // height of the host control, and replaces the one added by the previous resize event.
                int btnTop = InputBoxForm.ClientSize.Height - HostControl.Height;
                // Disposing the previous panel releases its handle and keeps a single panel on the
                // form across repeated resizes.
                if (resizePanel != null)
                {
                    InputBoxForm.Controls.Remove(resizePanel);
                    resizePanel.Dispose();
                }
                // Text and Name are copied from the host control, and the width is the client
                // width divided by a ConstantTable entry.
                resizePanel = new PicturePanelControl
                {
                    Anchor = (AnchorStyles)ConstantTable.GetInt32(69564),
                    Top = btnTop,
                    Text = HostControl.Text,
                    Name = HostControl.Name,
                    Width = InputBoxForm.ClientSize.Width / ConstantTable.GetInt32(69568),
                };
                InputBoxForm.Controls.Add(resizePanel);
            }
        }
        
        private sealed class FormLayoutContext
        {
            public string ConfigName;
            public UserFormConfigurationData Config;
            public XtraForm Form;
            public UserFormConfigurations Configurations;
            public string StorageKey;

            /// <summary>
            /// string.Equals on two strings is ordinal and case-sensitive, and two nulls count as
            /// equal.
            /// </summary>
            internal bool MatchesName(UserFormConfigurationData config) 
            {
                return string.Equals(SingletonHolder685.Invoke(config), ConfigName);
            }
            
            /// <summary>
            /// Location, size and window state are read at close time. The whole Configurations
            /// collection is saved under StorageKey only after every field of Config has been set,
            /// so Config, Form, Configurations and StorageKey must all be assigned beforehand.
            /// </summary>
            internal void OnFormClosed(object sender, FormClosedEventArgs e) 
            {
                ConfigNameSetter.Invoke(Config, ConfigName);
                LocationXSetter.Invoke(Config, Form.Location.X);
                StaticInstanceHolder020.Invoke(Config, Form.Location.Y);
                Holder0413.Invoke(Config, (int)Form.WindowState
                    == ConstantTable.GetInt32(69572));
                Holder722.Invoke(Config, Form.Size.Height);
                InstanceHolder3610.Invoke(Config, Form.Size.Width);
                JsonHelper.Save(Configurations, StorageKey);
            }
        }
        /// <summary>
        /// Serves as both the sequence and its own enumerator, driven by state: -2 is a fresh
        /// sequence, 0 is ready to start, -3 has the inner enumerator open, 1 has just yielded a
        /// node, and -1 is finished.
        /// </summary>
        private sealed class TreeNodeEnumerator : IEnumerable<TreeListNode>, IEnumerable, IEnumerator<TreeListNode>, IDisposable, IEnumerator
        {
            private int state;
            private TreeListNode current;
            private int initialThreadId;
            private TreeList treeList;
            /// <summary>
            /// Copied into treeList by GetEnumerator, so it must be set before enumeration starts;
            /// a later change does not affect an enumerator already handed out.
            /// </summary>
            public TreeList SourceTreeList;

            private IEnumerator<TreeListNode> enumerator;
            
            [DebuggerHidden]
            public TreeNodeEnumerator(int state)
            {
                this.state = state;
                // Records the creating thread so GetEnumerator can reuse this instance only on
                // that thread.
                initialThreadId = Environment.CurrentManagedThreadId;
            }
            
            [DebuggerHidden]
            void IDisposable.Dispose()
            {
                int num = state;
                // The inner enumerator exists only in states -3 and 1, so only those states
                // release it; the finally block runs the release even if the empty try block is
                // interrupted.
                if (num == -3 || num == 1)
                {
                    try
                    {
                    }
                    finally
                    {
                        ReleaseEnumerator();
                    }
                }
            }

            bool IEnumerator.MoveNext()
            {
                try
                {
                    switch (state)
                    {
                        case 0:
                            state = -1;
                            // On the first MoveNext the query is built over the roots in
                            // treeList.Nodes, and nodes are produced lazily as iteration advances.
                            enumerator = Enumerable.Where(
                                Enumerable.SelectMany<TreeListNode, TreeListNode>((IEnumerable<TreeListNode>)treeList.Nodes,
                                    DelegateCache.Instance.GetDescendants),
                                DelegateCache.Instance.IsNodeChecked).GetEnumerator();
                            // Marks the inner enumerator as open, so a Dispose call during an
                            // early stop or an exception releases it.
                            state = -3;
                            break;
                        case 1:
                            state = -3;
                            break;
                        default:
                            return false;
                    }

                    // Each call advances the inner enumerator by one; state 1 lets the next call
                    // continue from there.
                    if (enumerator.MoveNext())
                    {
                        current = enumerator.Current;
                        state = 1;
                        return true;
                    }

                    // When the inner enumerator is exhausted it is released and the state becomes
                    // -1, so later calls hit the default case and return false.
                    ReleaseEnumerator();
                    enumerator = null;
                    return false;
                }
                catch
                {
                    ((IDisposable)this).Dispose();
                    // Disposing before rethrowing releases the inner enumerator when the query
                    // throws.
                    throw;
                }
            }

            private void ReleaseEnumerator()
            {
                state = -1;
                if (enumerator != null)
                {
                    enumerator.Dispose();
                }
            }

            TreeListNode IEnumerator<TreeListNode>.Current
            {
                [DebuggerHidden]
                get { return current; }
            }

            [DebuggerHidden]
            void IEnumerator.Reset()
            {
                // Restarting is done by calling GetEnumerator again, not by Reset.
                throw new NotSupportedException();
            }

            object IEnumerator.Current
            {
                [DebuggerHidden]
                get { return current; }
            }

            [DebuggerHidden]
            IEnumerator<TreeListNode> IEnumerable<TreeListNode>.GetEnumerator()
            {
                TreeNodeEnumerator result;
                // Only the first call on the creating thread while the state is -2 reuses this
                // instance. For example, a second foreach, or one on another thread, gets a new
                // instance in state 0 with its own inner enumerator.
                if (state == -2 && initialThreadId == Environment.CurrentManagedThreadId)
                {
                    state = 0;
                    result = this;
                }
                else
                {
                    result = new TreeNodeEnumerator(0);
                }

                result.treeList = SourceTreeList;
                return result;
            }

            [DebuggerHidden]
            IEnumerator IEnumerable.GetEnumerator()
            {
                return ((IEnumerable<TreeListNode>)this).GetEnumerator();
            }
        }
    }
}
