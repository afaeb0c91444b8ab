/*
 * Caches an element's parameter values, lets callers stage edits in memory, and writes the staged
 * edits back to the element in one pass. GetParameter fills a dictionary keyed by parameter id on
 * first use, and SetValue changes only that cached copy and records the id. ApplyModifications
 * then pushes each recorded id through RevitExtensions.SetValue and fires the OnParameterChanged
 * hook. RefreshParameters discards staged edits instead of writing them. The subclass adds a
 * lazily built element array and a flag.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal class ElementParameterSet
    {
        private readonly Element element;
        /// <summary>
        /// Ids staged by SetValue and not yet written; ApplyModifications and RefreshParameters
        /// both empty it.
        /// </summary>
        private readonly HashSet<ElementId> ModifiedParameters = new HashSet<ElementId>();
        private readonly Dictionary<ElementId, ParameterEntry> Parameters = new Dictionary<ElementId, ParameterEntry>();
        private readonly bool isParametric;

        public ElementParameterSet(Element element, bool isParametric)
        {
            this.element = element;
            this.isParametric = isParametric;
        }

        public Element Element => element;
        public bool IsParametric => isParametric;

        private ParameterEntry GetParameter(ElementId builtInParameterId)
        {
            // Parameter entries are cached so they aren't created every time
            if (Parameters.ContainsKey(builtInParameterId)) return Parameters[builtInParameterId];

            Parameter parameter = RevitExtensions.FindParameterById(Element, builtInParameterId);
            // A missing parameter is cached as null, so later calls return null at once instead of
            // searching the element again.
            if (parameter == null)
            {
                Parameters.Add(builtInParameterId, null);
                return null;
            }

            ParameterEntry entry = new ParameterEntry(parameter);
            Parameters.Add(builtInParameterId, entry);
            return entry;
        }

        public object GetValue(ElementId builtInParameterId)
        {
            ParameterEntry entry = GetParameter(builtInParameterId);
            if (entry == null) return null;

            return entry.Value;
        }

        public bool IsParameterReadOnly(ElementId builtInParameterId)
        {
            ParameterEntry entry = GetParameter(builtInParameterId);
            if (entry == null) return true;

            return entry.IsReadOnly;
        }

        public bool SetValue(ElementId builtInParameterId, object value)
        {
            // A null entry counts as read-only, so once this check passes GetParameter below is
            // guaranteed to return an entry.
            if (IsParameterReadOnly(builtInParameterId)) return false;

            // Packs the color with red in the low byte, then green, then blue; for example R=0,
            // G=0, B=255 gives 255 << 16 = 16711680.
            if (value is System.Drawing.Color color) value = (int)((color.R) | (color.G << 8) | (color.B << 16));
            else if (value is decimal decimalValue) value = (double)decimalValue;

            GetParameter(builtInParameterId).Value = value;
            ModifiedParameters.Add(builtInParameterId);

            return true;
        }

        public void ApplyModifications()
        {
            foreach (ElementId parameterEntry in ModifiedParameters)
            {
                Parameter parameter = RevitExtensions.FindParameterById(Element, parameterEntry);
                object parameterValue = GetParameter(parameterEntry).Value;

                // A null value on a string parameter that currently holds a value is written as an
                // empty string to clear it.
                if (parameterValue is null && parameter.HasValue && parameter.StorageType == StorageType.String)
                {
                    if (!parameter.Set(""))
                    {
                        // Dropping the cached entry after a failed write makes the next read fetch
                        // the element's actual value.
                        Parameters.Remove(parameterEntry);
                    }
                }
                else if (!RevitExtensions.SetValue(parameter, parameterValue, true))
                {
                    Parameters.Remove(parameterEntry);
                }

                // Runs for every staged id, including ones whose write failed.
                OnParameterChanged(parameterEntry, parameterValue);
            }
            if (IsParametric)
            {
                // For parametric elements, every cached entry except the ones just written is
                // dropped so later reads re-fetch values the writes may have changed.
                Array.ForEach(Parameters.Keys.Except(ModifiedParameters).ToArray(), RemoveCachedParameter);
            }
            ModifiedParameters.Clear();
        }

        protected virtual void OnParameterChanged(ElementId builtInParameterId, object value) { }

        /// <summary>
        /// Discards staged values without writing them by removing their cached entries, so the
        /// next read comes from the element.
        /// </summary>
        public void RefreshParameters()
        {
            foreach (ElementId parameterEntry in ModifiedParameters)
            {
                Parameters.Remove(parameterEntry);
            }
            ModifiedParameters.Clear();
        }

        private void RemoveCachedParameter(ElementId builtInParameterId)
        {
            Parameters.Remove(builtInParameterId);
        }

        private sealed class ParameterEntry
        {
            internal ParameterEntry(Parameter param)
            {
                Value = RevitExtensions.ExtractParameterValue(param, true);

                if (param.HasValue)
                {
                    if (param.StorageType == StorageType.Integer)
                    {
                        if (ValueEqualityHelper.AreEqual(RevitExtensions.GetDataType(param.Definition), SpecTypeId.Boolean.YesNo))
                        {
                            // Yes/No parameters are stored as integers; 1 becomes true and any
                            // other value becomes false.
                            Value = ((int)Value == 1);
                        }
                    }
                }
                IsReadOnly = param.IsReadOnly;
            }
            internal object Value { get; set; }

            internal bool IsReadOnly { get; }
        }
    }

    internal sealed class ElementGroupParameters : ElementParameterSet
    {
        private readonly Lazy<Element[]> elements;
        private bool pushToOtherElements;

        public ElementGroupParameters(Element element, Func<Element[]> getElements, bool isParametric) : base(element, isParametric)
        {
            pushToOtherElements = false;
            // getElements is not called until Elements.Value is first read, and its result is
            // reused after that.
            elements = new Lazy<Element[]>(getElements);
        }

        public Lazy<Element[]> Elements => elements;
        public bool PushToOtherElements
        {
            get => pushToOtherElements;
            set => pushToOtherElements = value;
        }

        private bool AreElementsValid(Element element)
        {
            // An element passes only when its type id matches the type id of this set's element.
            return element.GetTypeId() == Element.GetTypeId();
        }
    }
}
