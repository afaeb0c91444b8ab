/*
 * Keeps rule-driven updates in step with document changes. Two element updaters, one for
 * high-priority rules and one for the rest, are built at startup, and each draws its rules from
 * the stored rule list and from the document's parameter-sync, macro and colorizer configurations,
 * plus the workset configuration when the document is workshared. When an updater reports added or
 * modified elements, DataUpdator picks the matching rules for each element and ApplyRules carries
 * them out: it sets a parameter from a script, moves the element to a workset, colors it in views,
 * or queues it for a macro. The first application in a batch stores the document key and hands
 * RestoreState to be run later; RestoreState runs the queued macros with the collected element ids
 * and shows one error message per failing rule. The batch key, the failure groups and the macro
 * queue are per-document objects looked up by name, and these methods share them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management.Automation;
using Talnelia.Autodesk.Revit.PublicDefinitions;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Macros;
using Autodesk.Revit.UI;
using alleBex.Core.Revit;
using alleBex.Core.Revit.ParameterSync;
using alleBex.Core.Revit.SelectionFilter;

namespace alleBex
{
    /// <summary>
    /// Startup hook whose static members hold the rule cache and the updater list.
    /// </summary>
    internal class ParameterSyncApplication : IStartupHook
    {
        #region Measures

        private const string HostWorksetParameterGuid = "97FB3360-168D-811B-52B3-9742EF39CEF1";

        /// <summary>
        /// Backing field for Rules. It is null until the first read and is filled from whichever
        /// document is current at that moment. It is static, so the same array is returned for
        /// every document until the setter replaces it.
        /// </summary>
        private static ParameterSyncDataRule[] _parameterSyncData;

        private const string HostFileFlagGuid = "3B78EA5E-EAA1-494E-AAF4-1FF1DB6CA3A0";

        private const string LinkedFileFlagGuid = "3D28F22F-F3A1-4E38-B7FC-7B73E958BF2C";

        private const string HostWorksetFlagGuid = "93A639E6-E6B5-4EEF-A74F-DB66DCCA2D2C";

        private const string Backtick = "`";

        #endregion Measures

        /// <summary>
        /// Static list filled by HandleStartup; RegisterUpdaters and the event wiring both work on
        /// this one instance.
        /// </summary>
        private static readonly List<ElementUpdater> UpdaterList = new List<ElementUpdater>();

        /// <summary>
        /// Returns the current document's list of serialized rules stored under the
        /// ChangedElementString key. When none exists yet, an empty list is created and stored
        /// first, so later reads find a list instead of null.
        /// </summary>
        internal static List<string> RuleNames
        {
            get
            {
                var result = ExternalServices.Revit.GetCurrentDocumentSpecificObject("ChangedElementString", typeof(List<string>)) as List<string>;

                if (result == null)
                {
                    result = new List<string>();
                    ExternalServices.Revit.SetCurrentDocumentSpecificObject("ChangedElementString", result);
                }

                return result;
            }
        }

        internal static ParameterSyncDataRule[] Rules
        {
            get
            {
                // The rule list is built once and cached until the setter replaces it. Duplicate
                // descriptions keep only their first entry. The rest are sorted by Rank and
                // renumbered from 1, so orders 5, 2, 9 become 1, 2, 3. IsModified is reset on each
                // rule.
                return _parameterSyncData ?? (_parameterSyncData = RuleNames
                                                                   .Select(s => JsonHelper.Deserialize<ParameterSyncDataRule>(s, false, false))
                                                                   .DistinctBy(s => s.Description)
                                                                   .OrderBy(s => s.Rank)
                                                                   .WithIndex()
                                                                   .Do(p =>
                                                                   {
                                                                       p.Value.IsModified = false;
                                                                       p.Value.Rank = 1 + p.Key;
                                                                   })
                                                                   .Select(p => p.Value)
                                                                   .ToArray());
            }
            // Assigning null makes the next read rebuild the array from RuleNames.
            set { _parameterSyncData = value; }
        }

        internal static List<ElementUpdater> ParameterSyncUpdaters
        {
            get
            {
                // Returns the shared list itself rather than a copy, so Add and ForEach on the
                // result change the static list.
                return UpdaterList;
            }
        }

        /// <summary>
        /// Registers every updater built at startup with the given document; before HandleStartup
        /// has run, the list is empty and nothing is registered.
        /// </summary>
        internal static void RegisterUpdaters(Document doc)
        {
            ParameterSyncUpdaters.ForEach(u => u.Register(doc, true));
        }

        public bool HandleStartup(UIControlledApplication application)
        {
            // SettingFlag is restored from settings only when LastFlag has no value yet;
            // SettingIndex is always restored.
            if (!AlleBexUtilities.LastFlag.HasValue)
            {
                AlleBexUtilities.SettingFlag = Properties.Settings.Default.SettingFlag;
            }

            AlleBexUtilities.SettingIndex = Properties.Settings.Default.SettingIndex;

            // Both updaters share this name as the start of their failure text and differ only in
            // the suffix after the separator.
            var updaterName = string.Format(ExplorerStrings.UpdaterName_FMT, new ParameterSyncCommand().InternalName);

            var rule1 = new UpdaterBuilder().WithFailureText(string.Concat(updaterName, ExplorerStrings.UpdaterNameSeparator, ExplorerStrings.PrimaryUpdaterName)).WithId(ExplorerStrings.PrimaryUpdaterId).WithChangePriority(ChangePriority.OpeningsAndCutouts).Build();
            // The rules provider receives the document, so the rule set is rebuilt for each
            // document. True selects only the rules marked HighPriority.
            rule1.SetRulesProvider(doc => GetSelectionFilterRules(doc, true));

            var rule2 = new UpdaterBuilder().WithFailureText(string.Concat(updaterName, ExplorerStrings.UpdaterNameSeparator, ExplorerStrings.SecondaryUpdaterName)).WithId(ExplorerStrings.SecondaryUpdaterId).WithChangePriority(ChangePriority.OpeningsAndCutouts).Build();
            // False selects the remaining rules, so each rule belongs to exactly one of the two
            // updaters.
            rule2.SetRulesProvider(doc => GetSelectionFilterRules(doc, false));

            ParameterSyncUpdaters.Add(rule1);
            ParameterSyncUpdaters.Add(rule2);

            // Both updaters raise the same handler, and the sender tells DataUpdator which updater
            // reported the change.
            ParameterSyncUpdaters.ForEach(u => u.Changed += DataUpdator);

            // Startup always reports success.
            return true;
        }

        public void HandleShutdown(UIControlledApplication application)
        {
            // Writes the current values back into the settings object so that the next startup can
            // restore them.
            Properties.Settings.Default.SettingFlag = AlleBexUtilities.LastFlag;
            Properties.Settings.Default.SettingIndex = AlleBexUtilities.SettingIndex;
        }

        private static IEnumerable<SelectionFilterUpdaterRule> GetSelectionFilterRules(Document doc, bool filterFlag)
        {
            // Rules from the stored list are combined with the rules of the same priority from
            // each configuration of the document.
            var data = Rules.Where(s => s.HighPriority == filterFlag)
                            .Concat(doc.GetConfiguration<ParameterSyncData>().Rules.Where(s => s.HighPriority == filterFlag))
                            .Concat(doc.GetConfiguration<MacroExecutionData>().Rules.Where(s => s.HighPriority == filterFlag))
                            .Concat(doc.GetConfiguration<ColorizerData>().Rules.Where(s => s.HighPriority == filterFlag));

            if (doc.IsWorkshared)
            {
                // Unique ids of the worksets that exist in this document, used to check the
                // workset rules.
                var worksetGuids = CollectionHelper.ToHashSet(WorksetManagerCommand.GetWorksets(doc).Select(w => w.UniqueId));

                data = data.Concat(doc.GetConfiguration<WorksetManagerData>().Rules
                                      .Where(s => s.HighPriority == filterFlag)
                                      .Do(s =>
                                      {
                                          // A rule that names a workset no longer in the document
                                          // gets the empty Guid instead of the missing id. Each
                                          // value must parse as a Guid, or the Guid constructor
                                          // throws.
                                          if (!worksetGuids.Contains(new Guid(s.GetParameterValue())))
                                          {
                                              s.SetParameterValue(Guid.Empty.ToString());
                                          }
                                      }));
            }

            // Prepare is called on every rule handed back to the updater.
            return data.Do(s => s.Prepare());
        }

        /// <summary>
        /// Key of the document that opened the pending batch; it is null or empty while no batch is
        /// open.
        /// </summary>
        private static string ChangedParameterSyncKey
        {
            get
            {
                return ExternalServices.Revit.GetCurrentDocumentSpecificObject("ParameterSyncChangeKey", typeof(string)) as string;
            }
            set
            {
                ExternalServices.Revit.SetCurrentDocumentSpecificObject("ParameterSyncChangeKey", value);
            }
        }

        /// <summary>
        /// Failures of the current batch, grouped as rule group key to message to element ids.
        /// Example: elements 101 and 102 both fail a ParameterSync rule named Doors with one
        /// message and become one entry under ParameterSync@Doors.
        /// </summary>
        private static Dictionary<string, Dictionary<string, HashSet<ElementId>>> _changedRules
        {
            get
            {
                var result = ExternalServices.Revit.GetCurrentDocumentSpecificObject("ParameterSyncChangedRules", typeof(Dictionary<string, Dictionary<string, HashSet<ElementId>>>)) as Dictionary<string, Dictionary<string, HashSet<ElementId>>>;

                if (result == null)
                {
                    result = new Dictionary<string, Dictionary<string, HashSet<ElementId>>>();
                    ExternalServices.Revit.SetCurrentDocumentSpecificObject("ParameterSyncChangedRules", result);
                }

                return result;
            }
        }

        /// <summary>
        /// Macro work queued for the current batch: rule description maps to the macro and to the
        /// sets of added and modified element ids.
        /// </summary>
        private static Dictionary<string, (Macro, HashSet<ElementId>, HashSet<ElementId>)> _cachedMacros
        {
            get
            {
                var result = ExternalServices.Revit.GetCurrentDocumentSpecificObject("ParameterSyncCachedMacros", typeof(Dictionary<string, (Macro, HashSet<ElementId>, HashSet<ElementId>)>)) as Dictionary<string, (Macro, HashSet<ElementId>, HashSet<ElementId>)>;

                if (result == null)
                {
                    result = new Dictionary<string, (Macro, HashSet<ElementId>, HashSet<ElementId>)>();
                    ExternalServices.Revit.SetCurrentDocumentSpecificObject("ParameterSyncCachedMacros", result);
                }

                return result;
            }
        }

        private static void DataUpdator(object sender, UpdaterData data)
        {
            // The current document key is compared with the pending batch key; on a mismatch, the
            // event is only logged and none of its elements are processed.
            if (ResourceSource.CurrentDocumentKey != ChangedParameterSyncKey.OrIfEmpty(ResourceSource.CurrentDocumentKey))
            {
                Logger.Instance.LogInfo(string.Concat(ResourceSource.CurrentDocumentKey, ExplorerStrings.SkippedOtherDocument));

                return;
            }

            HashSet<ElementId> filterAddedElementIds, filterChangedElementIds;

            // Gets the rules matching this change, along with the ids that passed the filters for
            // added and for changed elements. When no rule matches, nothing happens.
            var data2Update = ((ElementUpdater)sender).GetMatchingRules<ParameterSyncDataRule>(data, true, out filterAddedElementIds, out filterChangedElementIds).ToArray();

            if (CollectionHelper.IsNullOrEmpty(data2Update))
            {
                return;
            }

            var doc = data.GetDocument();

            // Two passes run, Add first and then Modify. Each tuple holds the event flag, the ids
            // the filters matched, and every id the event reported.
            var entries = new (ExecuteOn, ICollection<ElementId>, ICollection<ElementId>)[2];
            entries[0] = (ExecuteOn.Add, filterAddedElementIds, data.GetAddedElementIds());
            entries[1] = (ExecuteOn.Modify, filterChangedElementIds, data.GetModifiedElementIds());

            entries.ForEach(entry =>
            {
                // If any matching rule of either event has ExecuteOnAll, the pass visits every
                // added or modified element; otherwise it visits only those the filters matched.
                // Example: with 5 modified elements of which 2 passed the filter and no
                // ExecuteOnAll rule, only those 2 are visited.
                var entryRules = data2Update.Where(r => r.ExecuteOnEvent.HasFlag(entry.Item1)).ToArray();

                (data2Update.Any(r => r.ExecuteOnAll) ? entry.Item3 : entry.Item2).ToElements(doc).ForEach(e =>
                {
                    var category = e.GetBuiltInCategory();

                    // An ExecuteOnAll rule applies to every visited element, while any other rule
                    // applies only to elements its filter matched. Either way, the element's
                    // built-in category must be among the rule's categories.
                    var elementRules = entryRules.Where(r => r.ExecuteOnAll || entry.Item2.Contains(e.Id))
                                                 .Where(r => r.ExecuteOnCategories.Contains(category));

                    // isAdded is true only in the Add pass, which decides which macro id set the
                    // element joins.
                    ApplyRules(e, elementRules, entry.Item1 == ExecuteOn.Add);
                });
            });
        }

        internal static void ApplyRules(Element element, IEnumerable<ParameterSyncDataRule> rules, bool isAdded)
        {
            // Invalid elements and element types are ignored before any batch is opened for them.
            if (!element.IsValidObject || element is ElementType)
            {
                return;
            }

            // The batch is opened before the rules are tried, even if every rule then skips this
            // element.
            StartChangeBatch();

            Logger.Instance.LogInfo(string.Format(ExplorerStrings.ApplyingRules_FMT, element.Id, isAdded));

            foreach (var rul in rules)
            {
                Logger.Instance.LogInfo(string.Format(ExplorerStrings.ApplyingRule_FMT, rul.RuleType, rul.IsUnitType ? ExplorerStrings.UnitTypeSuffix : "", rul.Description));

                // Failures are grouped under this name; the workset branch can replace it before
                // it throws.
                var ruleName = rul.Description;

                // A rule may exclude elements that belong to a group.
                if (!rul.ApplyToGroupMembers && element.IsInGroup())
                {
                    Logger.Instance.LogInfo(ExplorerStrings.SkippedGroupMember);
                    continue;
                }

                var filter = rul.SelectionFilter;

                // The rule's selection filter is evaluated on a list holding only this element, so
                // an empty result means this element does not pass the rule's filter.
                var ids = new List<ElementId>();
                ids.Add(element.Id);

                List<Element> matchedElements;

                if (CollectionHelper.IsNullOrEmpty(filter.GetSelectionFilterElementIds(true, out matchedElements, ids)))
                {
                    Logger.Instance.LogInfo(ExplorerStrings.NoMatchingElements);
                    continue;
                }

                // Each rule has its own try block, so one failing rule is recorded and the
                // element's next rule still runs.
                try
                {
                    var doc = element.Document;

                    switch (rul.RuleType)
                    {
                        case ParameterSyncDataRule.RuleTypes.Macro:
                            // Each macro is looked up once per batch and cached under the rule
                            // description; StartChangeBatch clears the cache when a new batch
                            // opens.
                            if (!_cachedMacros.ContainsKey(rul.Description))
                            {
                                var macro = MacroExecutionCommand.FindMacro(element.Document, rul.GetParameterValue());

                                if (macro != null)
                                {
                                    _cachedMacros.Add(rul.Description, (macro, new HashSet<ElementId>(), new HashSet<ElementId>()));
                                }
                                else
                                {
                                    // A missing macro is caught below and recorded under the Macro
                                    // group for this rule.
                                    throw new InvalidOperationException(string.Format(ExplorerStrings.MacroNumMissing_FMT, rul.GetParameterValue()));
                                }
                            }

                            if (isAdded)
                            {
                                // The tuple is copied out, but its sets are shared references, so
                                // adding an id changes the cached entry.
                                var t = _cachedMacros[rul.Description];
                                t.Item2.Add(element.Id);
                            }
                            else
                            {
                                var t = _cachedMacros[rul.Description];
                                // An element already recorded as added is not put into the
                                // modified set too. Example: element 7 is added and then modified
                                // in the same batch, and it appears only among the added ids.
                                if (!t.Item2.Contains(element.Id))
                                {
                                    var t2 = _cachedMacros[rul.Description];
                                    t2.Item3.Add(element.Id);
                                }
                            }
                            break;

                        case ParameterSyncDataRule.RuleTypes.Workset:

                            if (!doc.IsWorkshared)
                            {
                                // The failure is grouped under this format string rather than
                                // under the rule description.
                                ruleName = ExplorerStrings.WorkSetsNotEnabled_FMT;

                                throw new InvalidOperationException(ExplorerStrings.ValueIncorrect);
                            }

                            var worksetTable = doc.GetWorksetTable();

                            // Without a workset table the default workset is used; otherwise the
                            // rule value is parsed as a workset Guid.
                            var workset = worksetTable == null ? WorksetHolder.DefaultWorkset : worksetTable.GetWorkset(new Guid(rul.GetParameterValue()));

                            if (workset == null)
                            {
                                throw new InvalidOperationException(ExplorerStrings.WorksetCanNotBeFound);
                            }

                            // Moves the element by writing the workset's integer id into its
                            // workset parameter.
                            element.get_Parameter(BuiltInParameter.ELEM_PARTITION_PARAM).Set(workset.Id.IntegerValue);

                            break;

                        case ParameterSyncDataRule.RuleTypes.Colorizer:

                            var elements = CollectionHelper.Yield(element);

                            // ViewSelectionFilter chooses the views to change; every id it returns
                            // is cast to View, so any other element type throws here and is
                            // recorded as a failure.
                            var viewFilters = rul.ViewSelectionFilter.GetSelectionFilterElementIds(true, out matchedElements, null).ToElements(doc).Cast<View>().ToArray();

                            // In clear mode, the element's overrides are reset in those views and
                            // no colors are applied.
                            if (rul.ClearColorizerRule)
                            {
                                viewFilters.ForEach(v => v.ResetElementOverrides(elements, null, true, true));

                                break;
                            }

                            var foregroundPattern = doc.FindElementByName<FillPatternElement>(rul.ForegroundPatternName, null, false);

                            // A pattern that cannot be found by name becomes InvalidElementId.
                            var idForeground = foregroundPattern?.Id ?? ElementId.InvalidElementId;

                            var backgroundPattern = doc.FindElementByName<FillPatternElement>(rul.BackgroundPatternName, null, false);

                            var idBackground = backgroundPattern?.Id ?? ElementId.InvalidElementId;

                            var overrides = new OverrideGraphicSettings();

                            // Projection and cut line colors are always set from the foreground
                            // color.
                            overrides.SetProjectionLineColor(rul.ForegroundColor.ToRevitColor());
                            overrides.SetCutLineColor(rul.ForegroundColor.ToRevitColor());

                            // Surface and cut fill patterns are set only when a foreground pattern
                            // name is given; the background colors and patterns are applied along
                            // with them.
                            if (rul.ForegroundPatternName != string.Empty)
                            {
                                overrides.SetSurfaceForegroundPatternColor(rul.ForegroundColor.ToRevitColor());
                                overrides.SetSurfaceForegroundPatternId(idForeground);
                                overrides.SetCutForegroundPatternColor(rul.ForegroundColor.ToRevitColor());
                                overrides.SetCutForegroundPatternId(idForeground);
                                overrides.SetSurfaceBackgroundPatternColor(rul.BackgroundColor.ToRevitColor());
                                overrides.SetSurfaceBackgroundPatternId(idBackground);
                                overrides.SetCutBackgroundPatternColor(rul.BackgroundColor.ToRevitColor());
                                overrides.SetCutBackgroundPatternId(idBackground);
                            }

                            viewFilters.ForEach(v => v.ApplyOverrideToElements(elements, overrides, null, true, true));

                            break;

                        case ParameterSyncDataRule.RuleTypes.ParameterSync:
                            // The parameter is looked up by name in project scope; if it is
                            // missing, the rule fails for this element.
                            if (!element.TryGetParameter(rul.GetParameterName(), out var first, ParameterScope.Project))
                            {
                                throw new InvalidOperationException(string.Format(ExplorerStrings.ParameterNotFound_FMT, rul.GetParameterName()));
                            }

                            // The script result is converted for the parameter's storage type, and
                            // the skip flag lets the script leave the value unchanged.
                            var firstValue = AlleBexUtilities.EvaluateScript(rul, element, first.StorageType, out var skip, rul.IsUnitType, rul.ExecutePowerShellScript, null, true);

                            if (skip)
                            {
                                Logger.Instance.LogInfo(ExplorerStrings.ValueSkipped);
                            }
                            else
                            {
                                // The value is checked against the parameter before it is written;
                                // the check's error message becomes the failure message.
                                if (!first.TryGetValueAsString(firstValue, out var errorMessage))
                                {
                                    throw new InvalidOperationException(errorMessage);
                                }

                                Logger.Instance.LogInfo(string.Format(ExplorerStrings.ParameterSet_FMT, rul.Description, first.Definition.Name, firstValue));

                                element.SetParameterValue(first.Definition.Name, firstValue, true, ParameterScope.Project);
                            }

                            break;
                    }
                }
                catch (Exception ie)
                {
                    // Failures are grouped first by rule type and name, then by message, so each
                    // rule produces one message box listing its problems.
                    var groupKey = GetGroupKey(ruleName, rul.RuleType);

                    if (!_changedRules.TryGetValue(groupKey, out var hashes))
                    {
                        hashes = new Dictionary<string, HashSet<ElementId>>();
                        _changedRules.Add(groupKey, hashes);
                    }

                    var exceptionString = ie.Message;

                    // Parse errors get their message wrapped in the UpdateFailed format before
                    // they are grouped.
                    if (ie is ParseException)
                    {
                        exceptionString = string.Format(ExplorerStrings.UpdateFailed, exceptionString);
                    }

                    if (!hashes.TryGetValue(exceptionString, out var ids2))
                    {
                        ids2 = new HashSet<ElementId>();

                        hashes.Add(exceptionString, ids2);
                    }

                    // The set keeps one entry per element even if the same failure repeats for it.
                    ids2.Add(element.Id);

                    Logger.Instance.Error(ie);
                }
            }
        }

        /// <summary>
        /// Builds the key that RestoreState splits on "@". Example: type Workset and name Walls
        /// give "Workset@Walls".
        /// </summary>
        private static string GetGroupKey(string ruleName, ParameterSyncDataRule.RuleTypes ruleType)
        {
            return string.Format("{0}{1}{2}", ruleType, "@", ruleName);
        }

        /// <summary>
        /// Only the first call of a batch acts; later calls see the stored key and return.
        /// </summary>
        private static void StartChangeBatch()
        {
            if (ChangedParameterSyncKey.IsNullOrEmpty())
            {
                // RestoreState is handed to DelayIfViewActivated under a batch name built from the
                // command name.
                ExternalServices.Revit.DelayIfViewActivated(string.Concat(ExplorerStrings.BatchNamePrefix, new ParameterSyncCommand().InternalName, ExplorerStrings.BatchNameSuffix), RestoreState);

                ChangedParameterSyncKey = ResourceSource.CurrentDocumentKey;

                // Removes anything left over from an earlier batch before new failures and macros
                // are collected.
                _changedRules.Clear();

                _cachedMacros.Clear();
            }
        }

        /// <summary>
        /// Ends the pending batch: runs each queued macro and reports the collected failures.
        /// </summary>
        internal static void RestoreState()
        {
            // With the key cleared, the next ApplyRules opens a new batch.
            ChangedParameterSyncKey = null;

            // The loops below enumerate copies, so changes made to the shared dictionaries while a
            // macro runs do not disturb them.
            var cachedMacros = new Dictionary<string, (Macro, HashSet<ElementId>, HashSet<ElementId>)>(_cachedMacros);
            var changedRules = new Dictionary<string, Dictionary<string, HashSet<ElementId>>>(_changedRules);
            _cachedMacros.Clear();
            _changedRules.Clear();

            if (cachedMacros.Any())
            {
                foreach (var pair in cachedMacros)
                {
                    var (macro, addedIds, modifiedIds) = pair.Value;

                    try
                    {
                        // Each rule description gets its own file in the temporary folder.
                        var fileName = Path.Combine(Path.GetTempPath(), string.Concat(ExplorerStrings.MacroFilePrefix, pair.Key, ExplorerStrings.MacroFileExtension));

                        var idSets = new HashSet<ElementId>[2];
                        idSets[0] = addedIds;
                        idSets[1] = modifiedIds;

                        // The file has two lines, added ids first and modified ids second.
                        // Example: added {12, 15} and modified {20} give 12 and 15 joined by
                        // IdSeparator, a newline, then 20.
                        File.WriteAllText(fileName, string.Join(Environment.NewLine, idSets.Select(set => string.Join(ExplorerStrings.IdSeparator, set.Select(id => id.IntegerValue)))));

                        macro.Execute();
                    }
                    catch (Exception ex)
                    {
                        // A failed macro reports every id from both of its sets under one message
                        // made from MacroFailed and the exception text.
                        var hashes = new Dictionary<string, HashSet<ElementId>>();

                        hashes.Add(string.Concat(ExplorerStrings.MacroFailed, ex.Message), CollectionHelper.ToHashSet(addedIds.Concat(modifiedIds)));

                        // The failure joins the group under the Macro key for that description.
                        changedRules.Add(GetGroupKey(pair.Key, ParameterSyncDataRule.RuleTypes.Macro), hashes);
                    }
                }

                cachedMacros.Clear();
            }

            if (!changedRules.Any()) return;

            foreach (var pair in changedRules)
            {
                // Each message lists at most 500 ids, followed by a count of the rest. Example:
                // 620 ids show the first 500 and pass 120 to MoreElements_FMT.
                var values = pair.Value.Select(s => string.Concat(
                    s.Key,
                    ExplorerStrings.SkippedDueToReason_IN,
                    string.Join(ExplorerStrings.IdSeparator, s.Value.Take(500).Select(id => id.IntegerValue)),
                    s.Value.Count > 500 ? string.Format(ExplorerStrings.MoreElements_FMT, s.Value.Count - 500) : ""));

                // Splits the group key back into the rule type before "@" and the rule name after
                // it.
                var keyParts = pair.Key.Split(new[] { "@" }, StringSplitOptions.None);

                var ruleName = keyParts[1];

                var ruleType = EnumValues.Parse<ParameterSyncDataRule.RuleTypes>(keyParts[0]);

                string title;

                // The message title is the internal name of the command that matches the rule
                // type; any other type gets an empty title.
                switch (ruleType)
                {
                    case ParameterSyncDataRule.RuleTypes.Macro:
                        title = new MacroExecutionCommand().InternalName;
                        break;

                    case ParameterSyncDataRule.RuleTypes.ParameterSync:
                        title = new ParameterSyncCommand().InternalName;
                        break;

                    case ParameterSyncDataRule.RuleTypes.Workset:
                        title = new WorksetManagerCommand().InternalName;
                        break;

                    case ParameterSyncDataRule.RuleTypes.Colorizer:
                        title = new ColorizerCommand().InternalName;
                        break;

                    default:
                        title = string.Empty;
                        break;
                }

                // Shows one error message per failure group, with the rule name in the heading and
                // one line per failure message.
                SuppressibleMessageBox.ShowSuppressibleMessage(null, title, string.Concat(string.Format(ExplorerStrings.DataUpdaterError_FMT, ruleName), "\n", string.Join("\n", values).Trim()), ruleName, null, null, true, SuppressibleMessageBox.MessageIconKind.Error);
            }

            // The failures are taken out before the macros run, so the next batch starts empty.
            changedRules.Clear();
        }
    }
}
