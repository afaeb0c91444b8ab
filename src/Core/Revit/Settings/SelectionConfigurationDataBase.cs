/*
 * Turns stored per-feature configuration into element selection filters. FeatureSelectionInfos
 * maps features to serialized filter data; GetSelectionFilter deserializes that data when present,
 * or else builds a filter that allows every enumerated category as a candidate and then allows
 * elements of the feature's default categories. The chosen filter is returned through the out
 * parameter and also wrapped, via its Matches method, in a PredicateSelectionFilter. Derived
 * classes can change the defaults by overriding GetDefaultFeatureCategories.
 */
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.SelectionFilter;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace alleBex.Core.Revit.Settings
{
    [Serializable]
    public abstract class SelectionConfigurationDataBase : ConfigurationDataBase
    {
        public FeatureSelectionInfo[] FeatureSelectionInfos { get; set; } = Array.Empty<FeatureSelectionInfo>();

        protected SelectionConfigurationDataBase()
        { }

        internal override string RevitFieldName => "$ePyeSvrAdn";

        internal PredicateSelectionFilter GetSelectionFilter(SelectionConfigurationFeatures selectionConfigurationFeature, out alleBex.Core.Revit.SelectionFilter.SelectionFilter selectionFilter)
        {
            // If several entries share a feature, only the first counts; no entry gives null,
            // which is then treated the same as empty data.
            var selectionInfo = FeatureSelectionInfos.FirstOrDefault(info => info.Feature == selectionConfigurationFeature);
            var categoryFilterData = selectionInfo is null ? string.Empty : selectionInfo.SelectionFilterData;

            if (StringExtensions.IsNullOrEmpty(categoryFilterData))
            {
                selectionFilter = new alleBex.Core.Revit.SelectionFilter.SelectionFilter();

                // Allowed categories are set before elements are allowed by category, so the
                // default categories are applied against the full category set.
                selectionFilter.SetAllowedCategories(alleBex.Core.Revit.SelectionFilter.SelectionFilter.CategoriesEnumeration.Invoke());

                // BuiltInCategory values are cast to their integer ids; an empty default list
                // allows no elements by category.
                selectionFilter.AllowElementsByCategory(GetDefaultFeatureCategories(selectionConfigurationFeature).Cast<int>().ToArray());
            }
            else
                selectionFilter = alleBex.Core.Revit.SelectionFilter.SelectionFilter.Deserialize(categoryFilterData);

            return new PredicateSelectionFilter(new Predicate<Element>[] { selectionFilter.Matches });
        }

        /// <summary>
        /// Same result as GetSelectionFilter under a second name.
        /// </summary>
        internal PredicateSelectionFilter CreateSelectionFilter(SelectionConfigurationFeatures selectionConfigurationFeature, out alleBex.Core.Revit.SelectionFilter.SelectionFilter selectionFilter)
            => GetSelectionFilter(selectionConfigurationFeature, out selectionFilter);

        protected virtual IEnumerable<BuiltInCategory> GetDefaultFeatureCategories(SelectionConfigurationFeatures selectionConfigurationFeature)
        {
            // Only IdentifyInstanceProperties has defaults, taken from the categories loaded in
            // the current document; every other feature gets none.
            if (selectionConfigurationFeature is SelectionConfigurationFeatures.IdentifyInstanceProperties)
                return ResourceSource.Document.GetLoadedRevitCategories(out var _, false, true).Select(category => RevitExtensions.GetBuiltInCategory(category));
            else
                return Enumerable.Empty<BuiltInCategory>();
        }
    }

    [Serializable]
    public class FeatureSelectionInfo
    {
        public FeatureSelectionInfo()
        { }

        public SelectionConfigurationFeatures Feature { get; set; }

        public string SelectionFilterData { get; set; }
    }
}
