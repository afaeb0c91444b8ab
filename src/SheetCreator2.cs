/*
 * Builds a Revit sheet for a location and resolves naming clashes for it. CreateSheet makes a
 * temporary isometric 3D view, measures the location element's bounding box in it and picks a
 * level from a chain of fallbacks. It then creates and numbers the sheet in one transaction, hands
 * view placement to the SheetViewPlacer, and removes the temporary view in a second transaction.
 * Sheet-number and view-name clashes are settled by a ViewNameConflictOptions value, and a prompt
 * choice re-enters the same method with the option the user picked. Settings, read in Configure,
 * is dereferenced by both naming paths, so Configure has to run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talnelia.Autodesk.Revit.PublicDefinitions;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.LocationArea;
using alleBex.Core.Revit.LocationArea.Forms;

namespace alleBex
{

    /// <summary>
    /// Builder paired with SheetViewPlacer; Views is assigned in ValidateViews here and
    /// dereferenced by CreateSheet, so that validation step precedes sheet creation.
    /// </summary>
    class SheetCreator2 :
        SheetBuilderBase<SheetViewPlacer, SheetCreator2>
    {
        #region Inheritance

        #region Stored Settings
        /// <summary>
        /// Location configuration read from the document; stays null until Configure runs.
        /// </summary>
        public LocationConfigurationData Settings { get; private set; }
        #endregion

        /// <summary>
        /// The title block types of the document.
        /// </summary>
        private FilteredElementCollector TitleBlockTypes => new FilteredElementCollector(Document)
            .OfCategory(BuiltInCategory.OST_TitleBlocks).WhereElementIsElementType();

        public override void Configure(Document doc, string inputID, string inputName)
        {
            // The base call runs first, and Settings is then read through Document.
            base.Configure(doc, inputID, inputName);
            Settings = Document.GetConfiguration<LocationConfigurationData>();
        }

        protected override bool ValidateViews(ref List<string> diagnostics)
        {
            // Binds the placer to this builder; the result comes from a table flag and diagnostics
            // are left unchanged.
            Views = new SheetViewPlacer(this);
            return ConstantTable.Get(32080) != 0;
        }
        #endregion

        /// <summary>
        /// Creates a sheet for the location and places its views on it
        /// </summary>
        public ViewSheet CreateSheet(LbsLocation view, Element areaElement)
        {
            View3D view3D = null;
            ViewSheet sheet = null;
            ElementId levelId = ElementId.InvalidElementId;
            BoundingBoxXYZ sheetBox;

            // First throws InvalidOperationException when no view family type matches the
            // table-selected family, before any transaction is opened.
            var threeDimensionalType = new FilteredElementCollector(Document)
                .OfClass(typeof(ViewFamilyType)).Cast<ViewFamilyType>().ToArray()
                .First(vft => (int)vft.ViewFamily == ConstantTable.Get(76496));

            // The 3D view, level lookup and sheet numbering share this transaction; an exception
            // before Commit leaves the using block without committing.
            using (Transaction creation_transaction = new Transaction(Document))
            {
                Level[] levels = null;

                creation_transaction.Start(ParameterIds.Get(138397));

                #region VIEW 3D
                // Temporary view used only as the context for the bounding box and element
                // collection; RegisterSheet deletes it.
                view3D = View3D.CreateIsometric(Document, threeDimensionalType.Id);
                #endregion

                #region BOUNDING BOX
                // The box's Min and Max are in its own local coordinates, so both corners are
                // mapped through its Transform to get model coordinates; with an identity
                // transform, Min (0,0,0) and Max (10,5,3) pass through unchanged.
                BoundingBoxXYZ elementBox = view.Instance.get_BoundingBox(view3D);

                BoundingBoxXYZ newBBXYZ = new BoundingBoxXYZ();
                newBBXYZ.Min = elementBox.Transform.OfPoint(elementBox.Min);
                newBBXYZ.Max = elementBox.Transform.OfPoint(elementBox.Max);
                sheetBox = newBBXYZ;
                #endregion

                #region LEVEL
                // Tries the element's own level, then the first level reported by an element
                // inside the location, then the first level in the document, stopping at the first
                // valid id; an element with no level but containing a wall on Level 1 yields Level
                // 1.
                Func<ElementId>[] levelIdSources = { GetViewId, GetFirstLevelId, GetDefaultLevelId };
                foreach (Func<ElementId> levelIdSource in levelIdSources)
                {
                    levelId = levelIdSource();
                    if (levelId.IsValid())
                        break;
                }
                #endregion

                #region SHEET
                // Uses TitleBlockType when it is non-null, otherwise the first title block type in
                // the document; First throws when there is none.
                ElementId titleBlockId = TitleBlockType?.Id ?? TitleBlockTypes.ToElementIds().First();
                sheet = ViewSheet.Create(Document, titleBlockId);

                // Naming runs inside the transaction because it can delete or renumber existing
                // sheets, and an AbortedException here skips the Commit below.
                ApplySheetName(sheet, view, Settings.SheetNumberConflictStrategy);
                #endregion

                creation_transaction.Commit();

                ElementId GetViewId() => view.Instance.LevelId;

                ElementId GetFirstLevelId()
                {
                    // Collects the location's contained elements, judged in the temporary 3D view,
                    // and takes the first that reports a level; null when none does.
                    Element[] elements = view.GetContainedElements(view3D, ConstantTable.Get(76500) != 0, null).ToArray();
                    return elements.Select(element => element.GetLevel()).FirstOrDefault(level => level != null)?.Id;
                }

                ElementId GetDefaultLevelId() => GetLevels().FirstOrDefault()?.Id;

                // The captured levels variable caches the collected array, so the document is
                // scanned at most once.
                Level[] GetLevels() => levels ?? (levels = new FilteredElementCollector(Document)
                    .OfClass(typeof(Level)).Cast<Level>().ToArray());
            }

            // Placement runs after the commit, using the model-space box and the chosen level.
            Views.PlaceViewsOnSheet(sheet, view, sheetBox, levelId, areaElement);

            // The second transaction deletes the temporary view and stamps the location and sheet.
            Document.ExecuteTransaction(ParameterIds.Get(138426), RegisterSheet);

            return sheet;

            void RegisterSheet()
            {
                Document.Delete(view3D.Id);
                // The stored GUID replaces the location's only when overriding is enabled and the
                // stored value is non-empty.
                if (Settings.OverrideLocationGuid)
                {
                    if (!Settings.LocationGuid.IsNullOrEmpty())
                        view.Guid = Settings.LocationGuid;
                }
                // Copies the location's name into a sheet parameter, with the flag and scope taken
                // from the constant table.
                sheet.SetParameterValue(ParameterIds.Get(137634), view.Name, ConstantTable.Get(76504) != 0, (ParameterScope)ConstantTable.Get(76508));
            }
        }

        #region Conflict Processing

        static string IncrementNameSuffix(string viewName)
        {
            // If the separator test on this index fails, or the text after the last separator
            // (with separators removed) does not parse as an integer, a fixed suffix is appended;
            // otherwise PadRightDigits derives the next name.
            int separatorIndex = viewName.LastIndexOf(ParameterIds.Get(4107));
            if (separatorIndex == ConstantTable.Get(32108)
                || !int.TryParse(viewName.Substring(separatorIndex).Replace(ParameterIds.Get(4107), ""), out _))
                return viewName + ParameterIds.Get(138473);
            return viewName.PadRightDigits();
        }

        /// <summary>
        /// Sets the sheet name and number, resolving an existing sheet number according to the conflict option
        /// </summary>
        private void ApplySheetName(ViewSheet sheet, LbsLocation view, ViewNameConflictOptions conflictOption)
        {
            // The number comes from the configured numbering source; an empty value aborts the
            // whole creation.
            string sheetName = Settings.GetSheetNumber(view.Instance);
            if (sheetName.IsNullOrEmpty())
            {
                Logger.Error(Properties.Resources.MissingParameterValue + Settings.SheetNumberingParameterName, null);
                throw new AbortedException();
            }

            sheet.Name = view.Instance.GetParameterValueAsString(Settings.SheetNameTemplate, null, (ParameterScope)ConstantTable.Get(32112), ConstantTable.Get(32116) != 0);

            // Snapshot of all sheets keyed by number; it includes the new sheet, which is why the
            // Id comparisons below exist.
            Dictionary<string, ViewSheet> sheetsByName = RevitExtensions2.GetAllSheets(Document).ToDictionary(vs => vs.SheetNumber, vs => vs);

            // No conflict when the number is unused or is already held by this very sheet.
            if (!sheetsByName.ContainsKey(sheetName) || sheetsByName[sheetName].Id == sheet.Id)
            {
                sheet.SheetNumber = sheetName;
                return;
            }

            switch (conflictOption)
            {
                case ViewNameConflictOptions.PromptAtEachOccurrence:
                    // A cancelled dialog aborts; otherwise the method re-enters with the option
                    // the user chose.
                    if (!NameConflictDialog.ShowConflictDialog(Properties.Resources.SheetConflictTitle, Properties.Resources.SheetConflictMessage + sheetName, out conflictOption)) throw new AbortedException();
                    ApplySheetName(sheet, view, conflictOption);
                    return;

                case ViewNameConflictOptions.OverrideExisting:
                    // A remembered dialog choice skips the confirmation.
                    if (NameConflictDialog.IsSelectionRemembered || Logger.Confirm(Properties.Resources.ConfirmReplaceSheet + sheetName, null))
                    {
                        // Deletes the sheet currently holding the number, retried with
                        // table-supplied arguments, so the new sheet can take it.
                        RetryHelper.Retry(ReplaceExistingSheet, null, null, ConstantTable.Get(32120), ConstantTable.Get(32124));
                        sheet.SheetNumber = sheetName;
                        return;
                    }
                    throw new AbortedException();

                // The configuration's counter options append a counter, as AddSuffixToNew does.
                case ViewNameConflictOptions.AppendViewBurstInFolderIdCounter:
                case ViewNameConflictOptions.AppendSheetBurstInFolderIdCounter:
                case ViewNameConflictOptions.AddSuffixToNew:
                    // Bumps the suffix until the number is absent from the snapshot or belongs to
                    // this sheet.
                    sheet.SheetNumber = GetUniqueSheetName(sheetName);
                    return;

                case ViewNameConflictOptions.RenameExistingWithSuffix:
                    // The suffixed number is computed first; the existing sheet then passes
                    // through a placeholder number so the original is free for the new sheet
                    // before it takes the suffixed one.
                    string renameExisting = GetUniqueSheetName(sheetName);
                    ViewSheet cur = RevitExtensions2.FindSheetByNumber(Document, sheetName);
                    cur.SheetNumber = ParameterIds.Get(138478);
                    sheet.SheetNumber = sheetName;
                    cur.SheetNumber = renameExisting;
                    return;

                case ViewNameConflictOptions.DoNotCreateNew:
                    throw new AbortedException();

                default:
                    throw new ArgumentOutOfRangeException(ParameterIds.Get(138539), ParameterIds.Get(138580));
            }

            // Looks the sheet up again by number at each attempt rather than reusing the snapshot
            // entry.
            void ReplaceExistingSheet() => RevitExtensions2.FindSheetByNumber(Document, sheetName).Delete();

            string GetUniqueSheetName(string name)
            {
                name = IncrementNameSuffix(name);
                // Checks against the snapshot taken before any renumbering in this call.
                while (sheetsByName.ContainsKey(name) && sheetsByName[name].Id != sheet.Id)
                    name = IncrementNameSuffix(name);
                return name;
            }
        }

        /// <summary>
        /// Names the new view from the given parameter of the location element, resolving existing names
        /// based on the conflict option
        /// </summary>
        /// <typeparam name="T">the type of view</typeparam>
        /// <param name="newView">the view to name</param>
        /// <param name="view">the location whose element supplies the name</param>
        /// <param name="parameterName">the parameter holding the name</param>
        /// <param name="conflictOption">how to resolve an existing view with the same name</param>
        /// <returns>the named view, or the existing view when no new one is kept</returns>
        internal T ResolveViewName<T>(T newView, LbsLocation view, string parameterName, ViewNameConflictOptions conflictOption)
        where T : View
        {
            // The name comes from the given parameter on the location element; an empty value
            // aborts.
            string viewName = view.Instance.GetParameterValueAsString(parameterName, null, (ParameterScope)ConstantTable.Get(32128), ConstantTable.Get(32132) != 0);
            if (viewName.IsNullOrEmpty())
            {
                Logger.Error(Properties.Resources.MissingParameterValue + parameterName, null);
                throw new AbortedException();
            }

            string newViewName = viewName;
            string renameExisting = null;
            T renamedView = null;
            T existingView = null;

            // Each pass looks up the current viewName again, so every case that changes it or
            // deletes the clashing view leads to a fresh check.
            while (FindExisting())
            {
                switch (conflictOption)
                {
                    case ViewNameConflictOptions.PromptAtEachOccurrence:
                        if (!NameConflictDialog.ShowConflictDialog(Properties.Resources.ViewConflictTitle, Properties.Resources.ViewConflictMessage + viewName, out conflictOption)) throw new AbortedException();
                        // Restarts from the parameter value, using the option chosen in the
                        // dialog.
                        return ResolveViewName(newView, view, parameterName, conflictOption);

                    case ViewNameConflictOptions.OverrideExisting:
                        if (!NameConflictDialog.IsSelectionRemembered)
                        {
                            if (!Logger.Confirm(Properties.Resources.ConfirmReplaceView, null))
                                throw new AbortedException();
                        }
                        // After the deletion the same name is looked up again, and the new view
                        // keeps the original name.
                        Document.Delete(existingView.Id);
                        newViewName = viewName;
                        break;

                    case ViewNameConflictOptions.AppendViewBurstInFolderIdCounter:
                    case ViewNameConflictOptions.AppendSheetBurstInFolderIdCounter:
                    case ViewNameConflictOptions.AddSuffixToNew:
                        viewName = IncrementNameSuffix(viewName);
                        newViewName = viewName;
                        break;

                    case ViewNameConflictOptions.RenameExistingWithSuffix:
                        // Only the first clashing view is remembered; viewName is bumped until
                        // free, that free name goes to the existing view, and the new view keeps
                        // the original. If 'Plan' is taken and its suffixed form is free, the
                        // existing view gets the suffixed name and the new view becomes 'Plan'.
                        viewName = IncrementNameSuffix(viewName);
                        if (renamedView == null)
                            renamedView = existingView;
                        renameExisting = viewName;
                        break;

                    case ViewNameConflictOptions.DoNotCreateNew:
                        // Deletes the new view and returns the existing one, so the caller may get
                        // back a different view than it passed.
                        Document.Delete(newView.Id);
                        return existingView;

                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }

            // The existing view is renamed first so that the original name is free when the new
            // view takes it.
            if (renameExisting != null)
                renamedView.Name = renameExisting;
            newView.Name = newViewName;
            return newView;

            bool FindExisting()
            {
                // Stores the match in existingView, which the switch cases read.
                existingView = Document.FindElementByName<T>(viewName, null, ConstantTable.Get(32136) != 0);
                return existingView != null;
            }
        }
        #endregion
    }
}
