using Autodesk.Revit.DB;
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;
using alleBex.Core.Revit.Utilities;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace alleBex
{
    internal abstract class ElementPropertiesPanel : RevitDockablePanelBase
    {
        #region Constants

        /// <summary>
        /// The section expansion settings key.
        /// </summary>
        private const string SectionExpansionSettingsKey = "D88BF209-0D30-8A91-FEE9-DB9C05A7D93F";

        /// <summary>
        /// The selected element ids key.
        /// </summary>
        private const string PreSelectedElementIdsKey = "52FC99B5-D90F-E460-9D7E-0A4B49DC5D59";

        #endregion

        #region Fields

        private ICollection<ElementId> selectedElementIds;

        /// <summary>
        /// The stopwatch
        /// </summary>
        private Stopwatch stopwatch;

        /// <summary>
        /// The time limit
        /// </summary>
        private double timeLimit;

        private VGridControl propertiesGridControl;

        private LabelControl selectionLabelControl;

        private PanelControl executionLimitationsReachedPanelControl;

        private LabelControl executionLimitationsReachedLabelControl;

        private SimpleButton executeWithoutLimitationSimpleButton;

        private static bool ignoreLimitations;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the element limit.
        /// </summary>
        /// <value>
        /// The element limit.
        /// </value>
        internal static int ElementLimit
        {
            // The app setting wins when present. Otherwise the default is used, and zero disables
            // the element limit.
            get => (int?)"".ToContainingExecutingAssemblyAppSetting("ElementLimit") ?? new PropertiesPanelRememberedData().ElementLimit;
            set => ConfigurationManager.SetAppSetting("ElementLimit", value);
        }

        /// <summary>
        /// Gets or sets the execution timeout in seconds.
        /// </summary>
        /// <value>
        /// The execution timeout in seconds.
        /// </value>
        internal static int TimeoutSeconds
        {
            // The app setting wins when present. Otherwise the default is used, and zero disables
            // the time limit.
            get => (int?)"".ToContainingExecutingAssemblyAppSetting("ExecutionTimeout") ?? new PropertiesPanelRememberedData().TimeoutSeconds;
            set => ConfigurationManager.SetAppSetting("ExecutionTimeout", value);
        }

        /// <summary>
        /// Gets or sets the selected element ids.
        /// </summary>
        /// <value>
        /// The selected element ids.
        /// </value>
        protected ICollection<ElementId> SelectedElementIds
        {
            get => selectedElementIds;
            set => selectedElementIds = value;
        }

        /// <summary>
        /// Gets or sets the stopwatch.
        /// </summary>
        /// <value>
        /// The stopwatch.
        /// </value>
        private Stopwatch Stopwatch
        {
            get => stopwatch;
            set => stopwatch = value;
        }

        /// <summary>
        /// Gets or sets the time limit.
        /// </summary>
        /// <value>
        /// The time limit.
        /// </value>
        private double TimeLimit
        {
            get => timeLimit;
            set => timeLimit = value;
        }

        /// <summary>
        /// Gets or sets the properties grid control.
        /// </summary>
        protected VGridControl PropertiesGridControl
        {
            get => propertiesGridControl;
            set => propertiesGridControl = value;
        }

        /// <summary>
        /// Gets or sets the selection label control.
        /// </summary>
        protected LabelControl SelectionLabelControl
        {
            get => selectionLabelControl;
            set => selectionLabelControl = value;
        }

        /// <summary>
        /// Gets or sets the panel shown when the execution limitations are reached.
        /// </summary>
        protected PanelControl ExecutionLimitationsReachedPanelControl
        {
            get => executionLimitationsReachedPanelControl;
            set => executionLimitationsReachedPanelControl = value;
        }

        /// <summary>
        /// Gets or sets the label shown when the execution limitations are reached.
        /// </summary>
        protected LabelControl ExecutionLimitationsReachedLabelControl
        {
            get => executionLimitationsReachedLabelControl;
            set => executionLimitationsReachedLabelControl = value;
        }

        /// <summary>
        /// Gets or sets the button that executes without the limitations.
        /// </summary>
        protected SimpleButton ExecuteWithoutLimitationSimpleButton
        {
            get => executeWithoutLimitationSimpleButton;
            set => executeWithoutLimitationSimpleButton = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the limitations are ignored.
        /// </summary>
        private static bool IgnoreLimitations
        {
            get => ignoreLimitations;
            set => ignoreLimitations = value;
        }

        /// <summary>
        /// The expanded state of every section, by identifier.
        /// </summary>
        private static Dictionary<string, bool> SectionExpansionSettings { get; } = new Dictionary<string, bool>();

        #endregion

        #region Methods

        /// <summary>
        /// Called when the selected elements are within the limitations.
        /// </summary>
        protected abstract void OnLimitsExceeded();

        /// <summary>
        /// Gets the number of elements shown.
        /// </summary>
        /// <returns></returns>
        protected abstract int GetElementCount();

        /// <summary>
        /// Must run before any other member is used, since SetSelectedElements compares against
        /// SelectedElementIds and the limit checks read Stopwatch; both would be null otherwise.
        /// </summary>
        protected void InitializeControls()
        {
            // Set the initial state
            SelectedElementIds = new List<ElementId>();
            Stopwatch = new Stopwatch();

            // Set the texts of the controls
            SelectionLabelControl.Text = string.Empty;
            ExecuteWithoutLimitationSimpleButton.Text = Properties.Resources.ElementPropertiesPanelExecuteWithoutLimitationText;
            ExecutionLimitationsReachedLabelControl.Text = string.Format(Properties.Resources.ElementPropertiesPanelLimitationsReachedText, new ExportConfigurationsCommand().InternalName);

            // Hide the execution limitations panel
            ExecutionLimitationsReachedPanelControl.Visible = false;
            PropertiesGridControl.Enabled = true;
            PropertiesGridControl.OptionsView.FixedLineWidth = 2;

            // Handle the grid control events
            PropertiesGridControl.DataSourceChanged += PropertiesGridControl_DataSourceChanged;
            PropertiesGridControl.RowChanged += PropertiesGridControl_RowChanged;

            // Handle executing without the limitations
            ExecuteWithoutLimitationSimpleButton.Click += ExecuteWithoutLimitationSimpleButton_Click;
        }

        /// <summary>
        /// Fits the record width of the grid control to its available width.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private static void PropertiesGridControl_DataSourceChanged(object sender, EventArgs e)
        {
            #region Anchor setup

            // Declare local variables
            VGridControl propertiesGridControl;

            // Get needed properties
            propertiesGridControl = (VGridControl)sender;
            // Fits each record to the space left beside the row headers, less a fixed 14-pixel
            // margin. Example: width 400, header 120 and a visible 17-pixel scroll bar give 400 -
            // 120 - 14 - 17 = 249.
            var availableWidth = propertiesGridControl.Width - propertiesGridControl.RowHeaderWidth - 14;
            var verticalScrollBar = propertiesGridControl.Controls.OfType<DevExpress.XtraEditors.VScrollBar>().FirstOrDefault();
            // A hidden or absent scroll bar takes no width, so the record then spans the whole
            // remaining space.
            var scrollBarWidth = verticalScrollBar == null || !verticalScrollBar.Visible ? 0 : verticalScrollBar.Size.Width;

            // Adjust
            propertiesGridControl.RecordWidth = availableWidth - scrollBarWidth;

            #endregion Anchor setup
        }

        /// <summary>
        /// Switches between the grid and the limitations-reached panel, so exactly one of them is
        /// visible. Showing the grid also restarts the timing for a new execution.
        /// </summary>
        private void ConfigurePropertiesGridControlVisibility(bool visible)
        {
            if (!visible)
            {
                // Remove the shown properties and halt the timing
                PropertiesGridControl.Rows.Clear();
                // Stopping here keeps the elapsed time of the halted execution for the tooltip.
                Stopwatch.Stop();
            }
            else
            {
                // Restart the timing of the execution
                Stopwatch.Reset();
                Stopwatch.Start();

                // Set the appropriate time limit
                var timeoutSeconds = !IgnoreLimitations && TimeoutSeconds != 0 ? TimeoutSeconds : int.MaxValue;
                var timeSpan = TimeSpan.FromSeconds(timeoutSeconds);
                // A double holds int.MaxValue seconds in milliseconds (about 2.1e12) without
                // overflow.
                TimeLimit = timeSpan.TotalMilliseconds;
            }

            // Modify shared properties
            PropertiesGridControl.Visible = visible;
            ExecutionLimitationsReachedPanelControl.Visible = !visible;
        }

        /// <summary>
        /// Sets the selected elements and refreshes the panel.
        /// </summary>
        /// <param name="elementIds">The selected element ids.</param>
        public void SetSelectedElements(ICollection<ElementId> elementIds)
        {
            // Ignore an unchanged selection unless the limitations are ignored
            if (!IgnoreLimitations)
            {
                // An unchanged selection is skipped so the grid is not rebuilt. The override
                // button sets IgnoreLimitations to force a rebuild of the same selection.
                if (SelectedElementIds.SequenceEqual(elementIds))
                {
                    return;
                }
            }

            // The caller's collection is kept by reference, not copied.
            SelectedElementIds = elementIds;

            // Style controls
            ConfigurePropertiesGridControlVisibility(true);
            SelectionLabelControl.Text = string.Empty;

            // Refresh the properties when the selection is within the limitations
            if (!ExceedsElementLimit())
            {
                // Reached only when the selection is within the element limit or the limits are
                // ignored.
                OnLimitsExceeded();
            }
        }

        /// <summary>
        /// Shows the number of elements and reports any error to the given handler.
        /// </summary>
        public void ExecuteSafely(Action<Exception> onExecutionError)
        {
            // Errors go to the handler instead of propagating. The finally block runs either way,
            // so the override is always cleared and the timing always stops.
            try
            {
                #region Refresh UI

                // Set the values of the user entry form
                SelectionLabelControl.Text = string.Format(Properties.Resources.ElementPropertiesPanelSelectionText, GetElementCount());

                #endregion
            }
            catch (Exception ex)
            {
                onExecutionError?.Invoke(ex);
            }
            finally
            {
                // Refresh the UI
                PropertiesGridControl_DataSourceChanged(PropertiesGridControl, EventArgs.Empty);
                Stopwatch.Stop();

                // Apply the limitations again on the next execution
                IgnoreLimitations = false;

                SelectionLabelControl.ToolTip = string.Concat(string.Format(Properties.Resources.ElementPropertiesPanelSelectionSummaryText, SelectedElementIds.Count), " ", Stopwatch.Elapsed.ToString());
            }
        }

        /// <summary>
        /// Clears the shown properties and gets the active document.
        /// </summary>
        /// <param name="document">The active document.</param>
        /// <returns><c>true</c> if elements are selected and a document is active.</returns>
        protected bool TryGetDocument(out Document document)
        {
            // Rows are cleared even when no document or selection is available, so stale
            // properties never remain.
            PropertiesGridControl.Rows?.Clear();

            document = ResourceSource.ActiveDocument;

            // An empty selection yields false even when a document is active.
            if (SelectedElementIds.Any())
            {
                return document != null;
            }

            return false;
        }

        /// <summary>
        /// Determines whether more elements are selected than allowed.
        /// </summary>
        /// <returns></returns>
        public bool ExceedsElementLimit()
        {
            // The user's override skips the count check. An ElementLimit of zero means no limit.
            if (!IgnoreLimitations)
            {
                // Determine if the user has set the element limitation
                if (ElementLimit != 0)
                {
                    if (SelectedElementIds.Count > ElementLimit)
                    {
                        // Hides the grid and shows the limitations panel, whose button lets the
                        // user run again without limits.
                        ConfigurePropertiesGridControlVisibility(false);

                        // Halt the current execution operation
                        return true;
                    }
                }
            }

            // Continue the current execution
            return false;
        }

        /// <summary>
        /// Determines whether the current execution has taken longer than allowed.
        /// </summary>
        /// <returns></returns>
        public bool ExceedsTimeLimit()
        {
            // Determine if the computations has been too lengthy to continue
            if (Stopwatch.ElapsedMilliseconds > TimeLimit)
            {
                ConfigurePropertiesGridControlVisibility(false);

                // Halt the current execution operation
                return true;
            }

            return false;
        }

        /// <summary>
        /// The key joins the parent control's type name with the caption. The dictionary is static
        /// and shared by every panel, so sections with the same caption in different panels stay
        /// separate. With no parent, the caption alone is the key.
        /// </summary>
        private string GetPropertiesIdentifier(CategoryRow categoryRow) => $"{PropertiesGridControl.Parent?.GetType().FullName}{categoryRow.Properties.Caption}";

        /// <summary>
        /// Sets the expanded state for a given category row.
        /// </summary>
        /// <param name="categoryRow"></param>
        protected void UpdateSectionExpansion(CategoryRow categoryRow)
        {
            #region Modify visibility

            // Sections never toggled by the user default to expanded.
            categoryRow.Expanded = CollectionHelper.GetValueOrDefault(SectionExpansionSettings, GetPropertiesIdentifier(categoryRow), true);

            #endregion Modify visibility
        }

        /// <summary>
        /// Remembers the expanded state of a section.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="RowChangedEventArgs"/> instance containing the event data.</param>
        private void PropertiesGridControl_RowChanged(object sender, RowChangedEventArgs e)
        {
            if (e.ChangeType == RowChangeTypeEnum.Expanded)
            {
                // Only expansion changes on visible rows are recorded. The row is cast to
                // CategoryRow, so only category rows are expected to raise expansion changes here.
                if (((VGridControl)sender).IsRowVisible(e.Row))
                {
                    SectionExpansionSettings[GetPropertiesIdentifier((CategoryRow)e.Row)] = e.Row.Expanded;
                }
            }
        }

        private void ExecuteWithoutLimitationSimpleButton_Click(object sender, EventArgs e)
        {
            // Ignore the limitations for the next execution
            IgnoreLimitations = true;

            // The stored selection is passed back unchanged. This works only because
            // IgnoreLimitations, set just above, bypasses the unchanged-selection check.
            SetSelectedElements(SelectedElementIds);
        }

        #endregion
    }
}
