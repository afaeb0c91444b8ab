/*
 * Extension methods that validate values before they are written to Revit parameters, set and copy
 * parameter values between elements, cache the shared-parameter GUIDs of each document, and wrap,
 * test, split and strip double-quoted tag strings. TryGetValueAsString only checks whether a value
 * fits a parameter's storage type. TrySetParameterValue and CopyParameterValue locate the
 * parameter, check its read-only and blank state, and then pass the write to TrySetValue.
 * GetSharedParameterGuids stores its result in the static SharedParameterGuidMaps, so later calls
 * with refresh false reuse it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Talnelia.Autodesk.Revit.PublicDefinitions;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static partial class RevitExtensions
    {
        public static bool TryParseBool(this string value, out bool parsedValue)
        {
            // All whitespace is removed first, so " Ye s" is compared as "Yes".
            value = Regex.Replace(value, @"\s+", "");

            var normalizedValue = value;

            var yesValues = new string[4];
            yesValues[0] = "Yes";
            yesValues[1] = true.ToString();
            yesValues[2] = Messages.Information_YES;
            yesValues[3] = Messages.Information_TRUE;
            // The yes list is checked before the no list, so input that matches both lists parses
            // as true.
            if (StringExtensions.ContainsAny(normalizedValue, yesValues))
            {
                parsedValue = true;
                return true;
            }

            var noValues = new string[4];
            noValues[0] = "No";
            noValues[1] = false.ToString();
            noValues[2] = Messages.Information_NO;
            noValues[3] = Messages.Information_FALSE;
            if (StringExtensions.ContainsAny(normalizedValue, noValues))
            {
                parsedValue = false;
                return true;
            }

            parsedValue = false;
            return false;
        }
        /// <summary>
        /// The method only validates the value. Output receives an error packet when the value does
        /// not fit, and stays null on success. The method returns true exactly when no packet was
        /// produced.
        /// </summary>
        public static bool TryGetValueAsString(this Parameter parameter, object value, out string output)
        {
            var name = parameter.Definition.Name;
            if (parameter.IsReadOnly)
            {
                output = ParameterHandler.CreateValuePacket(ParameterHandler.SHAREDPARAMETERTYPE, name);
                return false;
            }

            output = null;
            // String parameters accept any value, including null, so the null check below applies
            // only to the other storage types.
            if (parameter.StorageType == StorageType.String)
            {
                return true;
            }

            if (value == null)
            {
                output = ParameterHandler.CreateValuePacket(ParameterHandler.NONSHAREDPARAMETERTYPE, name);
                return false;
            }

            ///// NOTE: Handle Yes/No param types
            if (ValueEqualityHelper.AreEqual(GetDataTypeId(parameter), DataTypeId.YesNo))
            {
                if (TryParseBool(Parser.ToString(value), out var boolResult))
                {
                    value = boolResult;
                }
            }

            switch (parameter.StorageType)
            {
                case StorageType.Integer:
                    // Integer storage accepts an int, a bool, or text that int.TryParse reads. For
                    // example, "12" passes and "abc" produces the int packet. The parsed number
                    // itself is not kept.
                    if (!(value is int))
                    {
                        if (!(value is bool))
                        {
                            if (!int.TryParse(Parser.ToString(value), out var intValue))
                            {
                                output = ParameterHandler.CreateValuePacket(ParameterHandler.NONSHAREDTYPE_INT_SUBTYPE, name, value);
                            }
                        }
                    }
                    break;
                case StorageType.Double:
                    // Double storage tries plain double parsing first, then unit-aware display
                    // parsing with the parameter's unit. Only when both fail is the packet
                    // produced.
                    if (!(value is double))
                    {
                        if (!double.TryParse(Parser.ToString(value), out var doubleValue))
                        {
                            if (!TryParseDisplayValue(Parser.ToString(value), parameter.Element.Document, GetUnitTypeId(parameter), out doubleValue))
                            {
                                output = ParameterHandler.CreateValuePacket(ParameterHandler.NONSHAREDTYPE_DBL_SUBTYPE, name, value);
                            }
                        }
                    }
                    break;
                case StorageType.ElementId:
                    // ElementId storage accepts only a real ElementId and does no parsing of text.
                    if (!(value is ElementId))
                    {
                        output = ParameterHandler.CreateValuePacket(ParameterHandler.NONSHAREDTYPE_ELEID_SUBTYPE, name);
                    }
                    break;
                case StorageType.None:
                    output = ParameterHandler.CreateValuePacket(ParameterHandler.NONSHAREDTYPE_NONE_SUBTYPE, name);
                    break;
            }
            return string.IsNullOrEmpty(output);
        }
        public static bool TrySetParameterValue(this Element element, string parameterName, object value, bool createNewFlag = false, ParameterScope scope = ParameterScope.All)
        {
            // A parameter that is not found counts as success (true). Only a read-only parameter
            // or a failed TrySetValue gives false.
            if (element.TryGetParameter(parameterName, out var parameter, scope))
            {
                if (!parameter.IsReadOnly)
                {
                    return parameter.TrySetValue(value, createNewFlag);
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return true;
            }
        }
        public static bool CopyParameterValue(this Element source, Element target, string parameterName, bool overrideBlank = true, ParameterScope scope = ParameterScope.All)
        {
            if (!source.TryGetParameter(parameterName, out var parameter, scope))
            {
                return false;
            }

            // With overrideBlank false, a source parameter that has no value is not copied and the
            // method returns false.
            if (!overrideBlank)
            {
                if (!parameter.HasValue)
                {
                    return false;
                }
            }

            var parameterValue = source.GetParameterValue(parameterName, scope, true);
            if (parameterValue != null)
            {
                // The target keeps the same scope and never creates a new parameter. If the target
                // lacks the parameter, TrySetParameterValue still returns true.
                return target.TrySetParameterValue(parameterName, parameterValue, false, scope);
            }
            else
            {
                return false;
            }
        } 
        /// <summary>
        /// Builds a map from parameter name to shared GUID, and caches it under the document title.
        /// Two documents with the same title therefore share one cache entry.
        /// </summary>
        public static Dictionary<string, Guid> GetSharedParameterGuids(this Document doc, bool refresh = true)
        {
            var key = GetTitleOrEmpty(doc);

            // With refresh false, a cached map is returned when present. Otherwise the map is
            // rebuilt and overwrites the cache.
            if (!refresh)
            {
                if (SharedParameterGuidMaps.TryGetValue(key, out Dictionary<string, Guid> map))
                {
                    return map;
                }
            }

            var output = new Dictionary<string, Guid>();

            var bindingMap = doc.ParameterBindings.ForwardIterator();
            bindingMap.Reset();
            while (bindingMap.MoveNext())
            {
                var parameterDef = bindingMap.Key as InternalDefinition;
                // Only bindings whose definition element is a SharedParameterElement are included,
                // so project parameters are left out.
                var parameter = doc.GetElement(parameterDef.Id) as SharedParameterElement;
                if (parameter != null)
                {
                    // When two bindings have the same name, the first one found keeps its GUID.
                    if (!output.ContainsKey(parameterDef.Name))
                    {
                        output.Add(parameterDef.Name, parameter.GuidValue);
                    }
                }
            }
            SharedParameterGuidMaps[key] = output;
            return output;
        }
        public static string EncloseInBrackets(this string name)
        {
            // Character 34 is the double quote. It is passed as the first and third format
            // argument around the name.
            return string.Format(Messages.Extension_SubCategoryExtensions_FormattedTagText
                , (char)34, name, (char)34);
        } 
        public static bool IsBracketed(this string keepString)
        {
            // A lone quote character also passes, because it both starts and ends with a quote.
            if (keepString.StartsWith(((char)34).ToString(), StringComparison.OrdinalIgnoreCase) &&
                keepString.EndsWith(((char)34).ToString(), StringComparison.OrdinalIgnoreCase))
                return true;
            return false;
        }
        public static IEnumerable<string> EncloseSortedDistinct(this IEnumerable<string> items)
        {
            // Items containing "KEEP(" are dropped. The rest are de-duplicated and sorted with the
            // default string comparer before each is wrapped. The query runs lazily.
            return items.Where(x => !x.Contains("KEEP(")).Distinct().OrderBy(x => x).Select(EncloseInBrackets);
        }
        public static string TrimBrackets(this string output)
        {
            // Every double quote is removed, including quotes inside the string, not only those at
            // the ends.
            output = output.Replace("\"", "");
            return output.Replace("\"", "");
        }
        public static bool IsSingleItemList(this string tagString)
        {
            // The string must be quoted and must split into exactly one piece. SplitItems never
            // returns null.
            if (tagString.IsBracketed())
            {
                var items = tagString.SplitItems();
                if (items != null)
                    return items.Length == 1;
                return false;
            }
            return false;
        }
        public static string[] SplitItems(this string tagString)
        {
            // A null input is treated as empty, so it yields an empty array.
            if (tagString == null)
                tagString = "";

            var result = new List<string>();

            var previousNumCharsMatched = 0;
            // The delimiter pattern from the resources is wrapped in quotes before matching.
            // Matches come back left to right without overlap, so m.Index never falls below
            // previousNumCharsMatched.
            foreach (Match m in Regex.Matches(tagString, EncloseInBrackets(Messages.Regex_AlternateDelimiterRegEx_Normalized)).Cast<Match>())
            {
                // Each match keeps both the text before it and the match itself as items. For an
                // 8-character string with a 2-character match at index 3, the result is [0,3), the
                // match, and then [5,8) from the trailing check.
                if (m.Index > previousNumCharsMatched)
                {
                    result.Add(tagString.Substring(previousNumCharsMatched, m.Index - previousNumCharsMatched));
                }

                result.Add(m.ToString());
                previousNumCharsMatched = m.Index + m.ToString().Length;
            }
            if (tagString.Length > previousNumCharsMatched)
            {
                result.Add(tagString.Substring(previousNumCharsMatched));
            }
            return result.ToArray();
        }
        public static string GetParameterValueAsString(this Element element, string parameterName, Func<Parameter, bool> parameterFilter = null, ParameterScope scope = ParameterScope.All, bool formatWithUnits = true)
        {
            // The element together with its dependents is collected and passed as a whole to
            // GetParameterValues, which produces the final string.
            return GetParameterValues(element.GetSelfAndDependents<Element>(), parameterName, parameterFilter, scope, formatWithUnits);
        }
    }
}
