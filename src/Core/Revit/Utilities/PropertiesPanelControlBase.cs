/*
 * Fills a read-only DevExpress vertical grid with the field values of Revit elements picked by
 * panel definitions, one category section per definition. Subclasses only supply ActiveMode. The
 * constructor builds the controls, hands them to the base ElementPropertiesPanel under its
 * property names and then calls InitializeControls. GetElementCount does the main work: it takes
 * the cached definition set for the active mode, runs each definition's selection filter, compares
 * every element's values with the first element's and adds the remaining fields as rows. Refresh
 * and OnLimitsExceeded both queue work on PaneRegistrar under a key built from the configuration
 * data type name.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid.Rows;
using alleBex.Core.Extensions;
using alleBex.Core.Revit.Integration;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
// ReSharper disable UseNameofExpression
// ReSharper disable UnusedMemberInSuper.Global

namespace alleBex.Core.Revit.Utilities
{
    using Autodesk.Revit.DB;

    internal abstract class PropertiesPanelControlBase : ElementPropertiesPanel
    {
        #region Designer

        /// <summary>
        /// Holds designer components. Dispose releases them before the base class disposes.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private PanelControl LimitationsReachedPanelControl;
        private SimpleButton RunWithoutLimitationSimpleButton;
        private LabelControl LimitationsReachedLabelControl;
        /// <summary>
        /// GetElementCount adds category and editor rows to this grid directly. The base panel
        /// reaches the same grid through PropertiesGridControl.
        /// </summary>
        private DevExpress.XtraVerticalGrid.VGridControl PropertiesGrid;
        private LabelControl SelectionInfoLabelControl;

        #endregion

        #region Properties

        /// <summary>
        /// see <see cref="EDataSource"/>
        /// </summary>
        private protected abstract int ActiveMode { get; }

        #endregion

        #region Constructor

        protected PropertiesPanelControlBase()
        {
            InitializeComponent();
            // Layout handlers are applied to each control in its own call.
            ColumnEditorBinder.ApplyLayoutHandlers(this, new Control[] { PropertiesGrid });
            ColumnEditorBinder.ApplyLayoutHandlers(this, new Control[] { SelectionInfoLabelControl });
            ColumnEditorBinder.ApplyLayoutHandlers(this, new Control[] { LimitationsReachedPanelControl });
            ColumnEditorBinder.ApplyLayoutHandlers(this, new Control[] { LimitationsReachedLabelControl });
            ColumnEditorBinder.ApplyLayoutHandlers(this, new Control[] { RunWithoutLimitationSimpleButton });
            // The base panel works on these controls under its own names.
            PropertiesGridControl = PropertiesGrid;
            SelectionLabelControl = SelectionInfoLabelControl;
            ExecutionLimitationsReachedPanelControl = LimitationsReachedPanelControl;
            ExecutionLimitationsReachedLabelControl = LimitationsReachedLabelControl;
            ExecuteWithoutLimitationSimpleButton = RunWithoutLimitationSimpleButton;
            // Called last, once every base property refers to this panel's controls.
            InitializeControls();
        }

        #endregion

        #region Overrides

        public override bool CanUpdate => true;

        public override void Refresh()
        {
            // Defers opening the configuration form for the active document to PaneRegistrar
            // instead of showing it at once.
            PaneRegistrar.Instance.Enqueue(string.Format(nameof(PropertiesPanelConfigurationData), ActiveMode), () => DocumentStorageExtensions.ShowConfigurationForm<PropertiesPanelConfigurationData>(ResourceSource.ActiveDocument));
        }

        public override void HighlightElements(ICollection<ElementId> elementIds)
        {
            // Highlighting only forwards the IDs to SetSelectedElements.
            SetSelectedElements(elementIds);
        }

        protected override void OnLimitsExceeded()
        {
            // Queues OnLimitationsReset under the same key that Refresh uses.
            PaneRegistrar.Instance.Enqueue(string.Format(nameof(PropertiesPanelConfigurationData), ActiveMode), OnLimitationsReset);
        }

        protected override int GetElementCount()
        {
            if (TryGetDocument(out var document) is false)
                return 0;
            // Definitions are built once per document key and then reused from the cache.
            var definitions = PropertiesPanelApplication.DocumentParameterViewCache.GetOrAdd(document.GetDocumentKey(), _ => PropertiesPanelApplication.BuildProfileViews(document));
            // In QP mode the definitions are the document's first set; in any other mode they are
            // its second set.
            var panelDefinitions = ActiveMode == (int)EDataSource.QP ? definitions.Item1 : definitions.Item2;
            if (panelDefinitions == null)
                return 0;
            // Collects distinct elements across all definitions by ID, so an element matched by
            // two definitions is counted once in the returned total.
            var elements = new Dictionary<ElementId, Element>();

            foreach (var (panelOptions, definition) in panelDefinitions)
            {
                var elementIds = definition.ExecuteSelectionFilter.GetSelectionFilterElementIds(false, out var activeElements, SelectedElementIds);

                if (elementIds == null || elementIds.Count == 0)
                    continue;

                string reason = "";

                if (activeElements == null)
                {
                    // When the filter returns only IDs, each is resolved through the shared
                    // dictionary, so document.GetElement runs at most once per ID.
                    activeElements = elementIds.Select(x => elements.GetOrAdd(x, id => document.GetElement(id))).ToList();
                }

                // Elements are recorded here, before processing, so they still count if this
                // definition is later skipped by an exception.
                activeElements.Where(x => elements.ContainsKey(x.Id) is false).ForEach(x =>
                {
                    elements[x.Id] = x;
                });

                Dictionary<string, string> elementValues = [];
                HashSet<string> nonIdenticalFields = [];
                HashSet<string> abortedFields = [];

                try
                {
                    // The callback returns false only when a removal has just emptied the
                    // baseline. Every other call returns true.
                    definition.ProcessElements(activeElements, (count, index, element, fieldData, fieldNames) =>
                    {
                        var changed = false;

                        // The first element's values (record number 1) are the baseline that every
                        // later element is compared with.
                        if (index == 1)
                        {
                            elementValues = fieldData;
                        }
                        else
                        {
                            // Example: element 1 has Width "10" and element 2 has Width "12", so
                            // Width is marked differing and shown as StringHolder.Text, or removed
                            // when ShowOnlyCommon is set.
                            var differingKeys = elementValues.Where(x => x.Value != fieldData[x.Key]).Select(x => x.Key).ToArray();
                            foreach (var key in differingKeys)
                            {
                                elementValues[key] = StringHolder.Text;

                                if (panelOptions.ShowOnlyCommon)
                                {
                                    changed |= elementValues.Remove(key);
                                }

                                nonIdenticalFields.Add(key);
                                fieldNames.Add(key);
                            }

                            // A reported field name not marked as differing is removed from the
                            // baseline once, and abortedFields keeps it from being handled again.
                            foreach (var key in fieldNames.Except(nonIdenticalFields).Where(x => abortedFields.Contains(x) is false))
                            {
                                abortedFields.Add(key);
                                changed |= elementValues.Remove(key);
                            }
                        }

                        if (changed)
                        {
                            return elementValues.Values.Any();
                        }

                        return true;
                    });
                }
                catch (OperationCanceledException)
                {
                    // A cancelled definition is skipped without any message.
                    continue;
                }
                catch (PlatformNotSupportedException exception)
                {
                    var title = new PropertiesPanel1Command().BuildCommandText(false);
                    SuppressibleMessageBox.ShowSuppressibleMessage(null, title, ExceptionExtensions.GetFullMessage(exception), title, null, null, true, SuppressibleMessageBox.MessageIconKind.Error);
                    // Unlike other failures, this one still produces a section, with the reason
                    // appended to its header.
                    reason = Holder0233.GetMessage();
                }
                catch (Exception exception)
                {
                    Logger.Error(ExceptionExtensions.GetFullMessage(exception), new PropertiesPanel1Command().BuildCommandText(false));
                    // Other failures are logged under the command's text and the definition is
                    // skipped.
                    continue;
                }

                if (ExceedsTimeLimit())
                {
                    // Returns early with 2 instead of the element count, leaving the remaining
                    // definitions unprocessed.
                    return 2;
                }

                if (panelOptions.HideEmpty)
                {
                    // Fields marked as differing are kept even when empty, because they hold the
                    // placeholder text.
                    elementValues.Where(x => nonIdenticalFields.Contains(x.Key) is false).Where(x => string.IsNullOrEmpty(x.Value)).Select(x => x.Key).ToArray().ForEach(x =>
                    {
                        elementValues.Remove(x);
                    });
                }

                // A section with no fields is shown only when there is a failure reason to report.
                if (elementValues.Any() is false && string.IsNullOrEmpty(reason))
                {
                    continue;
                }

                // The separator and reason are appended only when a reason was set.
                var categoryRow = new CategoryRow(panelOptions.HeaderText + (string.IsNullOrEmpty(reason) ? "" : StringConstants.GridText110 + reason));
                UpdateSectionExpansion(categoryRow);
                PropertiesGrid.Rows.Add(categoryRow);

                foreach (var (field, data) in elementValues)
                {
                    var editorRow = new EditorRow
                    {
                        Properties =
                        {
                            ReadOnly = true,
                            Caption = field
                        }
                    };
                    // Each field gets a read-only row whose single cell, record 0, holds the
                    // baseline value or the placeholder.
                    PropertiesGrid.SetCellValue(editorRow, 0, data);
                    categoryRow.ChildRows.Add(editorRow);
                }
            }

            // The count covers all distinct elements gathered, including those of definitions that
            // produced no section.
            return elements.Count;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Utility Procedures

        /// <summary>
        /// Creates user interface controls programmatically
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropertiesPanelControlBase));
            LimitationsReachedPanelControl = new PanelControl();
            RunWithoutLimitationSimpleButton = new SimpleButton();
            LimitationsReachedLabelControl = new LabelControl();
            PropertiesGrid = new DevExpress.XtraVerticalGrid.VGridControl();
            SelectionInfoLabelControl = new LabelControl();
            ((System.ComponentModel.ISupportInitialize)LimitationsReachedPanelControl).BeginInit();
            LimitationsReachedPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)PropertiesGrid).BeginInit();
            SuspendLayout();
            // 
            // LimitationsReachedPanelControl
            // 
            resources.ApplyResources(LimitationsReachedPanelControl, "LimitationsReachedPanelControl");
            LimitationsReachedPanelControl.Controls.Add(RunWithoutLimitationSimpleButton);
            LimitationsReachedPanelControl.Controls.Add(LimitationsReachedLabelControl);
            LimitationsReachedPanelControl.Name = "LimitationsReachedPanelControl";
            // 
            // RunWithoutLimitationSimpleButton
            // 
            resources.ApplyResources(RunWithoutLimitationSimpleButton, "RunWithoutLimitationSimpleButton");
            RunWithoutLimitationSimpleButton.Name = "RunWithoutLimitationSimpleButton";
            // 
            // LimitationsReachedLabelControl
            // 
            resources.ApplyResources(LimitationsReachedLabelControl, "LimitationsReachedLabelControl");
            LimitationsReachedLabelControl.Appearance.Options.UseTextOptions = true;
            LimitationsReachedLabelControl.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            LimitationsReachedLabelControl.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            LimitationsReachedLabelControl.Name = "LimitationsReachedLabelControl";
            // 
            // PropertiesGrid
            // 
            resources.ApplyResources(PropertiesGrid, "PropertiesGrid");
            PropertiesGrid.Cursor = System.Windows.Forms.Cursors.Default;
            PropertiesGrid.Name = "PropertiesGrid";
            // 
            // SelectionInfoLabelControl
            // 
            resources.ApplyResources(SelectionInfoLabelControl, "SelectionInfoLabelControl");
            SelectionInfoLabelControl.Name = "SelectionInfoLabelControl";
            // 
            // IPropertiesPanelControl
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            Controls.Add(SelectionInfoLabelControl);
            Controls.Add(LimitationsReachedPanelControl);
            Controls.Add(PropertiesGrid);
            Name = "IPropertiesPanelControl";
            ((System.ComponentModel.ISupportInitialize)LimitationsReachedPanelControl).EndInit();
            LimitationsReachedPanelControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)PropertiesGrid).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private void OnLimitationsReset()
        {
            // Runs queued from OnLimitsExceeded, passing the shared exception handler to the base
            // ExecuteSafely.
            ExecuteSafely(ExceptionActionHolder.ExceptionHandler);
        }

        #endregion
    }
}
