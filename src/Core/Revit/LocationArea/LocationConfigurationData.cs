/*
 * Holds the location module's settings for turning locations into views, schedules and sheets,
 * plus a status-to-color entry type. The settings class reports its storage schema id, field name,
 * editor form and default XML to its base class through overrides, and carries the user's choices
 * as public properties with defaults. A few members turn stored text into Revit objects on demand:
 * the viewport type finders look a type up by full name in a given document, and GetSheetNumber
 * picks fixed text or a parameter value. The schedule filter condition is kept in XML through its
 * description text rather than its enum value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

using Talnelia.Autodesk.Revit.PublicDefinitions;

using Autodesk.Revit.DB;

using DevExpress.Utils.Extensions;

using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.Settings;
using alleBex.Core.Revit.Utility.Extensions;

namespace alleBex.Core.Revit.LocationArea
{
  [Serializable]
  public class LocationConfigurationData : ConfigurationDataBase
  {

    #region Properties

    // Every configuration type keeps its settings under a schema id of its own.
    internal static Guid RevitStorageSchemaGuidValue { get; set; } = new Guid("DCD75A0F-6E8F-4FB2-8F17-20A8F09B1BEC");
    /// <summary>
    /// Reads the static value on every call, so assigning RevitStorageSchemaGuidValue changes the
    /// id for all instances at once.
    /// </summary>
    internal override Guid RevitStorageSchemaGuid => LocationConfigurationData.RevitStorageSchemaGuidValue;
    internal override string RevitFieldName => "LocationSettings";

    /// <summary>
    /// Builds a new form object on each call; nothing is cached.
    /// </summary>
    internal override ICommandItem GetSchemaBuilder() => new Forms.LocationConfiguration();
    internal override string DefaultConfigurationFileName => "Eclips.Modules.LocationModule_ConfigurationFileName";


    /// <summary>
    /// A missing or non-string resource object falls back to an empty string rather than null.
    /// </summary>
    internal override string DefaultConfigurationData => Settings.AppSettings.SystemData.Resources[Settings.Keys.DefaultSheetLocationViewXmlValue].DataObject as string ?? "";
    public StatusColor[] StatusColors { get; set; } = Array.Empty<StatusColor>();

    public bool StatusToSetOnSheetCreationEnabled { get; set; } = false;
    public string StatusToSetOnSheetCreation { get; set; } = null;

    public bool AutoAssignScopeBox { get; set; } = true;

    public string ViewNameTemplate { get; set; } = "".OrIfEmpty(null);
    public ViewNameConflictOptions ViewNameConflictStrategy { get; set; } = ViewNameConflictOptions.AppendViewBurstInFolderIdCounter;

    public double ViewportCropRegionWidth { get; set; }
    public double ViewportCropRegionHeight { get; set; }
    public bool ScaleToFitPlanViews { get; set; } = false;
    public bool ScaleToFit3DOrthoViews { get; set; } = true;
    public bool ViewViewTemplateAssign { get; set; } = true; //Bug 525: [CONFIGURABILITY] Match aboe checkbox to property = true by default
    public string ViewportTypeNameForPlanView { get; set; } = null;
    /// <summary>
    /// Returns null without touching the document when no name is stored; otherwise returns the
    /// first viewport type whose full name matches, or null if none does.
    /// </summary>
    internal ElementType FindPlanViewType(Document rvtDocument) => StringExtensions.IsNullOrEmpty(ViewportTypeNameForPlanView) ? null : RevitExtensions.ViewportTypeNames(rvtDocument).FirstOrDefault(vpt => vpt.MatchesFullname(ViewportTypeNameForPlanView));
    public string ViewportTypeNameForView3D { get; set; } = null;
    internal ElementType FindView3DType(Document rvtDocument) => StringExtensions.IsNullOrEmpty(ViewportTypeNameForView3D) ? null : RevitExtensions.ViewportTypeNames(rvtDocument).FirstOrDefault(vpt => vpt.MatchesFullname(ViewportTypeNameForView3D));
    public string ViewportTypeNameForSectionView { get; set; } = null;
    internal ElementType FindSectionViewType(Document rvtDocument) => StringExtensions.IsNullOrEmpty(ViewportTypeNameForSectionView) ? null : RevitExtensions.ViewportTypeNames(rvtDocument).FirstOrDefault(vpt => vpt.MatchesFullname(ViewportTypeNameForSectionView));
    public OrientationDirection ViewTypeOrientation { get; set; }
    public bool RotateViewBasedOnScopeBox { get; set; } = true;

    public string ScheduleNameTemplate { get; set; } = "".OrIfEmpty(null);
    public ViewNameConflictOptions ScheduleNameConflictStrategy { get; set; } = ViewNameConflictOptions.AppendViewBurstInFolderIdCounter;
    public string LocationIdTemplate { get; set; } = "".OrIfEmpty(null);
    public double LocationInceptionFillRatio { get; set; } = 0;

    public string ScheduleFilterParameterName { get; set; } = "";
    [XmlIgnore()]
    public Autodesk.Revit.DB.ScheduleFilterType ScheduleFilterCondition { get; set; } = Autodesk.Revit.DB.ScheduleFilterType.NotEqual;

    public string FilterTypeName
    {
      // Maps the current enum value to its description through the lookup dictionary.
      get => ScheduleFilterCondition.GetAllLookedupDescriptions()[ScheduleFilterCondition];
      set
      {
        // First throws InvalidOperationException when no description equals the given text, so
        // unknown text is rejected instead of being ignored. Because ScheduleFilterCondition is
        // XmlIgnore, XML serialization carries the condition only through this text.
        KeyValuePair<ScheduleFilterType, string> keyValuePair = ScheduleFilterCondition.GetAllLookedupDescriptions().First(kvp => kvp.Value == value);
        ScheduleFilterCondition = keyValuePair.Key;
      }
    }

    public string LocationParameterValueToAppend { get; set; } = "";

    public string SheetNameTemplate { get; set; } = "".OrIfEmpty(null);

    /// <summary>
    /// Read-only and always the opposite of SheetNumberingParameterEnabled, so XmlSerializer does
    /// not write it and it cannot drift from that flag.
    /// </summary>
    public bool SheetNumberingStartTextEnabled => !SheetNumberingParameterEnabled;
    public string SheetNumberingStartText { get; set; } = null;
    public bool SheetNumberingParameterEnabled { get; set; } = false;
    public string SheetNumberingParameterName { get; set; } = "".OrIfEmpty(null);
    /// <summary>
    /// With parameter numbering off this returns SheetNumberingStartText unchanged, even when it is
    /// null; with it on, the value is read from the element's parameter named by
    /// SheetNumberingParameterName.
    /// </summary>
    public string GetSheetNumber(Element locationData) => !SheetNumberingParameterEnabled ? SheetNumberingStartText : locationData.GetParameterValueAsString(SheetNumberingParameterName);
    public ViewNameConflictOptions SheetNumberConflictStrategy { get; set; } = ViewNameConflictOptions.AppendSheetBurstInFolderIdCounter;
    /// <summary>
    /// A location without a title block takes the name of the space that matches its bounds.
    /// </summary>
    public bool TitleBlockFromSpace { get; set; } = false;
    public SheetTitleStrategy DrawingSheetStrategy { get; set; } = SheetTitleStrategy.LAYOUT;
    /// <summary>
    /// When set, a new sheet gives its location the stored guid instead of the location's own.
    /// </summary>
    public bool OverrideLocationGuid { get; set; } = false;
    public string LocationGuid { get; set; } = null;
    #endregion
  }

  #region Nested types

  [Serializable]
  public class StatusColor : Core.Revit.UI.StatusDefinition
  {
    private string _name;

    public string Status { get; set; }

    public override string Name
    {
      // An empty stored name yields to the color's trimmed name, so an entry without its own name
      // shows its color.
      get => StringExtensions.OrIfEmpty(_name, Color.TrimColorName());
      set
      {
        _name = value;
        // Raised only on set; a change of Color alters the shown name without this notification.
        OnPropertyChanged();
      }
    }
  }
  #endregion
}
