/*
 * Drives an interactive loop that turns picked Revit elements into assembly instances ("spools")
 * and can then build sheets for them. ExecuteCommand loads the stored configuration, asks for a
 * package through GetCreatorData, and prepares the sheet builder supplied by the subclass. It then
 * picks elements over and over, filters them through the subclass and the spool utilities, and
 * creates and names one assembly per pick inside its own transaction group. After each spool the
 * package number advances, and the package and configuration are saved to the document. When
 * picking ends, the recorded assembly ids feed a progress dialog that creates sheets and may open
 * them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.Settings;
using alleBex.Core.Revit.Spooling;
using alleBex.Core.Revit.Spooling.Forms;
using alleBex.Core.Revit.UI.Forms;

namespace alleBex
{
    internal abstract partial class SpoolCommandBase : RibbonCommandBase
    {
        /// <summary>
        /// Set at the start of each ExecuteCommand from the active UI document; GetCreatorData,
        /// GetAssemblyInstance and every transaction read it.
        /// </summary>
        private Document document;
        /// <summary>
        /// Loaded from document storage on each run, then updated with the remembered title block
        /// and the next spool name, and written back after each spool.
        /// </summary>
        private SpoolGenerationData sgdConfig;

        /// <summary>
        /// Receives the raw picks, or an empty array when UsesSelectionFilter is false; returning
        /// null or empty ends the pick loop, and throwing SpoolingException makes the user pick
        /// again.
        /// </summary>
        protected abstract Element[] FilterElements(Element[] elements);

        /// <summary>
        /// Called once per run after the package is chosen; the result is configured with the
        /// package's title block and must pass TryPrepare before any picking starts.
        /// </summary>
        public abstract AssemblySheetBuilder CreateSpoolGenerator();

        /// <summary>
        /// Format string whose {0} receives the package name for the first pick prompt.
        /// </summary>
        protected abstract string SpoolTitle { get; }
        /// <summary>
        /// Format used for the prompts after each created spool, filled with the already
        /// incremented package name.
        /// </summary>
        protected abstract string ProgressMessage { get; }

        protected SpoolCommandBase() { }

        protected virtual void OnPreExecute(ExternalCommandData commandData) { }
        protected virtual void OnPostExecute(ExternalCommandData commandData) { }
        /// <summary>
        /// Runs after the assembly is named and recorded, but before the package number advances
        /// and before the transaction group is assimilated.
        /// </summary>
        internal virtual void OnSpoolCreated(AssemblyInstance assembly)
        {
        }

        /// <summary>
        /// Called once after the pick loop, only when at least one assembly was created, and before
        /// any sheet is built.
        /// </summary>
        protected virtual void OnSpoolsCreated(AssemblyInstance[] assemblies) { }

        protected Document Document
        {
            get => document;
            set => document = value;
        }

        protected SpoolGenerationData SpoolGenerationConfig
        {
            get => sgdConfig;
            set => sgdConfig = value;
        }

        /// <summary>
        /// When false, nothing is picked and FilterElements gets an empty array, so it must supply
        /// elements itself or return empty to end the loop.
        /// </summary>
        protected virtual bool UsesSelectionFilter => ConstantTable.GetInt(3896) != 0;

        protected override bool UsesTransactionGroup => ConstantTable.GetInt(3900) != 0;

        protected override Result FailureResult => (Result)ConstantTable.GetInt(3904);

        /// <summary>
        /// The finally block makes OnPostExecute run on every return path and on exceptions.
        /// </summary>
        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            try
            {
                UIDocument uiDocument = commandData.Application.ActiveUIDocument;
                Document = uiDocument.Document;
                OnPreExecute(commandData);
                // OnPreExecute runs before this load, so it sees whatever this property held
                // beforehand.
                SpoolGenerationConfig = DocumentStorageExtensions.GetConfiguration<SpoolGenerationData>(Document);
                // Pairs of assembly id and name in creation order; this list later drives sheet
                // creation.
                List<(ElementId, string)> packageItems = new List<(ElementId, string)>();
                // Null means the dialog was closed without confirming, so nothing is picked or
                // created.
                SpoolPackage package = GetCreatorData();
                if (package == null)
                {
                    return (Result)ConstantTable.GetInt(3908);
                }
                AssemblySheetBuilder generator = CreateSpoolGenerator();
                generator.Configure(Document, package.TitleBlockName, package.TitleBlockType);
                // On failure the command returns before any title block is remembered or any
                // element is picked.
                if (!generator.TryPrepare())
                {
                    return (Result)ConstantTable.GetInt(3912);
                }
                // These remembered values reach document storage only when StoreConfigurationData
                // runs after a spool is created.
                SpoolGenerationConfig.LastSelectedTitleBlock = package.TitleBlockName.OrIfEmpty(SpoolGenerationConfig.LastSelectedTitleBlock);
                SpoolGenerationConfig.LastSelectedTitleBlockType = package.TitleBlockType.OrIfEmpty(SpoolGenerationConfig.LastSelectedTitleBlockType);
                alleBex.Core.Revit.SelectionFilter.SelectionFilter selectionFilter;
                // IsSelectableElement is added to the filter so that elements already belonging to
                // a spool cannot be picked.
                PredicateSelectionFilter filter = SelectionConfiguration.Load().ForDocument(Document).CreateSelectionFilter((SelectionConfigurationFeatures)ConstantTable.GetInt(3916), out selectionFilter);
                filter.AddFilter(IsSelectableElement);
                List<AssemblyInstance> createdAssemblies = new List<AssemblyInstance>();
                string text = string.Format(SpoolTitle, package.Name);
                // The loop exits only through the break when FilterElements yields nothing; every
                // other pass either creates one spool or asks for a new pick.
                while (true)
                {
                    Element[] selected = UsesSelectionFilter
                        ? filter.PickElements(uiDocument, ConstantTable.GetInt(3920) != 0, text, ConstantTable.GetInt(3924) != 0).ToArray()
                        : Array.Empty<Element>();
                    Element[] spoolElements;
                    try
                    {
                        selected = FilterElements(selected);
                        if (CollectionHelper.IsNullOrEmpty(selected))
                        {
                            break;
                        }
                        // Non-empty picks can still reduce to no spoolable elements; that case
                        // takes the same SpoolingException path, so the user sees the message and
                        // picks again.
                        spoolElements = SpoolUtilities.GetSpoolableElements(selected).ToArray();
                        if (CollectionHelper.IsNullOrEmpty(spoolElements))
                        {
                            throw new SpoolUtilities.SpoolingException(Properties.Resources.NoSpoolableElementsMessage);
                        }
                    }
                    catch (SpoolUtilities.SpoolingException spoolingException)
                    {
                        // The exception message, a separator resource and the re-pick prompt are
                        // joined into one error message.
                        Logger.LogError(string.Concat(spoolingException.Message, ResourceStrings.GetString(4084), Properties.Resources.SelectAgainPrompt), Properties.Resources.SpoolingErrorCaption);
                        uiDocument.Selection.ClearSelection();
                        continue;
                    }
                    // The ids are taken before the group starts because the creation lambda needs
                    // them.
                    ElementId[] spoolElementIds = spoolElements.ToElementIds().ToArray();
                    // Grouping lets Assimilate merge the create and rename transactions into one
                    // undo step; leaving the block through continue disposes the group without
                    // assimilating, which rolls them back.
                    using (TransactionGroup transactionGroup = new TransactionGroup(Document, string.Format(Properties.Resources.CreateSpoolTransactionFormat, package.Name)))
                    {
                        transactionGroup.Start();
                        AssemblyInstance assembly = null;
                        Document.RunInTransaction(ResourceStrings.GetString(22603), () =>
                        {
                            // The category of the first spoolable element becomes the assembly's
                            // naming category.
                            assembly = AssemblyInstance.Create(Document, spoolElementIds, spoolElements.First().Category.Id);
                        });
                        // The retry is silent when none of the elements already belong to a spool;
                        // the error is shown only when some do.
                        if (!assembly.IsValidObject)
                        {
                            if (spoolElements.Any(IsSpoolElement))
                            {
                                Logger.LogError(Properties.Resources.SpoolCreationFailedMessage, Properties.Resources.SpoolCreationFailedCaption);
                            }
                            continue;
                        }
                        Document.RunInTransaction(ResourceStrings.GetString(22628), () =>
                        {
                            // The package builds the name from the elements and the default type
                            // name Revit assigned.
                            assembly.AssemblyTypeName = package.GetSpoolName(spoolElements, assembly.AssemblyTypeName);
                            SpoolSheetManager.NotifySpoolUpdated(assembly.Document, new SpoolSheetManager.SpoolUpdateEventArgs((SpoolSheetManager.SpoolUpdateAction)ConstantTable.GetInt(70224), assembly, (IEnumerable<Element>)null, StringSequenceHolder.Sequence));
                        });
                        packageItems.Add((assembly.Id, assembly.Name));
                        createdAssemblies.Add(assembly);
                        OnSpoolCreated(assembly);
                        package.IncrementNumber();
                        package.Save(Document, StringHolder.Text);
                        // Storing the next name lets a later run's dialog start from it.
                        SpoolGenerationConfig.NextSpoolName = package.Name;
                        DocumentStorageExtensions.StoreConfigurationData(Document, SpoolGenerationConfig);
                        text = string.Format(ProgressMessage, package.Name);
                        uiDocument.Selection.ClearSelection();
                        transactionGroup.Assimilate();
                    }
                }
                if (createdAssemblies.Any())
                {
                    OnSpoolsCreated(createdAssemblies.ToArray());
                }
                // Without sheet creation the spools remain and the command returns here;
                // OnPostExecute still runs through finally.
                if (!package.CreateSheets)
                {
                    return (Result)ConstantTable.GetInt(3928);
                }
                // Every sheet call receives the full id set, not only its own assembly.
                ElementId[] spoolIds = packageItems.Select(item => item.Item1).ToArray();
                Action<ProgressTrackerDialog> reportProgress = progress =>
                {
                    // The start index and step come from ConstantTable; each item reports the
                    // index as it stood before the step was added.
                    int index = ConstantTable.GetInt(70216);
                    foreach ((ElementId, string) current in packageItems)
                    {
                        int v = index;
                        index = v + ConstantTable.GetInt(70220);
                        progress.Advance(v, string.Format(Properties.Resources.CreatingSheetProgressFormat, current.Item2));
                        generator.CreateAssemblySheet(current.Item1, current.Item2, spoolIds);
                        progress.UpdateElapsedTime();
                    }
                };
                // The dialog's total is the number of spools; when the returned result equals the
                // constant, a cancellation message is logged.
                if ((int)new ProgressTrackerDialog().WithTitle(Properties.Resources.CreatingSheetsTitle).WithProgress(spoolIds.Length).Run(reportProgress) == ConstantTable.GetInt(3932))
                {
                    Logger.LogInfo(Properties.Resources.SheetCreationCancelled, StringHolder.Text);
                }
                // The notification appears only when the logger's level from ConstantTable is
                // active.
                if (Logger.Instance.IsLevelActive((Logger.LogLevel)ConstantTable.GetInt(3936)))
                {
                    ApplicationBase.ShowNotification(ResourceStrings.GetString(22677), ConstantTable.GetInt(3940) != 0);
                }
                if (package.OpenSheets)
                {
                    // Ids are mapped back to assemblies and then to their sheets, and WhereNotNull
                    // drops the lookups that gave no sheet.
                    ViewSheet[] array = CollectionHelper.WhereNotNull(spoolIds.Select(GetAssemblyInstance).Select(assembly => SpoolUtilities.GetSheet(assembly))).ToArray();
                    SpoolUtilities.OpenSheets(uiDocument, array);
                }
                return (Result)ConstantTable.GetInt(3944);
            }
            finally
            {
                OnPostExecute(commandData);
            }
        }

        /// <summary>
        /// Loops until the user cancels, which returns null, or until a package is built and saved;
        /// a failed save logs the error and reopens the dialog.
        /// </summary>
        private SpoolPackage GetCreatorData()
        {
            while (true)
            {
                CreatePackageOrSpoolDialog createPackageOrSpoolDialog = new CreatePackageOrSpoolDialog(SpoolGenerationConfig);
                try
                {
                    // The stored layout is applied before the dialog is shown.
                    ColumnEditorBinder.ApplyFormLayout(createPackageOrSpoolDialog, this, ConstantTable.GetInt(3948) != 0);
                    if ((int)createPackageOrSpoolDialog.ShowDialog(ResourceSource.MainWindow) != ConstantTable.GetInt(3952))
                    {
                        SpoolPackage result = null;
                        return result;
                    }
                    try
                    {
                        // The package is saved to the document before it is returned, so it is
                        // stored even when later steps stop the command.
                        SpoolPackage result_ = new SpoolPackage(createPackageOrSpoolDialog.NameText, createPackageOrSpoolDialog.TitleBlockName, createPackageOrSpoolDialog.TitleBlockType, createPackageOrSpoolDialog.CreateSheetsChecked, createPackageOrSpoolDialog.OpenSheetsChecked);
                        result_.Save(Document, StringHolder.Text);
                        return result_;
                    }
                    catch (Exception ex)
                    {
                        Logger.LogError(ex.Message, StringHolder.Text);
                        continue;
                    }
                }
                finally
                {
                    // Runs on every pass, including the continue after a failed save, so each
                    // dialog instance is disposed before a new one is made.
                    if (createPackageOrSpoolDialog != null)
                    {
                        ((IDisposable)createPackageOrSpoolDialog).Dispose();
                    }
                }
            }
        }

        private AssemblyInstance GetAssemblyInstance(ElementId id)
        {
            // GetElement returns null for an unknown id, and the as-cast returns null for any
            // element that is not an assembly.
            return Document.GetElement(id) as AssemblyInstance;
        }

        /// <summary>
        /// Elements that are already part of a spool cannot be picked again.
        /// </summary>
        private static bool IsSelectableElement(Element element)
        {
            // Null picks are rejected before IsSpoolElement is called.
            return element != null && !IsSpoolElement(element);
        }

        private static bool IsSpoolElement(Element element)
        {
            string spoolName;
            // An element counts as a spool member when TryGetSpoolName succeeds; this check
            // excludes picks and decides whether a failed creation is reported.
            return element.TryGetSpoolName(out spoolName, ConstantTable.GetInt(70212) != 0);
        }
    }
}
