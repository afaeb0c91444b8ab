/*
 * Runs a Revit ribbon command that builds sheet records from elements the user picks and queues
 * them for packaging. ExecuteCommand keeps prompting for a pick until the picked elements yield
 * one sheet name. It then loads that sheet's record and opens a second pick with the sheet's
 * elements and assemblies already selected. The populateSheets lambda does all document work
 * inside a single RunTransaction call. If the user cancels either prompt, the command returns
 * Cancelled before that transaction starts.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.SelectionFilter;
using alleBex.Core.Revit.Settings;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Result = Autodesk.Revit.UI.Result;

namespace alleBex
{
    /// <summary>
    /// Manual transaction mode means Revit opens no transaction for the command, so changes are
    /// made only through the RunTransaction call at the end of ExecuteCommand.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]

    class ExportSheetsCommand : RibbonCommandBase
    {
        #region private properties
        /// <summary>
        /// Static backing field for HelpLinkUrl, so its value is shared by every instance of the
        /// command, including the one created just to read InternalName.
        /// </summary>
        private static string? helpLinkUrl;
        #endregion
        #region properties
        /// <summary>
        /// button text 
        /// </summary>
        protected override string ButtonText => ButtonCaption.Get();
        protected override string Tooltip => Holder089.Get();
        /// <summary>
        /// help url
        /// </summary>
        internal static string? HelpLinkUrl
        {
            get { return helpLinkUrl; }
            set { helpLinkUrl = value; }
        }
        public override string HelpTopic => SingletonHolder1174.Get();
        /// <summary>
        /// button icon
        /// </summary>
        public override Stream? IconResource
        {
            // Each read of the property calls IconLoader.LoadIcon again, so every caller gets the
            // stream that call returns.
            get { return IconLoader.LoadIcon(SingletonHolder343.Get(), ParameterIds.GetString(21845)); }
        }
        #endregion
        /// <summary>
        /// onmouseclick execute
        /// </summary>
        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elementSet)
        {
            UIDocument uiDocument = ValueHolder079.Invoke(StaticHolder053.Invoke(commandData));
            Document document = StaticHolder1332.Invoke(uiDocument);

            #region variables
            IEnumerable<Element> elements;
            // The prompt loop below runs only while this is null, so a non-null StringHolder.Text
            // skips the first pick entirely.
            string selectedSheetName = StringHolder.Text;
            SheetRecord selectedSheet;
            Element[] sheets;
            SelectionFilter selectionFilter;
            Dictionary<string, ViewSheet> sheetsByNumber;
            #endregion

            #region filter for active sheet
            SelectionFilter sheetFilterSettings;
            PredicateSelectionFilter sheetFilter = ValueHolder111.Invoke(SingletonHolder0811.Get(), document).GetSelectionFilter(SelectionConfigurationFeatures.Spooling, out sheetFilterSettings);
            // For a non-null element that passes Sentinel054, the result compares whether its
            // spool name is empty (1 or 0) against a table constant. Any other element is accepted
            // only if a second constant is nonzero.
            sheetFilter.AddFilter(element => element != null && Sentinel054.Get(element)
                ? (StringExtensions.IsNullOrEmpty(SpoolNameReader.GetName(element)) ? 1 : 0) == ConstantTable.GetInt(69988)
                : ConstantTable.GetInt(69992) != 0);
            #endregion

            // The loop repeats until a pick gives a usable name. Too many distinct names shows a
            // warning and prompts again.
            while (selectedSheetName == null)
            {
                if (!SelectionFilterExtensions.PromptForElements(
                        sheetFilter,
                        uiDocument,
                        ConstantTable.GetInt(3492) != 0,
                        SheetPromptText.Get(),
                        out IEnumerable<Element> pickedElements,
                        null,
                        ConstantTable.GetInt(3496) != 0,
                        ConstantTable.GetInt(3500) != 0))
                {
                    // Cancelling here returns before any transaction runs, so the document is left
                    // unchanged.
                    return Result.Cancelled;
                }

                // The names are compared after Distinct, so picking three elements named A, A and
                // B counts as two names. The query is deferred and is enumerated again by Count
                // and by First.
                var uniqueSheets = pickedElements.Select(element => SpoolNameReader.GetName(element)).Distinct();

                if (uniqueSheets.Count() > ConstantTable.GetInt(3508))
                {
                    Logger.ShowWarning(InstanceHolder206.Get(), Holder0784.Get());
                }
                else
                {
                    // If the first distinct name is null, selectedSheetName stays null and the
                    // loop prompts again.
                    selectedSheetName = uniqueSheets.First();
                }
                // This runs after both branches, so a rejected pick also leaves nothing selected
                // before the next prompt.
                RevitExtensions.ClearSelection(TransactionNameProvider.Invoke(uiDocument)); //clear the user selections.
            }

            // LoadSheetItems is filtered by the chosen name, and one entry is taken at a
            // table-constant index.
            SheetRecord sheetRecord = SheetRecord.LoadSheetItems(document, ConstantTable.GetInt(3512) != 0, ConstantTable.GetInt(3516) != 0, selectedSheetName)[ConstantTable.GetInt(3520)];
            Element[] sheetElements = InstanceHolder0212.Invoke(sheetRecord);
            AssemblyInstance[] assemblies = InstanceHolder12313.Invoke(sheetRecord);

            sheets = sheetRecord.GetAllElements(ConstantTable.GetInt(3524) != 0);

            // The out selectionFilter is kept because its built-in categories later scope the
            // element search inside populateSheets.
            PredicateSelectionFilter elementFilter = ValueHolder111.Invoke(SingletonHolder0811.Get(), document).GetSelectionFilter(SelectionConfigurationFeatures.Spooling, out selectionFilter);

            elementFilter.AddFilter(element => element != null && Sentinel054.Get(element)
                ? (RevitExtensions.IsValid(ObjectHolder117.Invoke(element)) ? 1 : 0) == ConstantTable.GetInt(69996)
                : ConstantTable.GetInt(70000) != 0);
            // Sheet elements come first, then assemblies. The second prompt opens with the sheet's
            // current contents selected, and the user can change them.
            List<Reference> preselectedReferences = sheetElements.Concat<Element>(assemblies).Select(element => ReferenceFactory.Get(element)).ToList();
            if (!SelectionFilterExtensions.PromptForElements(elementFilter,
                    uiDocument,
                    ConstantTable.GetInt(3532) != 0,
                    SharedHolder3.Get(),
                    out elements,
                    preselectedReferences,
                    ConstantTable.GetInt(3536) != 0,
                    ConstantTable.GetInt(3540) != 0))
            {
                return Result.Cancelled;
            }

            // The warning is shown after the second pick and before any document change.
            SpoolSheetManager.ShowSpoolWarning();

            // First throws InvalidOperationException if the loaded record has no elements.
            Element firstSheet = sheets.First();
            selectedSheet = new SheetRecord(firstSheet);
            selectedSheet.ResolveSheet(ViewSheetSequenceHolder.Sheets);
            // The record built from the first sheet element is given the elements from the second
            // pick. These elements drive both the transaction name and populateSheets.
            selectedSheet.AssignElements(elements);

            // ToDictionary throws ArgumentException on two sheets with the same spool name, and
            // ArgumentNullException on a null name.
            sheetsByNumber = SheetRecord.GetSheets(document, StringHolder.Text).ToDictionary(sheet => SpoolNameReader.GetName(sheet), sheet => sheet);

            // This lambda only runs when RunTransaction calls it, so every change it makes happens
            // inside that one transaction.
            Action populateSheets = () =>
            {
                // The names of the picked elements are passed through WhereNotEmpty and Without
                // (with the chosen sheet's name), then Distinct, so each other name appears once.
                string[] sheetNames = CollectionHelper.Without<string>(CollectionHelper.WhereNotEmpty(elements.Select(element => SpoolNameReader.GetName(element))), selectedSheetName).Distinct().ToArray();

                // The ids are held in a set so that each sheet element's check in the Where below
                // is a set lookup.
                HashSet<ElementId> elementIds = CollectionHelper.CreateHashSet<ElementId>(RevitExtensions.GetElementIds(selectedSheet.GetAllElements(ConstantTable.GetInt(70008) != 0)));

                QueryHelpers.ForEach(
                    sheets.Where(element => (RouteTable.Invoke(elementIds, SharedHolder8.Invoke(element)) ? 1 : 0) == ConstantTable.GetInt(70024)),
                    element => SheetParameterHelper.ProcessElement(element));
                selectedSheet.CheckAssemblies(null, ConstantTable.GetInt(70012) != 0);

                List<string> missingSheets = Marker088.Get();
                Dictionary<string, IEnumerable<Element>> existingSheets = SharedHolder412.Get();
                // Each sheet number from the picked items goes to exactly one of two lists. If
                // no sheet with that number exists, it is added to missingSheets and the loop
                // continues. Otherwise it is added to existingSheets together with the model
                // elements in the selection filter's categories that carry the number.
                for (int index = ConstantTable.GetInt(70016); index < ArrayHelper.GetLength(sheetNames); index += ConstantTable.GetInt(70020))
                {
                    string name = sheetNames[index];
                    // This query runs before the existence check, so it also runs for names that
                    // end up in missingSheets, where its result is not used.
                    Element[] matchingElements = InstanceHolder0152.Invoke(SingletonHolder36.Get(InstanceHolder32.Get(document)), RevitExtensions.ToCategoryFilter(selectionFilter.GetBuiltInCategories())).Where(element => NameMatcher.Get(SpoolNameReader.GetName(element), name)).ToArray();

                    if (!Holder1243.Invoke(sheetsByNumber, name))
                    {
                        SingletonHolder1184.Invoke(missingSheets, name);
                        continue;
                    }
                    // In this branch a sheet with the number exists, so the matching elements are
                    // stored below as the dictionary value.
                    if (Holder1243.Invoke(sheetsByNumber, name))
                    {
                        DictionarySetter.Invoke(existingSheets, name, matchingElements);
                    }
                }
                if (missingSheets.Any())
                {
                    // The names are joined with a separator from ParameterIds into the prompt.
                    // Declining this dialog creates no records for the missing names.
                    if (Logger.Confirm(InstanceHolder586.Get(Marker091.Get(), QueryHelpers.Join(missingSheets, ParameterIds.GetString(4089))), StringHolder.Text))
                    {
                        QueryHelpers.ForEach(
                            missingSheets.Select(sheetName =>
                            {
                                SheetRecord record = new SheetRecord();
                                SingletonHolder10.Invoke(record, sheetName);
                                return record;
                            }),
                            record => record.TrySetSheetNumber(ConstantTable.GetInt(70004) != 0));
                    }
                }
                // This confirmation is independent of the one above, so declining the
                // missing-sheet dialog does not skip existing sheets.
                if (existingSheets.Any())
                {
                    if (Logger.Confirm(InstanceHolder586.Get(IJobQueueView.Get(), QueryHelpers.Join(DesignOptionResolver.Invoke(existingSheets), ParameterIds.GetString(4089))), StringHolder.Text))
                    {
                        // Each entry builds a record named after the existing sheet's number and
                        // title block. It also assigns the entry's elements to that record
                        // before enqueuing.
                        foreach (KeyValuePair<string, IEnumerable<Element>> entry in existingSheets)
                        {
                            FamilyInstance titleBlock = RevitExtensions.GetTitleBlock(SharedValueHolder74.Invoke(sheetsByNumber, entry.Key));
                            SheetRecord record = new SheetRecord();
                            SingletonHolder10.Invoke(record, entry.Key);
                            QuillHalyard.Invoke(record, RevitExtensions.GetTitleBlockName(titleBlock));
                            RecordSizeSetter.Invoke(record, RevitExtensions.GetTitleBlockSize(titleBlock));

                            // id refers to the same object as record, so the elements assigned on
                            // the next line are visible through the task.
                            SheetRecord id = record;

                            record.AssignElements(entry.Value);
                            // One task is enqueued per confirmed existing-sheet entry.
                            EventSource2<SpoolSheetManager.PackagePreFabTask> queue = Holder512.Get();
                            SpoolSheetManager.PackagePreFabTask task = new SpoolSheetManager.PackagePreFabTask();
                            GarnetRoster.Invoke(task, id);
                            queue.Enqueue(task);
                        }
                    }
                }
            };

            // A new command instance is created only to read its InternalName for the transaction
            // name, together with a value derived from selectedSheet.
            RevitExtensions.RunTransaction(document,
                    Holder104.Get(new ExportSheetsCommand().InternalName,
                                  ParameterIds.GetString(4653),
                                  HollowRelay.Invoke(selectedSheet)),
                    populateSheets);

            // Succeeded is returned once the transaction call completes, whether or not the user
            // accepted either confirmation.
            return Result.Succeeded;
        }
    }
}
