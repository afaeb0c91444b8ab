/*
 * Renumbers picked Revit elements by writing rule-generated values into their parameters, using
 * rules and options kept in document storage. ExecuteCommand calls RunRenumber first, which loads
 * the options and rules into instance properties and checks that the view can hide elements when a
 * rule tags items. CollectGroups then reads those properties to pick elements, flatten groups,
 * remove duplicates, split them by collection mode and order each part. RenumberElements renumbers
 * every group inside one transaction behind a progress dialog. Three static properties sit in
 * AppDomain data, so any code in the same process can set the delegates and preview flag that this
 * command reads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Talnelia.Autodesk.Revit.PublicDefinitions;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using alleBex.Core.Revit.Renumber;
using alleBex.Core.Revit.UI.Forms;

namespace alleBex
{
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    internal partial class RenumberCommand2 : RibbonCommandBase
    {
        #region Fields & Properties

        private const string FirstIdentifier = "28D6F272-EF6B-AE9E-7DCD-5472895B69F7";
        private const string SecondIdentifier = "7C4FC317-9E55-F8F5-55F9-634C8B2EAD68";
        private const string ThirdIdentifier = "F389D427-C409-B5CE-42F9-2AD711083E48";

        protected override string ButtonText => VC.ButtonRenumberElementsText;

        protected override string Tooltip => VC.NamingToolsInfoText;

        internal static string HelpLinkUrl { get; set; }

        public override string HelpTopic => VC.NamingToolsText;

        public override Stream IconResource =>
            IconLoader.GetResourceStream(typeof(RenumberCommand2).Assembly, ParameterIds.ReadString(54038));

        /// <summary>
        ///     Delegate shared through the application domain that supplies per-document data.
        /// </summary>
        internal static Func<Document, object> DocumentDataAccessor
        {
            // The value lives in an AppDomain slot whose key is read from the string table, and
            // the 'as' cast gives null when the slot is empty or holds another type.
            private get => AppDomain.CurrentDomain.GetData(ParameterIds.ReadString(54075)) as Func<Document, object>;
            set => AppDomain.CurrentDomain.SetData(ParameterIds.ReadString(54075), value);
        }

        /// <summary>
        ///     Delegate shared through the application domain that is applied to each renumbered element.
        /// </summary>
        internal static Action<object, Element, View> ViewElementAction
        {
            // Null here makes RenumberElements skip the per-element tag call, since it is invoked
            // with '?.'.
            private get => AppDomain.CurrentDomain.GetData(ParameterIds.ReadString(54148)) as Action<object, Element, View>;
            set => AppDomain.CurrentDomain.SetData(ParameterIds.ReadString(54148), value);
        }

        internal static bool ShowPreview
        {
            // The slot holds a boxed bool; when it is unset or not a bool the cast gives null and
            // GetValueOrDefault turns that into false.
            get => (AppDomain.CurrentDomain.GetData(ParameterIds.ReadString(54221)) as bool?).GetValueOrDefault();
            set => AppDomain.CurrentDomain.SetData(ParameterIds.ReadString(54221), value);
        }

        /// <summary>
        /// Null until RunRenumber runs; CollectGroups and RenumberElements read its collection and
        /// order modes.
        /// </summary>
        private RenumberOptionsConfigurationData RenumberOptions { get; set; }

        /// <summary>
        /// Filled by RunRenumber, re-read per group in RenumberElements when reloadPerGroup is set,
        /// and otherwise stored back to the document after the run.
        /// </summary>
        private RenumberConfigurationData RenumberConfig { get; set; }

        /// <summary>
        /// Replaced with an empty list at the start of every group, so identical-part values are
        /// reused only within one group.
        /// </summary>
        private List<PartValueAssignment> AssignedPartNumbers { get; set; }

        #endregion

        #region Constructors & Destructors

        #region Public Constructors

        public RenumberCommand2()
        {
        }

        #endregion

        #endregion

        #region Methods

        /// <summary>
        /// Loads the rules, collects the picked elements in groups and renumbers them. Nothing
        /// picked, or an ordering step cancelled, ends the command without a change.
        /// </summary>
        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIDocument uiDocument = commandData.Application.ActiveUIDocument;
            Document document = uiDocument.Document;
            View view = uiDocument.ActiveView;
            // RunRenumber has to come first because it fills RenumberOptions and RenumberConfig,
            // which CollectGroups reads.
            if (!RunRenumber(document, view))
            {
                return Result.Cancelled;
            }

            // Null means an ordering step was cancelled; an empty list means nothing usable was
            // picked.
            IList<IList<Element>> groups = CollectGroups(uiDocument);
            if (groups == null || groups.Count == 0)
            {
                return Result.Cancelled;
            }

            // Passing null makes RenumberElements ask about existing values at the first element
            // that already has one.
            return RenumberElements(document, view, groups, null) ? Result.Succeeded : Result.Cancelled;
        }

        #region Internal Methods

        internal bool RunRenumber(Document document, View view)
        {
            RenumberOptions = DocumentStorageExtensions.GetConfiguration<RenumberOptionsConfigurationData>(document);
            RenumberConfig = DocumentStorageExtensions.GetConfiguration<RenumberConfigurationData>(document);
            // Only when some rule tags items must the view allow hiding; the message joins the
            // reason, a string-table separator and the localized explanation.
            if (RenumberConfig.ProcessingRules.Any(rule => rule.TagItems))
            {
                if (!RevitExtensions.CanHide(view, out var reason))
                {
                    Logger.ShowMessage(
                        string.Concat(reason, ParameterIds.ReadString(4084), VC.RenumberHideNotAvailableText),
                        StringHolder.Text);
                    return false;
                }
            }

            return true;
        }

        internal bool RenumberElements(Document document, View view, IList<IList<Element>> groups,
            StepKind3? existingValueAction, bool reloadPerGroup = false, bool ignoreCollectionMode = false)
        {
            // A caller's true is kept. Otherwise the collection mode decides: two table-read modes
            // trigger reloading, or, with ignoreCollectionMode, only one other table-read mode
            // does.
            if (!reloadPerGroup)
            {
                reloadPerGroup = !ignoreCollectionMode
                    ? CollectionHelper.IsOneOf(RenumberOptions.CollectionMode, new[]
                    {
                        (RenumberCollectionMode)ConstantTable.ReadInt32(10900),
                        (RenumberCollectionMode)ConstantTable.ReadInt32(10908)
                    })
                    : (int)RenumberOptions.CollectionMode == ConstantTable.ReadInt32(10912);
            }

            // Sum of all group sizes; it sets the progress maximum and appears in the count text.
            var total = groups.Sum(group => group.Count);
            var processed = ConstantTable.ReadInt32(10916);
            // All groups run inside a single transaction named InternalName within the dialog's
            // Run; returning from the lambda after RequestCancel stops the remaining groups, and
            // the resulting state is checked below.
            var state = new ProgressTrackerDialog()
                .WithTitle(VC.RenumberProgressTitle)
                .WithInfo(VC.RenumberProgressInfo)
                .WithProgress(total)
                .Run(dialog => RevitExtensions.RunInTransaction(document, InternalName, () =>
                {
                    foreach (var group in groups)
                    {
                        // Confirmation happens per group before any of its elements change;
                        // refusing cancels this group and every later one.
                        if (!ConfirmUnmatchedElements(group))
                        {
                            dialog.RequestCancel();
                            return;
                        }

                        // Per-group data for the tag action; without an accessor the shared
                        // ObjectHolder.Value is used.
                        var documentData = DocumentDataAccessor == null
                            ? ObjectHolder.Value
                            : DocumentDataAccessor(document);
                        AssignedPartNumbers = new List<PartValueAssignment>();

                        foreach (var element in group)
                        {
                            // processed is advanced by a table-read step, dialog.Advance gets the
                            // count from before the step, and the count text below shows the
                            // advanced value.
                            var current = processed;
                            processed = current + ConstantTable.ReadInt32(71712);
                            dialog.Advance(current);

                            // The first rule that matches wins, so rule order in the configuration
                            // sets precedence; elements matching no rule are logged and skipped.
                            var rule = RenumberConfig.ProcessingRules.FirstOrDefault(item => item.MatchesElement(element));
                            Logger.Instance.LogInfo(string.Format(ParameterIds.ReadString(238076),
                                element.Id.IntegerValue, rule?.Description ?? ParameterIds.ReadString(238149)));
                            if (rule == null)
                            {
                                continue;
                            }

                            // Support items are skipped unless the rule allows nested elements.
                            if (!rule.ProcessNestedElements && RevitExtensions.IsSupportItem(element))
                            {
                                Logger.Instance.LogInfo(string.Concat(element.Name, ParameterIds.ReadString(238180)));
                                continue;
                            }

                            // existingValueAction is captured by the lambda, so once answered the
                            // choice holds for the rest of this call across all groups; one
                            // table-read answer cancels the whole run.
                            if (!existingValueAction.HasValue && HasExistingValues(element, rule))
                            {
                                existingValueAction = PromptExistingValueAction();
                                if (existingValueAction == (StepKind3)ConstantTable.ReadInt32(71716))
                                {
                                    dialog.RequestCancel();
                                    return;
                                }
                            }

                            dialog.WithInfo(string.Format(VC.RenumberProgressCountText, processed, total));
                            // An element with existing values is left alone unless the chosen
                            // action equals the table-read value here; elements without values are
                            // always written.
                            if (HasExistingValues(element, rule) &&
                                existingValueAction != (StepKind3)ConstantTable.ReadInt32(71720))
                            {
                                continue;
                            }

                            // Either reuses a value already assigned to an identical part in this
                            // group or takes a new one from the rule.
                            var value = GetRuleValue(element, rule);
                            // Prefix and Suffix name parameters on the element, and their values
                            // are joined with the configured separator; for example prefix value
                            // "A", separator "-", value "7" and suffix value "B" give "A-7-B". An
                            // empty name adds nothing on that side.
                            var prefix = StringExtensions.IsNullOrEmpty(rule.Prefix)
                                ? ""
                                : string.Concat(
                                    RevitExtensions.GetParameterValueAsString(element, rule.Prefix,
                                        (Func<Parameter, bool>)null, (ParameterScope)ConstantTable.ReadInt32(71724),
                                        ConstantTable.ReadInt32(71728) != 0),
                                    RenumberConfig.Separator);
                            var suffix = StringExtensions.IsNullOrEmpty(rule.Suffix)
                                ? ""
                                : string.Concat(RenumberConfig.Separator,
                                    RevitExtensions.GetParameterValueAsString(element, rule.Suffix,
                                        (Func<Parameter, bool>)null, (ParameterScope)ConstantTable.ReadInt32(71732),
                                        ConstantTable.ReadInt32(71736) != 0));
                            value = string.Concat(prefix, value, suffix);

                            // The same composed value goes into every parameter listed in
                            // WriteToParameters.
                            QueryHelpers.ForEach(rule.WriteToParameters,
                                parameterName => RevitExtensions.TrySetParameterValue(element, parameterName, value,
                                    ConstantTable.ReadInt32(71740) != 0,
                                    (ParameterScope)ConstantTable.ReadInt32(71744)));

                            if (rule.TagItems)
                            {
                                ViewElementAction?.Invoke(documentData, element, view);
                            }
                        }

                        // With reloading on, RenumberConfig is read again from document storage
                        // before the next group.
                        if (reloadPerGroup)
                        {
                            RenumberConfig = DocumentStorageExtensions.GetConfiguration<RenumberConfigurationData>(document);
                        }
                    }
                }));

            // Without reloading, the in-memory rules used for the whole run are stored back to the
            // document, keeping whatever state they hold after renumbering.
            if (!reloadPerGroup)
            {
                DocumentStorageExtensions.StoreConfigurationData(document, RenumberConfig);
            }

            // One table-read dialog state is logged; only another counts as success for the
            // caller.
            if ((int)state == ConstantTable.ReadInt32(10920))
            {
                Logger.Instance.LogInfo(ParameterIds.ReadString(54294));
            }

            return (int)state == ConstantTable.ReadInt32(10924);
        }

        /// <summary>
        /// Normal keeps all elements as one group. BySpool makes one group per picked
        /// AssemblyInstance, from its members filtered by the support-item flag and an exact
        /// runtime type match, so non-assembly picks and subclasses of that type drop out.
        /// ByService groups by part name, with a string-table fallback for empty names. Any other
        /// mode throws.
        /// </summary>
        internal static Element[][] SplitByMode(Element[] elements, RenumberCollectionMode mode)
        {
            Element[][] groups;
            switch (mode)
            {
                case RenumberCollectionMode.Normal:
                    groups = new[] { elements };
                    break;
                case RenumberCollectionMode.BySpool:
                    groups = elements.OfType<AssemblyInstance>()
                        .Select(assembly => RevitExtensions.GetMemberElements(assembly)
                            .Where(element => RevitExtensions.IsSupportItem(element) == (ConstantTable.ReadInt32(71668) != 0))
                            .Where(element => element.GetType() == Type.GetTypeFromHandle(ElementHandle2.GetElementTypeHandle()))
                            .ToArray())
                        .ToArray();
                    break;
                case RenumberCollectionMode.ByService:
                    groups = elements
                        .GroupBy(element => StringExtensions.OrIfEmpty(RevitExtensions.GetPartName(element),
                            ParameterIds.ReadString(238039)))
                        .Select(group => group.ToArray())
                        .ToArray();
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(mode));
            }

            return groups;
        }

        internal IList<IList<Element>> CollectGroups(UIDocument uiDocument)
        {
            var groups = new List<IList<Element>>();
            var categoryName = VC.ElementsText;
            var filter = new PredicateSelectionFilter();
            // In one table-read collection mode the prompt names a built-in category's display
            // name and the filter admits only elements that pass IsAssemblySelectable.
            if ((int)RenumberOptions.CollectionMode == ConstantTable.ReadInt32(10936))
            {
                categoryName = RevitExtensions.GetDisplayName((BuiltInCategory)ConstantTable.ReadInt32(10940));
                filter = new PredicateSelectionFilter(new Predicate<Element>[] { IsAssemblySelectable });
            }

            // A null pick result becomes an empty array, each Group is replaced by its members,
            // and center lines are dropped.
            var picked = (SelectionFilterExtensions.PickElements(filter, uiDocument,
                    ConstantTable.ReadInt32(10952) != 0,
                    string.Format(VC.SelectElementsPromptText, categoryName),
                    ConstantTable.ReadInt32(10956) != 0) ?? Array.Empty<Element>())
                .SelectMany(element => element as Group == null
                    ? CollectionHelper.Yield(element)
                    : RevitExtensions.GetGroupMembers(element, ConstantTable.ReadInt32(71672) != 0,
                        ConstantTable.ReadInt32(71676) != 0))
                .Where(element => !RevitExtensions.IsCenterLine(element));
            // Deduplicating by Id keeps an element picked both directly and through a group only
            // once.
            var elements = QueryHelpers.DistinctBy(picked, element => element.Id).ToArray();
            if (CollectionHelper.None(elements))
            {
                return groups;
            }

            // Each part is ordered in turn; a null from any part discards the parts ordered so far
            // and returns null.
            foreach (var part in SplitByMode(elements, RenumberOptions.CollectionMode))
            {
                var ordered = ApplyOrder(part);
                if (ordered == null)
                {
                    return null;
                }

                groups.Add(ordered);
            }

            return groups;

            // Local function using the captured uiDocument and the current
            // RenumberOptions.OrderMode.
            Element[] ApplyOrder(Element[] items)
            {
                var orderMode = RenumberOptions.OrderMode;
                // In this mode the user picks elements in batches, each batch isolating its
                // dependents in the active view; the batches are flattened in pick order, and
                // cancelling gives null.
                if ((int)orderMode == ConstantTable.ReadInt32(71760))
                {
                    var selector = new ElementSelector(uiDocument, SelectionFilterHolder2.SelectionFilter);
                    selector.ElementSelected += (sender, args) =>
                        RevitExtensions.IsolateDependents(uiDocument.ActiveView, args.Elements,
                            ConstantTable.ReadInt32(71768) != 0);
                    selector.TryPickElements(items, out var ordered);
                    if (ordered == null)
                    {
                        return null;
                    }

                    return ordered.SelectMany(selection => selection).ToArray();
                }

                // Another table-read mode orders by connected paths via SelectInOrder; any other
                // mode keeps the collected order.
                if ((int)orderMode == ConstantTable.ReadInt32(71764))
                {
                    return SelectInOrder(uiDocument, items);
                }

                return items;
            }
        }

        internal static string GetElementLabel(Element element)
        {
            // Uses Name, falling back to the display name when Name is empty.
            return StringExtensions.OrIfEmpty(element.Name, RevitExtensions.GetDisplayName(element));
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// With no rule, returns whether the element has several connectors; with a rule, returns a
        /// table-read flag. GetRuleValue records a part for reuse only when this returns false.
        /// </summary>
        private static bool Callback(RenumberConfigurationRulesData lvRule, Element refelem)
        {
            return lvRule == null
                ? RevitExtensions.HasMultipleConnectors(refelem)
                : ConstantTable.ReadInt32(10844) != 0;
        }

        /// <summary>
        /// Shows a DevExpress input box with a combo box of two choices, defaulting to the first
        /// entry's text, owned by the main window.
        /// </summary>
        private StepKind3 PromptExistingValueAction()
        {
            var options = new Dictionary<StepKind3, string>
            {
                { (StepKind3)ConstantTable.ReadInt32(10876), VC.OverwriteExistingText },
                { (StepKind3)ConstantTable.ReadInt32(10880), VC.SkipExistingText }
            };
            var prompt = VC.ExistingValuesPrompt;
            var caption = VC.ExistingValuesCaption;
            var defaultOption = options.First();
            var args = new XtraInputBoxArgs(null, prompt, caption, defaultOption.Value);
            var editor = new ComboBoxEdit();
            editor.Properties.Items.AddRange(options.Values.ToArray());
            editor.Properties.TextEditStyle = (TextEditStyles)ConstantTable.ReadInt32(10884);
            args.Owner = ResourceSource.MainWindowHandle;
            args.Editor = editor;
            args.Showing += (sender, e) =>
                ColumnEditorBinder.ApplyFormLayout((XtraForm)e.Form, this, ConstantTable.ReadInt32(71708) != 0);

            var result = XtraInputBox.Show(args);
            if (result != null)
            {
                // The chosen text is mapped back to its key; First throws
                // InvalidOperationException if the text matches neither entry.
                return options.First(option => option.Value == (string)result).Key;
            }

            // A null result, such as closing the box, gives a table-read fallback action.
            return (StepKind3)ConstantTable.ReadInt32(10888);
        }

        /// <summary>
        /// Without SameForIdenticalParts every element takes a new value from ApplyPendingChange.
        /// </summary>
        private string GetRuleValue(Element element, RenumberConfigurationRulesData rule)
        {
            if (!rule.SameForIdenticalParts)
            {
                return rule.ApplyPendingChange();
            }

            // An assignment whose Matches accepts this rule and element supplies its stored value,
            // so identical parts in one group share a number.
            var assignment = AssignedPartNumbers.FirstOrDefault(item => item.Matches(rule, element));
            if (assignment != null)
            {
                var assignedValue = assignment.AssignedValue;
                Logger.Instance.LogInfo(string.Concat(ParameterIds.ReadString(54323), assignedValue));
                return assignedValue;
            }

            var value = rule.ApplyPendingChange();
            Logger.Instance.LogInfo(string.Concat(ParameterIds.ReadString(54430), value));
            // Only FabricationPart elements for which Callback returns false are recorded;
            // everything else takes a new value on every call.
            var part = element as FabricationPart;
            if (part != null && !Callback(rule, part))
            {
                AssignedPartNumbers.Add(new PartValueAssignment(rule, part, value));
            }

            return value;
        }

        /// <summary>
        /// True when any target parameter holds non-empty text; a null value is replaced by
        /// StringHolder.Text before the check. A rule with no target parameters gives false.
        /// </summary>
        private static bool HasExistingValues(Element element, RenumberConfigurationRulesData rule)
        {
            return rule.WriteToParameters.Any(parameterName =>
            {
                var value = RevitExtensions.GetParameterValue(element, parameterName,
                    (ParameterScope)ConstantTable.ReadInt32(71748), ConstantTable.ReadInt32(71752) != 0);
                var text = value == null ? StringHolder.Text : value.ToString();
                return !StringExtensions.IsNullOrEmpty(text);
            });
        }

        /// <summary>
        /// Orders elements by walking connected paths: the first pick sets the start, and each
        /// later pick adds the path from the start to the picked element. Returns the picks
        /// flattened in order, or null when picking is cancelled.
        /// </summary>
        private static Element[] SelectInOrder(UIDocument uiDocument, Element[] elements)
        {
            // The first-pick branch below runs only while tracker is null.
            var tracker = ObjectHolderE.StoredValueE;
            var first = ElementHolder.RevitElement;
            var visited = new HashSet<ElementId>();
            var selector = new ElementSelector(uiDocument, SelectionFilterHolder2.SelectionFilter);
            selector.Prompt = string.Format(VC.SelectOrderPromptFormat, VC.SelectFirstElementText);
            selector.ElementSelected += (sender, args) =>
            {
                if (tracker == null)
                {
                    first = args.Element;
                    tracker = HolderItemType.Create(first, ConstantTable.ReadInt32(71772) != 0,
                        ElementPredicateHolder.ElementPredicate);
                    selector.Prompt = string.Format(VC.SelectOrderPromptFormat, VC.SelectNextElementText);

                    // Elements whose Contains result equals a table-read flag, expanded to their
                    // sub-components, are isolated in the view, removed from the candidate list
                    // and reported in a message.
                    var unreachable = RevitExtensions.EnumerateElements(elements
                            .Where(element => tracker.Contains(element) == (ConstantTable.ReadInt32(71788) != 0))
                            .SelectMany(element => RevitExtensions.GetSubComponents(element,
                                ConstantTable.ReadInt32(71684) != 0, ConstantTable.ReadInt32(71688) != 0)))
                        .ToArray();
                    if (unreachable.Any())
                    {
                        RevitExtensions.IsolateDependents(uiDocument.ActiveView,
                            unreachable.Where(IsIsolatableElement), ConstantTable.ReadInt32(71776) != 0);
                        elements = elements
                            .Where(element => CollectionHelper.None(unreachable,
                                other => RevitExtensions.HasSameId(other, element)))
                            .ToArray();
                        Logger.ShowMessage(VC.ElementsNotConnectedText, StringHolder.Text);
                    }

                    // The first pick adds no elements directly.
                    args.Elements = Array.Empty<Element>();
                    return;
                }

                var path = tracker.GetPath(first, args.Element);
                // HashSet.Add returns false for ids already seen, so overlapping paths add each
                // element once: after A-B-C, a path A-B-D adds only D.
                var added = path.Where(element => visited.Add(element.Id)).ToArray();
                args.Elements = added;
                RevitExtensions.IsolateDependents(uiDocument.ActiveView,
                    RevitExtensions.EnumerateElements(added.SelectMany(element =>
                        RevitExtensions.GetSubComponents(element, ConstantTable.ReadInt32(71696) != 0,
                            ConstantTable.ReadInt32(71700) != 0))),
                    ConstantTable.ReadInt32(71780) != 0);
                // elements may have been reduced on the first pick, so picking ends once the
                // visited count reaches the reduced length.
                if (visited.Count >= elements.Length)
                {
                    args.Result = (Mode001)ConstantTable.ReadInt32(71784);
                }
            };

            if (selector.TryPickElements(elements, out var picked))
            {
                return picked.SelectMany(selection => selection).ToArray();
            }

            return null;
        }

        /// <summary>
        /// Returns true when every element matches a rule; otherwise the user's answer in a
        /// suppressible message box decides whether the group goes on.
        /// </summary>
        private bool ConfirmUnmatchedElements(IEnumerable<Element> elements)
        {
            // Deduplicating by label keeps one element per label, so same-named elements show as
            // one entry with the first one's id; labels are sorted.
            var labels = QueryHelpers.DistinctBy(elements.Where(HasNoMatchingRule), GetElementLabel)
                .Select(element => string.Format(VC.ElementLabelFormat, GetElementLabel(element), element.Id))
                .OrderBy(label => label)
                .ToArray();
            if (labels.Any())
            {
                // Only a table-read number of labels is listed, joined by a string-table
                // separator, and a second format string reports how many more there are when the
                // count exceeds the limit.
                return SuppressibleMessageBox.ShowSuppressibleMessage(null, InternalName,
                    string.Format(VC.UnmatchedElementsMessageFormat,
                        QueryHelpers.Join(labels.Take(ConstantTable.ReadInt32(10968)), ParameterIds.ReadString(4664)),
                        labels.Length > ConstantTable.ReadInt32(10972)
                            ? string.Format(ParameterIds.ReadString(54523),
                                labels.Length - ConstantTable.ReadInt32(10976))
                            : ""),
                    VC.UnmatchedElementsTitle,
                    VC.ContinueText,
                    VC.CancelText,
                    ConstantTable.ReadInt32(10980) != 0,
                    (SuppressibleMessageBox.MessageIconKind)ConstantTable.ReadInt32(10984));
            }

            return true;
        }

        private bool HasNoMatchingRule(Element element)
        {
            // Uses the same MatchesElement test as the rule lookup, so the elements listed are the
            // ones later skipped for lack of a rule.
            return CollectionHelper.None(RenumberConfig.ProcessingRules, rule => rule.MatchesElement(element));
        }

        #endregion

        #endregion

        private sealed partial class PartValueAssignment
        {
            /// <summary>
            /// The rule and part are kept for matching later parts; only AssignedValue is public,
            /// and GetRuleValue returns it on a match.
            /// </summary>
            private readonly RenumberConfigurationRulesData _renumberRule;
            private readonly FabricationPart _part;
            private readonly string _assignedValue;

            public PartValueAssignment(RenumberConfigurationRulesData renumberRule, FabricationPart part,
                string assignedValue)
            {
                _renumberRule = renumberRule;
                _part = part;
                _assignedValue = assignedValue;
            }

            private RenumberConfigurationRulesData RenumberRule => _renumberRule;

            private FabricationPart Part => _part;

            public string AssignedValue => _assignedValue;
        }
    }
}
