/*
 * Wraps one location record as an editable grid row. The constructor copies the record's values
 * into settable properties, checks the scope box against the supplied lookup, fills in a default
 * title block, finds a matching sheet, and then registers the row with EntityCache.
 * ApplyParameters writes the edited values and the selection filter string back to the record and
 * sets the row's change state. The change tracker calls GatherChanges to build its change text,
 * and the parameter cache gets contained elements through a delegate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.SelectionFilter;
using alleBex.Core.Revit.UI;
using Talnelia.Autodesk.Revit.PublicDefinitions;


namespace alleBex.Core.Revit.LocationArea.Forms
{
    internal class LocationAreaData : IStatusProvider, ElementCollection<FamilyInstance>, PropertyBinding, ISheetInfo
    {
        public LocationAreaData()
        { }

        public LocationAreaData(LbsLocation locationData, LocationConfigurationData configuration, ViewSheet[] sheets, Dictionary<string, Element> scopeBox)
            : this()
        {
            // Created first because later steps in this constructor set the row's change state.
            StatusInfo = new ChangeTracker(ConstantTable.GetValue(32468) != 0, () => GatherChanges());
            LocationData = locationData;
            LocationName = LocationData.Name;
            LocationId = LocationData.Layout;
            LorbenixId = LocationData.Guid;
            LocationStatus = LocationData.Status;
            Type = LocationData.Type;
            Layout = LocationData.IsLocked;
            TitleBlock = LocationData.LorbenixId;
            ScopeBoxName = LocationData.ScopeBox ?? "";

            // A scope box name missing from the lookup is cleared and the row is marked Error. If
            // the lookup is null, the name is kept without a check.
            if (!StringExtensions.IsNullOrEmpty(ScopeBoxName) && scopeBox != null)
            {
                if (!scopeBox.ContainsKey(ScopeBoxName))
                {
                    ScopeBoxName = "";
                    ChangeTrackerGridExtensions.SetChangeState(this, ChangeTrackerState.Error);
                }
            }

            string filterData;
            // SelectionFilterData stays null when the record's extensible storage holds no value.
            if (ExtensibleStorageHelper.TryGetValue<string>(LocationData.Instance, LbsLocation.CreateSchema(), ParameterIds.Get(137807), out filterData))
                SelectionFilterData = filterData;
            // When the record has no title block, TitleBlockData.Name is used. If the
            // configuration asks for it and the space element has a name, that name is used
            // instead and the row is marked Modified, so the value gets written on apply.
            if (StringExtensions.IsNullOrEmpty(TitleBlock))
            {
                TitleBlock = TitleBlockData.Name;
                if (configuration != null && configuration.TitleBlockFromSpace)
                {
                    string titleblockTypeName = LocationData.GetSpaceElement()?.Name;
                    if (!StringExtensions.IsNullOrEmpty(titleblockTypeName))
                    {
                        TitleBlock = titleblockTypeName;
                        StatusInfo.ChangeTrackerState = ChangeTrackerState.Modified;
                    }
                }
            }

            // With the NAME strategy, the first sheet whose number contains the configured sheet
            // number is chosen. Otherwise, when Layout is true, the first sheet whose name equals
            // the scope box name is chosen. ViewSheet stays null if sheets is null or nothing
            // matches.
            if (configuration != null && configuration.DrawingSheetStrategy == SheetTitleStrategy.NAME)
            {
                string sheetNum = configuration.GetSheetNumber(LocationData.Instance);
                ViewSheet = sheets?.FirstOrDefault(sht => StringExtensions.ContainsInvariant(sht.SheetNumber, sheetNum));
            }
            else if (Layout)
            {
                ViewSheet = sheets?.FirstOrDefault(sht => sht.Name.Equals(ScopeBoxName));
            }

            EntityCache.Add(this);
            // The parameter set covers the record's instance and the elements it contains, which
            // the delegate supplies.
            ParameterCache = new ElementGroupParameters(LocationData.Instance, () => LocationData.GetContainedElements(null, false, null).ToArray<Element>(), true);
        }

        public ElementParameterSet ParameterCache
        {
            get;
        }

        #region Data

        FamilyInstance ElementCollection<FamilyInstance>.Instance => LocationData.Instance;

        ElementParameterSet ElementCollection<FamilyInstance>.Parameters => ParameterCache;

        public LbsLocation LocationData
        {
            get;
        }

        public string LocationName { get; }
        public string LocationId { get; }
        public string LorbenixId { get; set; }
        public string Type { get; set; }
        public bool Layout { get; set; }

        public string LocationStatus { get; set; }

        string PropertyBinding.Status { get => LocationStatus; set => LocationStatus = value; }

        public string ScopeBoxName { get; set; }

        /// <summary>
        /// Every get deserializes SelectionFilterData again, and setting null clears the stored
        /// string.
        /// </summary>
        public SelectionFilter.SelectionFilter SelectionFilterItem
        {
            get => StringExtensions.IsNullOrEmpty(SelectionFilterData) ? null : SelectionFilter.SelectionFilter.Deserialize(SelectionFilterData);
            set => SelectionFilterData = value == null ? null : value.SerializeFilter();
        }

        public string SelectionFilterData { get; set; }

        public string TitleBlock { get; set; }

        public string TitleBlockType { get; set; }

        #endregion

        public ViewSheet ViewSheet { get; set; }

        /// <summary>
        /// If any write throws, the writes after it are skipped. The change state is then left
        /// unchanged and the exception message is shown as pending action text.
        /// </summary>
        public void ApplyParameters(Dictionary<string, string> scopeBox)
        {
            try
            {
                LocationData.Status = LocationStatus;
                // An empty scope box name is stored as null.
                LocationData.ScopeBox = StringExtensions.OrIfEmpty(ScopeBoxName, null);
                LocationData.Guid = LorbenixId;
                LocationData.IsLocked = Layout;
                LocationData.LorbenixId = TitleBlock;
                ExtensibleStorageHelper.SetValue<string>(LocationData.Instance, LbsLocation.CreateSchema(), ParameterIds.Get(137807), SelectionFilterData);
                ParameterCache.ApplyModifications();
                ChangeTrackerGridExtensions.SetChangeState(this, ChangeTrackerState.NoChange);
            }
            catch (Exception ex)
            {
                ChangeTrackerGridExtensions.SetPendingActionText(this, ex.Message);
            }
        }

        public ChangeTracker StatusInfo { get; }

        /// <summary>
        /// Returns null when TitleBlock equals the default name or TitleBlockData.None. In any
        /// other case, including a null TitleBlock, it returns "TitleBlockData.Name" joined with
        /// the lambda text generated for ScopeBoxName. For example, if TitleBlock is a custom name,
        /// the text is returned.
        /// </summary>
        private string GatherChanges()
        {
            if (!(TitleBlock?.Equals(TitleBlockData.Name)).GetValueOrDefault())
            {
                if (!string.Equals(TitleBlockData.None, TitleBlock))
                {
                    var prop = "TitleBlockData.Name";
                    Expression<Func<LocationAreaData, string>> expr = data => data.ScopeBoxName;
                    return string.Concat(prop, GridBinder.GenerateLambda(this, expr));
                }
            }
            return null;
        }
    }
}
