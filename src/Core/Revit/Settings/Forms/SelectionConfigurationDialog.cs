/*
 * Lets the user choose, per feature, a selection filter that is always applied, and keeps each
 * feature's default filter in serialized form in its editor's Tag. The constructor pairs each
 * feature with its editor and reset button, limits the categories some editors offer and sets
 * label texts. On Load, WireFilterButtons hooks change and reset handlers over that same map.
 * Those handlers and the Configuration getter all compare against the Tag that the Configuration
 * setter writes, and the getter saves only filters whose text differs from that default.
 */
using DevExpress.XtraEditors.Controls;
using System.IO;
using System.Linq;
using DevExpress.XtraEditors;
using System;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Settings;
using System.Collections.Generic;
using System.Globalization;

namespace alleBex.Core.Revit.Settings.Forms
{
   internal partial class SelectionConfigurationDialog<TConfig> : ValidatedForm, IConfigurable<TConfig>, ConfigurationFormModel<TConfig>, ICommandItem
      where TConfig : SelectionConfigurationDataBase, new()
   {
      /// <summary>
      /// Each of these three properties builds its own ConfigurationButton when the dialog is
      /// constructed, only to copy one value from it.
      /// </summary>
      public string Title { get; } = new ConfigurationButton().InternalName;

      public string HelpLink { get; } = new ConfigurationButton().HelpTopic;

      public Stream IconResource { get; } = new ConfigurationButton().IconResource;

      private const string RequiresRestartIndicator = "*";

      public SelectionConfigurationDialog()
      {
         InitializeComponent();
         // string.Format puts the indicator in place of a {0} in the label's text; text without a
         // placeholder comes back unchanged.
         RestartRequiredLabelControl.Text = string.Format(RestartRequiredLabelControl.Text, RequiresRestartIndicator);
         // This map drives WireFilterButtons and both halves of Configuration. A feature that is
         // not in it gets no handlers and is neither loaded nor saved, so a new feature needs an
         // entry here.
         var featureFilterLookup = new Dictionary<SelectionConfigurationFeatures, (SelectionFilterButtonEdit selectionFilterButton, SimpleButton resetButton)>
         {
            { SelectionConfigurationFeatures.Alignment, (AlignmentSelectionFilterEditButton, AlignmentResetButton) },
            { SelectionConfigurationFeatures.AssignLevel, (AssignLevelSelectionFilterEditButton, AssignLevelResetButton) },
            { SelectionConfigurationFeatures.HangerPlacement, (HangerPlacementSelectionFilterEditButton, HangerPlacementResetButton) },
            { SelectionConfigurationFeatures.LocationAreas, (LocationAreasSelectionFilterEditButton, LocationAreasResetButton) },
            { SelectionConfigurationFeatures.Packages, (PackagesSelectionFilterEditButton, PackagesResetButton) },
            { SelectionConfigurationFeatures.QuickTools, (QuickToolsSelectionFilterEditButton, QuickToolsResetButton) },
            { SelectionConfigurationFeatures.Sleeves, (SleevesSelectionFilterEditButton, SleevesResetButton) },
            { SelectionConfigurationFeatures.Spooling, (SpoolingSelectionFilterEditButton, SpoolingResetButton) },
         };
         FeatureSelectionFilterLookup = featureFilterLookup;
         // The predicate builds a new HashSet on every call and then tests the category's built-in
         // value against it. Only Alignment, HangerPlacement, QuickTools and Sleeves get a
         // predicate in this constructor.
         AlignmentSelectionFilterEditButton.EditorRepositoryItem.CategoryFilter = cat => new HashSet<BuiltInCategory>
            {
               BuiltInCategory.OST_DuctPlaceholderCurves,
               BuiltInCategory.OST_DuctCurves,
               BuiltInCategory.OST_DuctFitting,
               BuiltInCategory.OST_DuctFlex,
               BuiltInCategory.OST_DuctAccessory,
               BuiltInCategory.OST_DuctCurvesInsulation,
               BuiltInCategory.OST_PipePlaceholderCurves,
               BuiltInCategory.OST_PipeCurves,
               BuiltInCategory.OST_PipeFitting,
               BuiltInCategory.OST_PipeFlex,
               BuiltInCategory.OST_PipeAccessory,
               BuiltInCategory.OST_PipeCurvesInsulation,
               BuiltInCategory.OST_CableTray,
               BuiltInCategory.OST_CableTrayFitting,
               BuiltInCategory.OST_Exterior_Walls,
               BuiltInCategory.OST_Floors,
               BuiltInCategory.OST_GeomCeiling,
               BuiltInCategory.OST_Roofs,
            }.Contains(cat.GetBuiltInCategory());
         HangerPlacementSelectionFilterEditButton.EditorRepositoryItem.CategoryFilter = cat => new HashSet<BuiltInCategory>
            {
               BuiltInCategory.OST_PipeCurves,
               BuiltInCategory.OST_PipePlaceholderCurves,
               BuiltInCategory.OST_DuctCurves,
               BuiltInCategory.OST_DuctPlaceholderCurves,
               BuiltInCategory.OST_CableTray,
               BuiltInCategory.OST_CableTrayFitting,
               BuiltInCategory.OST_Floors,
               BuiltInCategory.OST_GeomCeiling,
               BuiltInCategory.OST_Roofs,
            }.Contains(cat.GetBuiltInCategory());
         // QuickTools accepts every category.
         QuickToolsSelectionFilterEditButton.EditorRepositoryItem.CategoryFilter = cat => true;
         SleevesSelectionFilterEditButton.EditorRepositoryItem.CategoryFilter = cat => new HashSet<BuiltInCategory>
            {
               BuiltInCategory.OST_PipeCurves,
               BuiltInCategory.OST_DuctCurves,
               BuiltInCategory.OST_Walls,
               BuiltInCategory.OST_Floors,
               BuiltInCategory.OST_Cornices,
               BuiltInCategory.OST_Laminate,
               BuiltInCategory.OST_CurtainWallPanels,
               BuiltInCategory.OST_Ceilings,
               BuiltInCategory.OST_Columns,
               BuiltInCategory.OST_GenericModel,
            }.Contains(cat.GetBuiltInCategory());
         SelectionFiltersGroupControl.Text = string.Format(SelectionFiltersGroupControl.Text, new SelectionFilterCommand2().InternalName);
         LocationAreasLabelControl.Text = RequiresRestartIndicator + " " + new FamilyPlacementCommand().InternalName;
         PackagesLabelControl.Text = RequiresRestartIndicator + " " + new SpoolSheetsCommand().InternalName;
         SpoolingLabelControl.Text = SelectionConfigurationFeatures.Spooling.ToString();
         QuickToolsLabelControl.Text = string.Format(CultureInfo.CurrentCulture, RequiresRestartIndicator + " {0}", SelectionConfigurationFeatures.QuickTools);
         AssignLevelLabelControl.Text = SelectionConfigurationFeatures.AssignLevel.ToString();
         SleevesLabelControl.Text = new PlaceSleevesCommand().InternalName;
         // GetAlignmentLabelText is a static, settable delegate that is invoked here, so it must
         // be assigned before any dialog is constructed.
         AlignmentLabelControl.Text = GetAlignmentLabelText();
         HangerPlacementLabelControl.Text = new HangerPlacementCommand().InternalName;
         Load += WireFilterButtons;
      }

      internal static Func<string> GetAlignmentLabelText { get; set; }

      private Dictionary<SelectionConfigurationFeatures, (SelectionFilterButtonEdit selectionFilterButton, SimpleButton resetButton)> FeatureSelectionFilterLookup { get; }

      /// <summary>
      /// Called before an editor's value changes. If the new filter matches the default stored in
      /// the Tag, it is replaced by a fresh copy of that default, so its serialized text equals the
      /// Tag and the feature is not saved. Otherwise, if ContainsInvariant finds the default's name
      /// inside the new filter's name, the new filter is renamed to CustomName, so an edited filter
      /// does not keep the default's name.
      /// </summary>
      private static void OnSelectionChanging(object sender, ChangingEventArgs e)
      {
         var button = (SelectionFilterButtonEdit)sender;
         var editorValue = (SelectionFilter.SelectionFilter)e.NewValue;
         var selectionValue = SelectionFilter.SelectionFilter.DeserializeFilter((string)button.Tag);
         if (AreSelectionFiltersEquivalent(editorValue, selectionValue))
         {
            e.NewValue = selectionValue;
            return;
         }
         if (StringExtensions.ContainsInvariant(editorValue.Name, selectionValue.Name))
         {
            editorValue.Name = SelectionFilter.SelectionFilter.CustomName;
         }
      }

      /// <summary>
      /// For each mapped feature, this attaches the changing handler and a reset click that
      /// restores the default from the Tag. The lambda captures the deconstructed foreach variable,
      /// which is new on each pass, so each button resets only its own editor.
      /// </summary>
      private void WireFilterButtons(object sender, EventArgs args)
      {
         foreach (var (_, (selectionFilterButton, resetButton)) in FeatureSelectionFilterLookup)
         {
            selectionFilterButton.EditValueChanging += OnSelectionChanging;
            resetButton.Click += (clickSender, clickArgs) =>
            {
               selectionFilterButton.EditValue = SelectionFilter.SelectionFilter.DeserializeFilter((string)selectionFilterButton.Tag);
            };
         }
      }

      /// <summary>
      /// Equal means both filters are non-null, have the same runtime type, the same
      /// SelectionOption and AllebexSelectionOption, and the same category ids regardless of order;
      /// Name is not compared. Ids {3,1} and {1,3} match, but {1,1,3} and {1,3} do not, because
      /// duplicates count.
      /// </summary>
      internal static bool AreSelectionFiltersEquivalent(SelectionFilter.SelectionFilter leftFilter, SelectionFilter.SelectionFilter rightFilter) => !(leftFilter is null) && !(rightFilter is null) && (leftFilter.GetType() == rightFilter.GetType()) && (leftFilter.SelectionOption == rightFilter.SelectionOption) && (leftFilter.AllebexSelectionOption == rightFilter.AllebexSelectionOption) && leftFilter.CategoryIds.OrderBy(_ => _).SequenceEqual(rightFilter.CategoryIds.OrderBy(_ => _));

      /// <summary>
      /// Returns null when the editor still holds its default, and the serialized filter otherwise.
      /// An empty editor yields an empty string, which differs from a non-empty Tag and is
      /// returned, but the getter drops it, so clearing a filter saves nothing, just as leaving it
      /// at the default does.
      /// </summary>
      internal static string GetFilterValueText(SelectionFilterButtonEdit selectionFilterButton)
      {
         var selectionFilter = (SelectionFilter.SelectionFilter)selectionFilterButton.EditValue;
         var filterText = selectionFilter is null ? string.Empty : selectionFilter.SerializeFilter();
         return !string.Equals(filterText, (string)selectionFilterButton.Tag) ? filterText : null;
      }

      /// <summary>
      /// The getter saves only features whose filter differs from the default, so a feature left at
      /// its default writes nothing and keeps following later default changes. The setter loads
      /// each feature's saved keys when present and falls back to the default otherwise; it needs a
      /// non-null FeatureSelectionInfos.
      /// </summary>
      public TConfig Configuration
      {
         get
         {
            var configurationData = new TConfig();
            // Entries come out in the dictionary's enumeration order, and any null or empty text
            // is dropped.
            configurationData.FeatureSelectionInfos = FeatureSelectionFilterLookup.Select(_ => new FeatureSelectionInfo
            {
               Feature = _.Key,
               SelectionFilterData = GetFilterValueText(_.Value.selectionFilterButton),
            }).Where(_ => !StringExtensions.IsNullOrEmpty(_.SelectionFilterData)).ToArray();
            return configurationData;
         }
         set
         {
            foreach (var (feature, (selectionFilterButton, _)) in FeatureSelectionFilterLookup)
            {
               // The default comes from a new TConfig and not from value, so it depends only on
               // the configuration type.
               new TConfig().GetSelectionFilter(feature, out var filter);
               // If the same feature appears more than once, the first entry wins.
               var featureField = value.FeatureSelectionInfos.FirstOrDefault(_ => _.Feature == feature);
               var featureFilterKeys = featureField is null ? string.Empty : featureField.SelectionFilterData;
               // Non-empty saved keys are deserialized; a missing entry or empty keys fall back to
               // the default filter.
               selectionFilterButton.EditValue = !StringExtensions.IsNullOrEmpty(featureFilterKeys) ? SelectionFilter.SelectionFilter.DeserializeFilter(featureFilterKeys) : filter;
               // The Tag always holds the default, whatever was loaded; OnSelectionChanging, the
               // reset buttons and GetFilterValueText compare against it.
               selectionFilterButton.Tag = filter.SerializeFilter();
            }
         }
      }

      /// <summary>The callback to save the configuration settings to the <see cref="Document"/> settings.</summary>
      public Action SaveToRevit { get; set; }

      /// <summary>
      /// Execute has an empty body, so running this command item does nothing.
      /// </summary>
      public void Execute() { }
   }
}
