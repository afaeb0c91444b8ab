/*
 * Holds one node of a selection filter's condition tree and evaluates it in two ways. And and Or
 * nodes combine their Children, and condition nodes compare one instance parameter of an element
 * against one or more operands. MatchElement walks the tree in memory for a single element.
 * ToElementFilter instead builds a native Revit filter, caches it per document and returns null
 * whenever any node cannot be expressed that way. Operands come from ResolveOperandValues: the
 * stored Value, another parameter of the same element, elements picked on screen, or text typed
 * into an input box. Picked and typed operands are kept in RunTimeOperandValue. Filter must be set
 * before conditions are evaluated, because its categories, epsilon and case setting are read then.
 */
#region Namespaces
using System;
using System.Linq;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Autodesk.Revit.DB;
using Talnelia.Autodesk.Revit.PublicDefinitions;
using alleBex.Core.Revit.UI;
using System.Xml.Serialization;
using DevExpress.XtraEditors;
#endregion

namespace alleBex.Core.Revit.SelectionFilter
{
    [Serializable]
    public partial class SelectionFilterOperation : TreeListNodeBase
    {
        /// <summary>
        /// Used only by condition nodes; whether a group acts as And or Or comes from OperationType
        /// instead.
        /// </summary>
        public SelectionFilterOperator Operator { get; set; } = SelectionFilterOperator.And;
        public SelectionFilterOperand InputType { get; set; } = SelectionFilterOperand.Parameter;
        /// <summary>
        /// Starts as an empty array rather than null, so MatchElement and GenerateFilter can
        /// enumerate it directly; an empty group matches every element in MatchElement but gives no
        /// native filter in GenerateFilter.
        /// </summary>
        public SelectionFilterOperation[] Children { get; set; } = { };

        /// <summary>
        /// Filled lazily by ToElementFilter, keyed by the document key, so one node can hold a
        /// separate native filter for each open document.
        /// </summary>
        internal Dictionary<string, ElementFilter> CachedRevitFilters { get; } = new Dictionary<string, ElementFilter>();

        /// <summary>
        /// A public parameterless constructor is required by the XmlSerializer that CloneForRuntime
        /// uses.
        /// </summary>
        public SelectionFilterOperation() { }

        /// <summary>
        /// The integers are cast to the enums without a range check, so a number outside the enum
        /// reaches the default branches of the switches below.
        /// </summary>
        internal SelectionFilterOperation(SelectionFilterOperationType SelectionFilterOperationType, int defaultRuleSetup, int defaultInputTypeSetup)
        {
            this.OperationType = SelectionFilterOperationType;
            this.Operator = (SelectionFilterOperator)defaultRuleSetup;
            this.InputType = (SelectionFilterOperand)defaultInputTypeSetup;
        }

        /// <summary>
        /// Supplies CategoryIds, Epsilon and IsCaseSensitive to the evaluation and conversion
        /// methods, which dereference it without a null check.
        /// </summary>
        internal SelectionFilter Filter { get; set; }

        /// <summary>
        /// The operation above this one in the designer's tree; null for the top one.
        /// </summary>
        internal SelectionFilterOperation Parent { get; set; }

        /// <summary>
        /// Counts the steps up the Parent chain: the top node is 0, its children are 1, their
        /// children are 2.
        /// </summary>
        internal int Level => Parent == null ? 0 : Parent.Level + 1;

        /// <summary>
        /// A new operation of the given type below the parent.
        /// </summary>
        internal static SelectionFilterOperation Create(SelectionFilterOperationType operationType, SelectionFilterOperation parent)
        {
            // Operator and InputType keep their defaults (And and Parameter), and Filter is left
            // unset.
            return new SelectionFilterOperation { OperationType = operationType, Parent = parent };
        }

        public SelectionFilterOperationType OperationType { get; set; }

        internal string AndOr => OperationType.ToString();

        /// <summary>
        /// Stored under the XML element name "Parameter" rather than the property name.
        /// </summary>
        [XmlElement(ElementName = "Parameter")]        
        public string ParameterName { get; set; }

        [XmlIgnore]
        public string ParameterNameDisplay
        {
            // The setter stores the given text unchanged, so display names are only produced on
            // reading.
            get => ParameterName.NiceName(false, ResourceSource.Document);
            set => ParameterName = value;
        }

        public string Value { get; set; }

        [XmlIgnore]
        public string ValueDisplay
        {
            get
            {
                // Only a Value that names a parameter is turned into a display name; typed or
                // picked values are shown as stored.
                if (InputType != SelectionFilterOperand.Parameter) return Value;
                else return Value.NiceName(false, ResourceSource.Document);
            }
            set => Value = value;
        }

        /// <summary>
        /// Stays null until the user has picked or typed an operand; afterwards this node reuses it
        /// without prompting again.
        /// </summary>
        internal string[] RunTimeOperandValue { get; set; }

        internal bool IsRoot => OperationType == SelectionFilterOperationType.Root;

        /// <summary>
        /// Root is neither a group nor a condition, so it cannot have children and MatchElement
        /// returns Unknown for it.
        /// </summary>
        internal bool IsGroup => OperationType.IsIn(SelectionFilterOperationType.And, SelectionFilterOperationType.Or);

        internal bool IsCondition => OperationType == SelectionFilterOperationType.Condition;

        internal override bool CanBeRoot => CanHaveChildren;

        internal override bool CanHaveChildren => IsGroup;

        internal override bool CanBeEdited => !IsRoot;

        private bool UseValueStringForEvaluation { get; set; }

        /// <summary>
        /// A group accepts any parent. A condition or the root accepts only a parent that is itself
        /// a group, and refuses any node that is not a SelectionFilterOperation.
        /// </summary>
        internal override bool CanAcceptParent(TreeListNodeBase node)
        {
            if (!CanHaveChildren)
            {
                var operation = node as SelectionFilterOperation;
                if (operation != null) return operation.CanHaveChildren;
                else return false;
            }
            return true;
        }

        /// <summary>
        /// Groups recurse into their children, and the LINQ All and Any calls stop at the first
        /// child that decides the result.
        /// </summary>
        internal SelectionFilterMatch MatchElement(Element element)
        {
            switch (OperationType)
            {
                case SelectionFilterOperationType.And:
                    // And yields False only when it has children and at least one
                    // child is not True. A child returning Unknown therefore makes the group
                    // False, and an empty group is True.
                    return Children.Any() && (!Children.All(fo => fo.MatchElement(element) == SelectionFilterMatch.True)) ? SelectionFilterMatch.False : SelectionFilterMatch.True;
                case SelectionFilterOperationType.Or:
                    // Or yields False only when it has children and none of them is True. An empty
                    // Or is True.
                    return Children.Any() && (!Children.Any(fo => fo.MatchElement(element) == SelectionFilterMatch.True)) ? SelectionFilterMatch.False : SelectionFilterMatch.True;
                case SelectionFilterOperationType.Condition:
                    return EvaluateCondition(element);
                // Root and any other type fall here, and an enclosing And counts this Unknown as
                // not True.
                default:
                    return SelectionFilterMatch.Unknown;
            }
        }

        internal string[] ResolveOperandValues(Element element)
        {
            var compareString = Value ?? "";
            // Operands are resolved for operators that SelectionFilterStrings.IsNegatedOperator
            // accepts and for every operator other than IsBlank and IsNotBlank. The rest get the
            // raw Value, or an empty string when Value is null, as a single-item array.
            if (SelectionFilterStrings.IsNegatedOperator(Operator) || !Operator.IsIn(SelectionFilterOperator.IsBlank, SelectionFilterOperator.IsNotBlank))
            {
                switch (InputType)
                {
                    case SelectionFilterOperand.Parameter:
                        if (element == null)
                            throw new Exception($"{nameof(element)} is null but testing against parameter is specified. {nameof(InputType)} is {InputType}");
                        // Keeps the name of the compared parameter before compareString is
                        // overwritten with that parameter's value.
                        var value = compareString;
                        // The Value text names another parameter of the same element, and its
                        // formatted value becomes the operand, or null when the element lacks it.
                        var parameterValue = element.GetParameterValue(compareString, ParameterScope.Instance, false);
                        compareString = parameterValue == null ? null : ElementIdFormatter.Format(parameterValue);
                        // If both parameters exist and exactly one of them stores text or an
                        // element id, the operand is reread as a number in the unit of the
                        // condition's parameter. For example, text holding a length is compared
                        // with a length parameter as a plain number.
                        if (element.TryGetParameter(ParameterName, out var paramCandidate, ParameterScope.Instance) && element.TryGetParameter(value, out var valueParameter, ParameterScope.Instance) &&
                            paramCandidate.StorageType.IsIn(StorageType.String, StorageType.ElementId) != valueParameter.StorageType.IsIn(StorageType.String, StorageType.ElementId)
                            && TryGetValueAsDouble((paramCandidate.StorageType, paramCandidate.GetUnitTypeId()), compareString, out double numValue, false))
                        {
                            compareString = numValue.ToString();
                        }
                        return new[] { compareString };
                    case SelectionFilterOperand.ElementSelection:
                    case SelectionFilterOperand.MultiElementSelection:
                        // The body runs at most once. A failed pick breaks out with
                        // RunTimeOperandValue still null, which is returned; otherwise the array
                        // set below ends the loop.
                        while (RunTimeOperandValue == default)
                        {
                            // The current selection is cleared and the view refreshed before
                            // prompting.
                            ResourceSource.UiDocument.Selection.ClearSelection();
                            ResourceSource.Refresh();
                            // Picking is limited to the filter's categories; an element with no
                            // category has a null Id and is refused.
                            var categoryIds = new HashSet<ElementId>(Filter.CategoryIds.Select(id => new ElementId(id)));
                            var selectionFilter = new PredicateSelectionFilter(new Predicate<Element>[] { e => categoryIds.Contains(e.Category?.Id) });
                            // The second argument is true for ElementSelection, distinguishing a
                            // single-element pick from a multi-element pick.
                            if (!selectionFilter.TryPickElements(ResourceSource.UiDocument, InputType == SelectionFilterOperand.ElementSelection, compareString, out var picked, null, false, false))
                                break;
                            // Each picked element contributes its own value of ParameterName, not
                            // its id. Elements lacking it give null entries, which CompareValues
                            // treats as no match.
                            RunTimeOperandValue = picked.Select(GetOperandValue).ToArray();
                            if (RunTimeOperandValue.Any(v => v == null))
                                Logger.Log(string.Format("One or more elements picked do not have required '{0}'", ParameterName), null);
                        }
                        return RunTimeOperandValue;
                    case SelectionFilterOperand.UserInput:
                        // The box is shown only on the first call. A result that is not a string
                        // is stored as a single null, so later calls do not ask again and that
                        // operand never matches.
                        if (RunTimeOperandValue == default)
                        {
                            var args = new XtraInputBoxArgs(ResourceSource.MainWindow, compareString, InputCaptionProvider.GetCaption(), "");
                            args.Showing += (s, e) => ColumnEditorBinder.ApplyFormLayout(e.Form, new SelectionFilterCommand2(), false);
                            RunTimeOperandValue = new[] { XtraInputBox.Show(args) as string };
                        }
                        return RunTimeOperandValue;
                    default:
                        return new[] { compareString };
                }
            }
            // IsBlank and IsNotBlank end here with the raw Value, which EvaluateCondition does not
            // use for them.
            return new[] { compareString };
        }

        /// <summary>
        /// The serialized copy already carries children, and they are replaced with recursive
        /// clones. The copy's Parent and Filter are not set here.
        /// </summary>
        internal SelectionFilterOperation CloneTree()
        {
            var remade = this.CloneForRuntime<SelectionFilterOperation>();
            var copy = remade;
            copy.Children = Children.Select(op => op.CloneTree()).ToArray();
            return remade;
        }

        internal ElementFilter ToElementFilter(Document doc)
        {
            return CachedRevitFilters.GetOrAdd(doc.GetDocumentKey(), key => GenerateFilter(doc));
        }

        /// <summary>
        /// Returns null whenever the node cannot be expressed natively. Null from any child makes
        /// the whole group null, so one such condition disables the native filter for the entire
        /// tree.
        /// </summary>
        private ElementFilter GenerateFilter(Document doc)
        {
            if (IsGroup)
            {
                var members = Children.Select(filterOperation => filterOperation.ToElementFilter(doc)).ToList();
                if (!members.Any() || members.Any(m => m == default)) return default;
                else if (OperationType == SelectionFilterOperationType.And) return new LogicalAndFilter(members);
                else return new LogicalOrFilter(members);
            }
            else if (InputType == SelectionFilterOperand.Parameter) return default;

            else
            {
                var NotApplicable = new[] { SelectionFilterOperator.IsBlank, SelectionFilterOperator.IsNotBlank };
                if (Operator.IsIn(NotApplicable)) return default;
            }
            // Category ids are cast directly to BuiltInCategory.
            var selectedCategories = Filter.CategoryIds.Select(id => (BuiltInCategory)id).ToArray();
            // The parameter is found by name among the instance parameters of the filter's
            // categories. No match or several same-named matches give null, because the id would
            // be ambiguous.
            var parameterIds = doc.CollectParameterIds(selectedCategories, ParameterScope.Instance, false)
                .Where(id => doc.GetParameterName(id) == ParameterName).ToArray();
            if (parameterIds.Length != 1) return default;
            var parameterId = parameterIds.First();
            if (parameterId.IntegerValue == ElementId.InvalidElementId.IntegerValue) return default;

            // Passing null is valid here because InputType is not Parameter; this call may still
            // prompt the user to pick or type. Null means the pick was abandoned.
            var values = ResolveOperandValues(null);
            if (values == null) return default;
            var storageType = StorageType.None;
            var valueKind = UnitSettings.Empty;
            // Positive ids are ParameterElement definitions, while negative ids are built-in
            // parameters and are read from a matching element of the categories instead.
            if (parameterId.IntegerValue > 0)
            {
                var definition = ((ParameterElement)doc.GetElement(parameterId)).GetDefinition();
                storageType = definition.GetStorageType();
                valueKind = ((Definition)definition).GetUnitTypeId();
            }
            else if (doc.FindParameter(parameterId, selectedCategories) is Parameter parameter)
            {
                storageType = parameter.StorageType;
                // Yes/No operands are rewritten with LocalizeBooleanText before rules are built.
                if (parameter.GetDataTypeId() == ParameterSpec.YesNo)
                    values = values.Select(SelectionFilterStrings.LocalizeBooleanText).ToArray();
                valueKind = parameter.GetUnitTypeId();
            }

            // One ElementParameterFilter is built per operand and joined by LogicalOrFilter below,
            // so an element matches when any operand matches. If any operand gets no rule, no
            // native filter is produced.
            var filters = values.Select<string, ElementFilter>(value =>
            {
                FilterRule rule = null;
                var inverted = false;
                if (TryGetValueAsDouble((storageType, valueKind), value, out double number, false))
                {
                    FilterNumericRuleEvaluator evaluator = null;
                    // Not-equal is built as an inverted equals filter. Text operators such as
                    // Contains leave the evaluator null for a numeric operand, so the result is
                    // null.
                    if (Operator.IsIn(SelectionFilterOperator.Equal, SelectionFilterOperator.NotEqual))
                    {
                        evaluator = new FilterNumericEquals();
                        inverted = Operator == SelectionFilterOperator.NotEqual;
                    }
                    else
                    {
                        switch (Operator)
                        {
                            case SelectionFilterOperator.GreaterThan:
                                evaluator = new FilterNumericGreater();
                                break;
                            case SelectionFilterOperator.GreaterThanEqual:
                                evaluator = new FilterNumericGreaterOrEqual();
                                break;
                            case SelectionFilterOperator.LessThan:
                                evaluator = new FilterNumericLess();
                                break;
                            case SelectionFilterOperator.LessThanEqual:
                                evaluator = new FilterNumericLessOrEqual();
                                break;
                        }
                    }
                    if (evaluator != null)
                    {
                        var provider = new ParameterValueProvider(parameterId);
                        // Integer parameters take the operand truncated by the cast, so 2.7
                        // becomes 2. All other storage types use a double rule with the filter's
                        // Epsilon as tolerance.
                        if (storageType != StorageType.Integer)
                            rule = new FilterDoubleRule(provider, evaluator, number, Filter.Epsilon);
                        else
                            rule = new FilterIntegerRule(provider, evaluator, (int)number);
                    }
                }
                else
                {
                    FilterStringRuleEvaluator evaluator = null;
                    switch (Operator)
                    {
                        case SelectionFilterOperator.Equal:
                        case SelectionFilterOperator.NotEqual:
                            evaluator = new FilterStringEquals();
                            inverted = Operator == SelectionFilterOperator.NotEqual;
                            break;
                        case SelectionFilterOperator.Contains:
                        case SelectionFilterOperator.NotContains:
                            evaluator = new FilterStringContains();
                            inverted = Operator == SelectionFilterOperator.NotContains;
                            break;
                        case SelectionFilterOperator.StartsWith:
                        case SelectionFilterOperator.NotStartsWith:
                            evaluator = new FilterStringBeginsWith();
                            inverted = Operator == SelectionFilterOperator.NotStartsWith;
                            break;
                        case SelectionFilterOperator.EndsWith:
                        case SelectionFilterOperator.NotEndsWith:
                            evaluator = new FilterStringEndsWith();
                            inverted = Operator == SelectionFilterOperator.NotEndsWith;
                            break;
                        case SelectionFilterOperator.GreaterThan:
                            evaluator = new FilterStringGreater();
                            break;
                        case SelectionFilterOperator.GreaterThanEqual:
                            evaluator = new FilterStringGreaterOrEqual();
                            break;
                        case SelectionFilterOperator.LessThan:
                            evaluator = new FilterStringLess();
                            break;
                        case SelectionFilterOperator.LessThanEqual:
                            evaluator = new FilterStringLessOrEqual();
                            break;
                    }
                    // No string rule is built for element-id parameters or null operands, which
                    // makes the whole native filter null.
                    if (evaluator != null && value != null && storageType != StorageType.ElementId)
                    {
                        rule = new FilterStringRule(new ParameterValueProvider(parameterId), evaluator, value);
                        UseValueStringForEvaluation = true;
                    }
                }
                if (rule == null) return null;
                return new ElementParameterFilter(rule, inverted);
            }).ToList();

            if (!filters.Any(filter => filter == default)) return new LogicalOrFilter(filters);
            return default;
        }

        private SelectionFilterMatch EvaluateCondition(Element element)
        {
            // Reads the element's own value of ParameterName as a string, or null if the element
            // lacks it.
            var value = GetOperandValue(element);
            // IsBlank and IsNotBlank take no comparison value, so they are decided here.
            if (Operator == SelectionFilterOperator.IsBlank) return StringExtensions.IsNullOrEmpty(value) ? SelectionFilterMatch.True : SelectionFilterMatch.False;
            if (Operator == SelectionFilterOperator.IsNotBlank) return StringExtensions.IsNullOrEmpty(value) ? SelectionFilterMatch.False : SelectionFilterMatch.True;
            // A missing value or parameter gives False for every remaining operator, including the
            // negated ones such as NotEqual.
            if (value == null || !element.TryGetParameter(ParameterName, out var parameter, ParameterScope.Instance)) return SelectionFilterMatch.False;
            var valueType = (parameter.StorageType, parameter.GetUnitTypeId());
            var comparison = Filter.IsCaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            // Several operands, for example several picked elements, match when any one of them
            // does, as the native filter's OR of rules.
            return ResolveOperandValues(element)?.Any(operand => CompareValues(value, operand, valueType, comparison)) == true ? SelectionFilterMatch.True : SelectionFilterMatch.False;
        }

        /// <summary>
        /// Both strings are compared as numbers when both parse, otherwise as text. Text-only
        /// operators such as Contains skip the numeric switch and are always compared as strings.
        /// </summary>
        private bool CompareValues(string value, string operand, (StorageType, UnitSettings) valueType, StringComparison comparison)
        {
            if (operand == null) return false;
            if (TryGetValueAsDouble(valueType, value, out double number, false) && TryGetValueAsDouble(valueType, operand, out double other, false))
            {
                // With Epsilon 0.001, value 5.0005 and operand 5, the difference is 0.0005. Equal
                // and LessThanEqual are true, while GreaterThan is false because 0.0005 does not
                // exceed the epsilon.
                var difference = number - other;
                var epsilon = Filter.Epsilon;
                switch (Operator)
                {
                    case SelectionFilterOperator.Equal: return Math.Abs(difference) <= epsilon;
                    case SelectionFilterOperator.NotEqual: return Math.Abs(difference) > epsilon;
                    case SelectionFilterOperator.GreaterThan: return difference > epsilon;
                    case SelectionFilterOperator.GreaterThanEqual: return difference >= -epsilon;
                    case SelectionFilterOperator.LessThan: return difference < -epsilon;
                    case SelectionFilterOperator.LessThanEqual: return difference <= epsilon;
                }
            }
            switch (Operator)
            {
                case SelectionFilterOperator.Equal: return string.Equals(value, operand, comparison);
                case SelectionFilterOperator.NotEqual: return !string.Equals(value, operand, comparison);
                case SelectionFilterOperator.Contains: return value.IndexOf(operand, comparison) >= 0;
                case SelectionFilterOperator.NotContains: return value.IndexOf(operand, comparison) < 0;
                case SelectionFilterOperator.StartsWith: return value.StartsWith(operand, comparison);
                case SelectionFilterOperator.NotStartsWith: return !value.StartsWith(operand, comparison);
                case SelectionFilterOperator.EndsWith: return value.EndsWith(operand, comparison);
                case SelectionFilterOperator.NotEndsWith: return !value.EndsWith(operand, comparison);
                // Text ordering is character by character, so "10" sorts before "9".
                case SelectionFilterOperator.GreaterThan: return string.Compare(value, operand, comparison) > 0;
                case SelectionFilterOperator.GreaterThanEqual: return string.Compare(value, operand, comparison) >= 0;
                case SelectionFilterOperator.LessThan: return string.Compare(value, operand, comparison) < 0;
                case SelectionFilterOperator.LessThanEqual: return string.Compare(value, operand, comparison) <= 0;
                default: return false;
            }
        }

        /// <summary>
        /// Reads the text as a plain number first; a length, area or other unit-bearing double
        /// parameter then also accepts the text in the document's display units.
        /// </summary>
        private static bool TryGetValueAsDouble((StorageType, UnitSettings) valueType, string value, out double number, bool useCurrentCulture)
        {
            // On every false path the caller gets 0.
            number = 0;
            if (value == null) return false;
            // Every caller passes false, so invariant culture is used. "1.5" parses, but "1,5"
            // does not, because NumberStyles.Float allows no group separator.
            if (double.TryParse(value, NumberStyles.Float, useCurrentCulture ? CultureInfo.CurrentCulture : CultureInfo.InvariantCulture, out number)) return true;
            var (storageType, unit) = valueType;
            // The display-unit fallback applies only to double parameters that have a unit.
            return storageType == StorageType.Double && unit != UnitSettings.Empty && value.TryParseDisplayValue(ResourceSource.Document, unit, out number);
        }

        /// <summary>
        /// A copy made through the XML form, so the runtime state (picked operands, cached Revit
        /// filters, the owning filter) is not copied.
        /// </summary>
        internal T CloneForRuntime<T>() where T : SelectionFilterOperation
        {
            // typeof(T) drives both steps, so the result is a fresh T built through the public
            // parameterless constructor.
            var serializer = new XmlSerializer(typeof(T));
            using (var writer = new StringWriter())
            {
                serializer.Serialize(writer, this);
                using (var reader = new StringReader(writer.ToString()))
                {
                    return (T)serializer.Deserialize(reader);
                }
            }
        }

        /// <summary>
        /// Element id values and other values are both turned into text by
        /// ElementIdFormatter.Format.
        /// </summary>
        private string GetOperandValue(Element element)
        {
            var value = element.GetParameterValue(ParameterName, ParameterScope.Instance, false);
            if (value == null) return null;
            return ElementIdFormatter.Format(value);
        }
    }
}
