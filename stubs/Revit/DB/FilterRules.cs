// Stand-in of the Revit API (parameter filter rules) for building and running alleBex without Revit.

using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public abstract class FilterRule
    {
        internal abstract bool Matches(Element element);
    }

    /// <summary>Finds an element's parameter by id, on the element or else on its type.</summary>
    public class ParameterValueProvider
    {
        public ParameterValueProvider(ElementId parameter)
        {
            Parameter = parameter;
        }

        public ElementId Parameter { get; }

        internal Parameter Find(Element element)
        {
            Parameter Own(Element e) => e?.parameterList.FirstOrDefault(p => p.Id == Parameter);
            return Own(element) ?? Own(element.Document?.GetElement(element.GetTypeId()));
        }
    }

    public abstract class FilterStringRuleEvaluator
    {
        internal abstract bool Evaluate(string value, string ruleValue);
    }

    public class FilterStringEquals : FilterStringRuleEvaluator
    {
        internal override bool Evaluate(string value, string ruleValue) => string.Equals(value, ruleValue, StringComparison.OrdinalIgnoreCase);
    }

    public class FilterStringContains : FilterStringRuleEvaluator
    {
        internal override bool Evaluate(string value, string ruleValue) => value.IndexOf(ruleValue, StringComparison.OrdinalIgnoreCase) >= 0;
    }

    public class FilterStringBeginsWith : FilterStringRuleEvaluator
    {
        internal override bool Evaluate(string value, string ruleValue) => value.StartsWith(ruleValue, StringComparison.OrdinalIgnoreCase);
    }

    public class FilterStringEndsWith : FilterStringRuleEvaluator
    {
        internal override bool Evaluate(string value, string ruleValue) => value.EndsWith(ruleValue, StringComparison.OrdinalIgnoreCase);
    }

    public class FilterStringGreater : FilterStringRuleEvaluator
    {
        internal override bool Evaluate(string value, string ruleValue) => string.Compare(value, ruleValue, StringComparison.OrdinalIgnoreCase) > 0;
    }

    public class FilterStringGreaterOrEqual : FilterStringRuleEvaluator
    {
        internal override bool Evaluate(string value, string ruleValue) => string.Compare(value, ruleValue, StringComparison.OrdinalIgnoreCase) >= 0;
    }

    public class FilterStringLess : FilterStringRuleEvaluator
    {
        internal override bool Evaluate(string value, string ruleValue) => string.Compare(value, ruleValue, StringComparison.OrdinalIgnoreCase) < 0;
    }

    public class FilterStringLessOrEqual : FilterStringRuleEvaluator
    {
        internal override bool Evaluate(string value, string ruleValue) => string.Compare(value, ruleValue, StringComparison.OrdinalIgnoreCase) <= 0;
    }

    public abstract class FilterNumericRuleEvaluator
    {
        /// <summary>Takes the comparison of the value with the rule's value (-1, 0 or 1).</summary>
        internal abstract bool Evaluate(int comparison);
    }

    public class FilterNumericEquals : FilterNumericRuleEvaluator
    {
        internal override bool Evaluate(int comparison) => comparison == 0;
    }

    public class FilterNumericGreater : FilterNumericRuleEvaluator
    {
        internal override bool Evaluate(int comparison) => comparison > 0;
    }

    public class FilterNumericGreaterOrEqual : FilterNumericRuleEvaluator
    {
        internal override bool Evaluate(int comparison) => comparison >= 0;
    }

    public class FilterNumericLess : FilterNumericRuleEvaluator
    {
        internal override bool Evaluate(int comparison) => comparison < 0;
    }

    public class FilterNumericLessOrEqual : FilterNumericRuleEvaluator
    {
        internal override bool Evaluate(int comparison) => comparison <= 0;
    }

    public class FilterStringRule : FilterRule
    {
        private readonly ParameterValueProvider provider;
        private readonly FilterStringRuleEvaluator evaluator;
        private readonly string ruleString;

        public FilterStringRule(ParameterValueProvider valueProvider, FilterStringRuleEvaluator evaluator, string ruleString)
        {
            provider = valueProvider;
            this.evaluator = evaluator;
            this.ruleString = ruleString;
        }

        internal override bool Matches(Element element)
        {
            Parameter parameter = provider.Find(element);
            if (parameter == null)
                return false;
            string value = parameter.StorageType == StorageType.String ? parameter.AsString() : parameter.AsValueString();
            return evaluator.Evaluate(value ?? string.Empty, ruleString ?? string.Empty);
        }
    }

    public class FilterDoubleRule : FilterRule
    {
        private readonly ParameterValueProvider provider;
        private readonly FilterNumericRuleEvaluator evaluator;
        private readonly double ruleValue;
        private readonly double epsilon;

        public FilterDoubleRule(ParameterValueProvider valueProvider, FilterNumericRuleEvaluator evaluator, double ruleValue, double epsilon)
        {
            provider = valueProvider;
            this.evaluator = evaluator;
            this.ruleValue = ruleValue;
            this.epsilon = epsilon;
        }

        internal override bool Matches(Element element)
        {
            Parameter parameter = provider.Find(element);
            if (parameter == null || !parameter.HasValue)
                return false;
            double value = parameter.StorageType == StorageType.Integer ? parameter.AsInteger() : parameter.AsDouble();
            return evaluator.Evaluate(Math.Abs(value - ruleValue) <= epsilon ? 0 : value.CompareTo(ruleValue));
        }
    }

    public class FilterIntegerRule : FilterRule
    {
        private readonly ParameterValueProvider provider;
        private readonly FilterNumericRuleEvaluator evaluator;
        private readonly int ruleValue;

        public FilterIntegerRule(ParameterValueProvider valueProvider, FilterNumericRuleEvaluator evaluator, int ruleValue)
        {
            provider = valueProvider;
            this.evaluator = evaluator;
            this.ruleValue = ruleValue;
        }

        internal override bool Matches(Element element)
        {
            Parameter parameter = provider.Find(element);
            if (parameter == null || !parameter.HasValue)
                return false;
            int value = parameter.StorageType == StorageType.ElementId ? parameter.AsElementId().IntegerValue : parameter.AsInteger();
            return evaluator.Evaluate(value.CompareTo(ruleValue));
        }
    }

    /// <summary>A rule that passes where the inner rule fails (for the factory's "not" rules).</summary>
    internal class FilterInverseRule : FilterRule
    {
        private readonly FilterRule inner;

        internal FilterInverseRule(FilterRule inner)
        {
            this.inner = inner;
        }

        internal override bool Matches(Element element) => !inner.Matches(element);
    }

    /// <summary>Passes elements that have the parameter, with a value or without one.</summary>
    internal class FilterHasValueRule : FilterRule
    {
        private readonly ParameterValueProvider provider;
        private readonly bool hasValue;

        internal FilterHasValueRule(ElementId parameter, bool hasValue)
        {
            provider = new ParameterValueProvider(parameter);
            this.hasValue = hasValue;
        }

        internal override bool Matches(Element element)
        {
            Parameter parameter = provider.Find(element);
            return parameter != null && parameter.HasValue == hasValue;
        }
    }

    /// <summary>Passes elements that have a shared parameter of that name.</summary>
    internal class SharedParameterApplicableRule : FilterRule
    {
        private readonly string parameterName;

        internal SharedParameterApplicableRule(string parameterName)
        {
            this.parameterName = parameterName;
        }

        internal override bool Matches(Element element) => element.parameterList.Any(p => p.IsShared && p.Definition.Name == parameterName);
    }

    public static class ParameterFilterRuleFactory
    {
        public static FilterRule CreateHasValueParameterRule(ElementId parameter) => new FilterHasValueRule(parameter, true);

        public static FilterRule CreateHasNoValueParameterRule(ElementId parameter) => new FilterHasValueRule(parameter, false);

        public static FilterRule CreateSharedParameterApplicableRule(string parameterName) => new SharedParameterApplicableRule(parameterName);

        private static FilterRule Rule(ElementId parameter, FilterStringRuleEvaluator evaluator, string value) =>
            new FilterStringRule(new ParameterValueProvider(parameter), evaluator, value);

        public static FilterRule CreateEqualsRule(ElementId parameter, string value) => Rule(parameter, new FilterStringEquals(), value);

        public static FilterRule CreateNotEqualsRule(ElementId parameter, string value) => new FilterInverseRule(CreateEqualsRule(parameter, value));

        public static FilterRule CreateContainsRule(ElementId parameter, string value) => Rule(parameter, new FilterStringContains(), value);

        public static FilterRule CreateNotContainsRule(ElementId parameter, string value) => new FilterInverseRule(CreateContainsRule(parameter, value));

        public static FilterRule CreateBeginsWithRule(ElementId parameter, string value) => Rule(parameter, new FilterStringBeginsWith(), value);

        public static FilterRule CreateNotBeginsWithRule(ElementId parameter, string value) => new FilterInverseRule(CreateBeginsWithRule(parameter, value));

        public static FilterRule CreateEndsWithRule(ElementId parameter, string value) => Rule(parameter, new FilterStringEndsWith(), value);

        public static FilterRule CreateNotEndsWithRule(ElementId parameter, string value) => new FilterInverseRule(CreateEndsWithRule(parameter, value));

        public static FilterRule CreateGreaterRule(ElementId parameter, string value) => Rule(parameter, new FilterStringGreater(), value);

        public static FilterRule CreateGreaterOrEqualRule(ElementId parameter, string value) => Rule(parameter, new FilterStringGreaterOrEqual(), value);

        public static FilterRule CreateLessRule(ElementId parameter, string value) => Rule(parameter, new FilterStringLess(), value);

        public static FilterRule CreateLessOrEqualRule(ElementId parameter, string value) => Rule(parameter, new FilterStringLessOrEqual(), value);
    }

    public static class ParameterFilterUtilities
    {
        /// <summary>The ids of the parameters that the elements of every one of the categories have.</summary>
        public static ICollection<ElementId> GetFilterableParametersInCommon(Document document, ICollection<ElementId> categories)
        {
            HashSet<ElementId> common = null;
            foreach (ElementId category in categories)
            {
                var ids = new HashSet<ElementId>(document.Elements.Where(e => e.Category?.Id == category)
                    .SelectMany(e => e.parameterList).Select(p => p.Id).Where(id => id != ElementId.InvalidElementId));
                if (common == null)
                    common = ids;
                else
                    common.IntersectWith(ids);
            }
            return (common ?? new HashSet<ElementId>()).ToList();
        }
    }
}
