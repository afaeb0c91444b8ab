#region Namespaces
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using Autodesk.Revit.DB;
using Talnelia.Autodesk.Revit.PublicDefinitions;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Microsoft.PowerShell;

#endregion

namespace alleBex
{
    /// <summary>
    /// Shared helpers for settings, the PowerShell engine and grid columns
    /// </summary>
    internal static class AlleBexUtilities
    { 
        #region Private Constant strings

        /// <summary>
        /// Application domain key of <see cref="SettingFlag"/>
        /// </summary>
        private const string SettingFlagKey = "43BEB994-C2CF-4EB8-C45F-D5E36D036B93";

        /// <summary>
        /// Application domain key of <see cref="SettingIndex"/>
        /// </summary>
        private const string SettingIndexKey = "B2ABE62C-A41D-772A-F26A-54BC8A62458A";

        /// <summary>
        /// Application domain key of <see cref="LastFlag"/>
        /// </summary>
        private const string LastFlagKey = "2B19D5C4-BFDE-27A3-CC20-D9F6F21D2D1A";

        /// <summary>
        /// Application domain key of <see cref="PowerScriptEditor"/>
        /// </summary>
        private const string PowerShellKey = "B039EE52-DAFF-7171-7E63-70890384358B";

        /// <summary>
        /// Application domain key of <see cref="Watches"/>
        /// </summary>
        private const string WatchesKey = "771F8161-DA60-011F-7069-D6876F6D7538";

        /// <summary>
        /// A holder for all the constant strings
        /// </summary>
        internal struct ReservedTokens
        {
            /// <summary>
            /// Returned by a script to abort the running pipeline
            /// </summary>
            public const string AbortToken = "^abort^";

            /// <summary>
            /// Key to define the Revit version to the script
            /// </summary>
            public const string RevitVersionToken = "$alleBexRevitVersion";

            /// <summary>
            /// Key to define the alleBex Version to the script
            /// </summary>
            public const string VersionToken = "$alleBexVersion";

            /// <summary>
            /// Key to be added in the powershell script to handle the connected elements
            /// </summary>
            public const string ConnectedElementsToken = "$alleBexConnectedElements";

            /// <summary>
            /// Key to be added in the powershell script to handle the contained elements
            /// </summary>
            public const string ContainedElementsToken = "$alleBexContainedElements";

            /// <summary>
            /// Key to be added in the powershell script to handle the element
            /// </summary>
            public const string ElementToken = "$alleBexElement";

            /// <summary>
            /// Key to be added in the powershell script to handle the source parameter
            /// </summary>
            public const string FromParameterToken = "$alleBexFromParameter";

            /// <summary>
            /// Key to be added in the powershell script to handle the LinkedModels list
            /// </summary>
            public const string LinkedModelsToken = "$alleBexLinkedModels";

            /// <summary>
            /// Key to be added in the powershell script to handle the Nested Families
            /// </summary>
            public const string NestedElementsToken = "$alleBexNestedElements";

            /// <summary>
            /// Key to be added in the powershell script to handle the Elements of the run
            /// </summary>
            public const string RunElementsToken = "$alleBexRunElements";

            /// <summary>
            /// Builds a script variable name, replacing every character that is not a letter or a digit
            /// </summary>
            /// <param name="name"></param>
            /// <returns></returns>
            public static string FilterValidChars(string name)
            {
                const string ret = "$";
                // Each non-letter, non-digit character becomes an underscore and a "$" is
                // prefixed. For example, "Pipe Size-2" becomes "$Pipe_Size_2", and an empty name
                // gives "$".
                return ret + new string(name.Select(c => char.IsLetterOrDigit(c) ? c : '_').ToArray());
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Application wide flag. When it changes, or no previous flag is known, <see cref="LastFlag"/> is updated;
        /// a missing value is asked of the user
        /// </summary>
        internal static bool? SettingFlag
        {
            // An unset AppDomain slot returns null, so the flag reads as null until it is first
            // assigned.
            get => (bool?)AppDomain.CurrentDomain.GetData(SettingFlagKey);
            set
            {
                // The old value is read before SetData, because comparing afterwards would always
                // report no change. Comparing bool? values treats null as a distinct value, so
                // null to false counts as a change.
                bool changed = value != SettingFlag;
                AppDomain.CurrentDomain.SetData(SettingFlagKey, value);

                // The prompt is skipped only when the value is unchanged and a last flag is
                // already known. Setting the same value again before any last flag exists still
                // falls through and resolves it.
                if (!changed && LastFlag.HasValue)
                {
                    return;
                }

                // A null value leaves SettingFlag null but stores the user's prompt answer in
                // LastFlag. A non-null value is copied to LastFlag as is.
                LastFlag = value ?? Logger.Prompt(
                    string.Format(InstanceHolder599.Get(), new ExportConfigurationsCommand().InternalName),
                    SingletonHolder14.Get());
            }
        }

        /// <summary>
        /// Stores the current setting index
        /// </summary>
        internal static int SettingIndex
        {
            get
            {
                // Missing data reads as 0, so the index starts at 0 until it is first set.
                int? settingIndex = (int?)AppDomain.CurrentDomain.GetData(SettingIndexKey);
                return settingIndex ?? 0;
            }
            set => AppDomain.CurrentDomain.SetData(SettingIndexKey, value);
        }

        /// <summary>
        /// The last resolved value of <see cref="SettingFlag"/>
        /// </summary>
        internal static bool? LastFlag
        {
            // This is only written by the SettingFlag setter, which keeps it in step with the flag
            // or the user's answer.
            get => (bool?)AppDomain.CurrentDomain.GetData(LastFlagKey);
            private set => AppDomain.CurrentDomain.SetData(LastFlagKey, value);
        }
        #endregion

        #region Extension Methods

        /// <summary>
        /// Sets up the editor of the column, hides its cell text and shows the row's script as a tooltip
        /// </summary>
        /// <param name="column"></param>
        internal static void ConfigureColumnEditor(this GridColumn column)
        {
            RepositoryItemButtonEdit? repositoryItemButton =
                column.ColumnEdit as RepositoryItemButtonEdit;
            if (repositoryItemButton != null)
            {
                // Standard style lets the user type in the button editor as well as use its
                // buttons. Other editor types are left untouched.
                repositoryItemButton.TextEditStyle = TextEditStyles.Standard;
            }

            // The handler is attached to the whole view, and each call adds another one. Calling
            // this twice for the same column attaches the handler twice.
            column.View.CustomColumnDisplayText += PreviewMarkup;

            void PreviewMarkup(object? sender, CustomColumnDisplayTextEventArgs e)
            {
                // CustomColumnDisplayText fires for every column of the view, so only the
                // configured column is blanked.
                if (e.Column != column)
                {
                    return;
                }

                // The underlying value is kept and only its displayed text is cleared. The script
                // is shown through the tooltip instead.
                if (!string.IsNullOrEmpty(e.DisplayText))
                {
                    e.DisplayText = string.Empty;
                }
            }

            // Format the grid view
            if (column.View is not GridView gridView)
            {
                return;
            }

            // The tooltip is wired only when the grid is hosted on a ValidatedForm, because that
            // form provides the ToolTips controller.
            if (gridView.GridControl.FindForm() is not ValidatedForm form)
            {
                return;
            }

            form.ToolTips.GetActiveObjectInfo +=
                ToolTipControllerOnGetActiveObjectInfo;

            void ToolTipControllerOnGetActiveObjectInfo(object? sender,
                ToolTipControllerGetActiveObjectInfoEventArgs e)
            {
                // The hit test uses the mouse position within the control, so any point outside a
                // row cell of this column leaves e.Info unchanged.
                GridHitInfo? hitinfo = gridView.CalcHitInfo(e.ControlMousePosition);
                if (hitinfo is null)
                {
                    return;
                }
              
                if (hitinfo.InRowCell && hitinfo.Column == column)
                {
                    // Rows that are not IPowerShellOptions get no tooltip. The options object is
                    // used as the tooltip key, so the tip refreshes when the row changes.
                    if (gridView.GetRow(hitinfo.RowHandle) is not IPowerShellOptions options) return;

                    e.Info = new ToolTipControlInfo(options, options.PowerShellScript);
                }
            }
        }

        /// <summary>
        /// Sets the text of the label and shows it only when the last flag is set
        /// </summary>
        /// <param name="label"></param>
        internal static void ApplyLabelStyle(this LabelControl label)
        {
            label.Text = string.Format(InstanceHolder1353.Get(), new ExportConfigurationsCommand().InternalName);
            bool? lastFlag = LastFlag;
            // Only a true LastFlag shows the label. Both null and false hide it.
            label.Visible = lastFlag == true;
        }

        /// <summary>
        /// Copies every option to the target
        /// </summary>
        /// <param name="source"></param>
        /// <param name="target"></param>
        internal static void CopyTo(this IPowerShellOptions source, IPowerShellOptions target)
        {
            target.SourceParameterTemplate = source.SourceParameterTemplate;
            target.PowerShellScript = source.PowerShellScript;
            target.PowerShellConnectedElements = source.PowerShellConnectedElements;
            target.PowerShellContainedElements = source.PowerShellContainedElements;
            target.PowerShellLinkedModels = source.PowerShellLinkedModels;
            target.PowerShellNestedElements = source.PowerShellNestedElements;
            target.PowerShellRunElements = source.PowerShellRunElements;
            target.PowerShellRunElementsSelectionFilterData = source.PowerShellRunElementsSelectionFilterData;
            target.PowerShellRunElementsProcessBranches = source.PowerShellRunElementsProcessBranches;
            target.PowerShellDataTableNames = source.PowerShellDataTableNames;
        }

        /// <summary>
        /// The selection filter stored in the text; an empty text holds none
        /// </summary>
        /// <param name="filterData"></param>
        /// <returns></returns>
        internal static Core.Revit.SelectionFilter.SelectionFilter ToSelectionFilter(this string filterData)
        {
            return string.IsNullOrEmpty(filterData) ? null : Core.Revit.SelectionFilter.SelectionFilter.Load(filterData);
        }

        /// <summary>
        /// Reset both stopwatches
        /// </summary>
        /// <param name="watches"></param>
        private static void ResetWatches(this Tuple<Stopwatch, Stopwatch> watches)
        {
            watches.Item1.Reset();
            watches.Item2.Reset();
        }

        /// <summary>
        /// Start both stopwatches
        /// </summary>
        /// <param name="watches"></param>
        private static void StartWatches(this Tuple<Stopwatch, Stopwatch> watches)
        {
            watches.Item1.Start();
            watches.Item2.Start();
        }

        /// <summary>
        /// Stop both stopwatches
        /// </summary>
        /// <param name="watches"></param>
        private static void StopWatches(this Tuple<Stopwatch, Stopwatch> watches)
        {
            watches.Item1.Stop();
            watches.Item2.Stop();
        }
        #endregion

        #region Helper Methods

        /// <summary>
        /// Convert a string to the script convention with no spaces
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private static string GetConvention(this string name)
        {
            return name.Replace(" ", "");
        }

        /// <summary>
        /// The text itself, or the content of the file that it names
        /// </summary>
        /// <param name="textOrFileName"></param>
        /// <param name="mustBeFile">When set, a text that names no file gives an empty string</param>
        /// <returns></returns>
        internal static string StringFromTextOrFileName(this string textOrFileName, bool mustBeFile)
        {
            if (string.IsNullOrEmpty(textOrFileName))
            {
                return textOrFileName;
            }

            if (textOrFileName.IndexOfAny(Path.GetInvalidPathChars()) < 0 && File.Exists(textOrFileName))
            {
                return File.ReadAllText(textOrFileName);
            }

            return mustBeFile ? string.Empty : textOrFileName;
        }

        /// <summary>
        /// Whether the options hold a PowerShell script
        /// </summary>
        /// <param name="options"></param>
        /// <returns></returns>
        internal static bool IsPowerShell(this IPowerShellOptions options)
        {
            return !string.IsNullOrWhiteSpace(options.PowerShellScript);
        }

        /// <summary>
        /// Runs a rule's script on an element; the result is what the script returns. Without a script the
        /// value read from the source template is returned as it is
        /// </summary>
        /// <param name="options">The rule</param>
        /// <param name="element">The element the script runs on</param>
        /// <param name="storageType">Storage type of the parameter that receives the result</param>
        /// <param name="skip">Set when the script aborts or, with <paramref name="throwOnError"/> off, fails</param>
        /// <param name="formatWithUnits">Whether the source value is read with its units</param>
        /// <param name="script">The script text, or null for the rule's own script</param>
        /// <param name="fromValue">The source value, or null to read it from the element by the rule's source template</param>
        /// <param name="throwOnError">Whether the engine's errors are thrown</param>
        /// <returns></returns>
        internal static object EvaluateScript(IPowerShellOptions options, Element element, StorageType storageType, out bool skip,
            bool formatWithUnits, string script, string fromValue, bool throwOnError)
        {
            skip = false;
            // A rule without a source template has no source value
            if (fromValue == null && !string.IsNullOrEmpty(options.SourceParameterTemplate))
            {
                fromValue = element.GetParameterValueAsString(options.SourceParameterTemplate, null, ParameterScope.All, formatWithUnits);
            }
            script = script ?? options.PowerShellScript.StringFromTextOrFileName(false);

            if (string.IsNullOrWhiteSpace(script))
            {
                return fromValue;
            }

            PowerShell engine = PowerScriptEditor;
            engine.Streams.Error.Clear();
            engine.AddScript(script)
                  .AddParameter(ReservedTokens.ElementToken.TrimStart('$'), element)
                  .AddParameter(ReservedTokens.FromParameterToken.TrimStart('$'), fromValue);

            if (options.PowerShellConnectedElements)
            {
                engine.AddParameter(ReservedTokens.ConnectedElementsToken.TrimStart('$'), element.GetConnectedElements());
            }

            if (options.PowerShellContainedElements)
            {
                engine.AddParameter(ReservedTokens.ContainedElementsToken.TrimStart('$'), element.GetDependentElements(false, true).ToArray());
            }

            if (options.PowerShellLinkedModels)
            {
                engine.AddParameter(ReservedTokens.LinkedModelsToken.TrimStart('$'), element.Document.GetLinkedDocuments().Values.Select(link => link.Item2).ToArray());
            }

            if (options.PowerShellNestedElements)
            {
                engine.AddParameter(ReservedTokens.NestedElementsToken.TrimStart('$'), element.GetNestedElements(false).ToArray());
            }

            var output = engine.Invoke();

            if (engine.Streams.Error.Count > 0)
            {
                var errors = string.Join(Environment.NewLine, engine.Streams.Error.Select(error => error.ToString()));

                if (throwOnError)
                {
                    throw new InvalidOperationException(errors);
                }

                skip = true;
                return null;
            }

            var result = output.LastOrDefault()?.BaseObject;

            // The abort token asks for the element to be left as it is
            if (result as string == ReservedTokens.AbortToken)
            {
                skip = true;
                return null;
            }

            return result;
        }

        /// <summary>
        /// The PowerShell engine shared by the application. It is created on first use with the version variables
        /// and disposed by the registered cleanup
        /// </summary>
        private static PowerShell PowerScriptEditor
        {
            get
            {
                PowerShell? powerScriptEditor = AppDomain.CurrentDomain.GetData(PowerShellKey) as PowerShell;

                // The engine is created only when no PowerShell is stored in the AppDomain slot.
                // After the cleanup replaces the slot value, the next access builds a new engine.
                if (powerScriptEditor is null)
                {
                    // Kick off the stopwatch metrics
                    Watches.ResetWatches();
                    // The stopwatches are reset before they start, so the logged duration covers
                    // only this engine's lifetime and not an earlier session's.
                    Watches.StartWatches();

                    InitialSessionState initialSessionState = InitialSessionState.CreateDefault();
                    // The execution policy is set to Bypass so that user scripts run whatever the
                    // machine-wide policy is.
                    initialSessionState.ExecutionPolicy = ExecutionPolicy.Bypass;
                    // GetConvention only strips spaces, so the variable name is the token text
                    // without its spaces and its leading "$".
                    initialSessionState.Variables.Add(new SessionStateVariableEntry(
                        ReservedTokens.RevitVersionToken.GetConvention().TrimStart('$'), Token126.Get(),
                        "Version of Revit running the script"));
                    initialSessionState.Variables.Add(new SessionStateVariableEntry(
                        ReservedTokens.VersionToken.GetConvention().TrimStart('$'), InstanceHolder049.Get(),
                        "Version of the add-in " + ResourceSource.Value + " running"));
                    powerScriptEditor = PowerShell.Create(initialSessionState);

                    // Make sure its there
                    AppDomain.CurrentDomain.SetData(PowerShellKey, powerScriptEditor);

                    // The engine is stored before the cleanup is registered, so the cleanup's read
                    // of PowerScriptEditor finds this engine.
                    SingletonHolder076.Get().Register("PowerScriptEditor", () =>
                    {
                        PowerScriptEditor?.Dispose();
                        AppDomain.CurrentDomain.SetData(PowerShellKey, ObjectHolder.Value);
                        // Item1 has been running since the engine was created, so this logs the
                        // session length in milliseconds. The reset that follows makes the next
                        // engine start timing from zero.
                        Holder0335.Get()?.LogInfo(string.Format("PowerShell session ended after {0} ms",
                            (object)Watches.Item1.ElapsedMilliseconds));
                        Watches.ResetWatches();
                    });
                }

                return powerScriptEditor;
            }
        }

        /// <summary>
        /// The stopwatches that time the PowerShell session
        /// </summary>
        private static Tuple<Stopwatch, Stopwatch> Watches
        {
            get
            {
                Tuple<Stopwatch, Stopwatch>? watches =
                    AppDomain.CurrentDomain.GetData(WatchesKey) as Tuple<Stopwatch, Stopwatch>;

                // The stopwatch pair is created once and kept in the AppDomain, so every caller in
                // the domain shares the same two watches.
                if (watches == null)
                {
                    watches = Tuple.Create(new Stopwatch(), new Stopwatch());
                    AppDomain.CurrentDomain.SetData(WatchesKey, watches);
                }

                return watches;
            }
        }
  
        #endregion
    }
}
