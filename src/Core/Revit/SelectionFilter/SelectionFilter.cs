using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.Framework;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace alleBex.Core.Revit.SelectionFilter
{
    /// <summary>
    /// Revit filter data and services used for filtering Revit element selection
    /// </summary>
    [Serializable]
    public partial class SelectionFilter : IPowerShellOptions
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public SelectionFilter()
        {
        }

        /// <summary>
        /// A filter with the values of the stored filter text.
        /// </summary>
        public SelectionFilter(string filterData)
        {
            IconLoader.CopyProperties(Load(filterData), this);
        }

        /// <summary>
        /// Grouping name used for sorting and filtering the filter selection grid
        /// </summary>
        public string Group { get; set; }
        /// <summary>
        /// Subgrouping name used for sorting and filtering the filter selection grid
        /// </summary>
        public string SubGroup { get; set; }
        /// <summary>
        /// Name associated with the Selection Filter data
        /// </summary>
        public string Name { get; set; } = "";

        /// <summary>
        /// Filter operations definitions
        /// </summary>
        public SelectionFilterOperation Operation { get; set; } = new SelectionFilterOperation { OperationType = SelectionFilterOperationType.And };
        /// <summary>
        /// List of categories ids to use as part of the filter defintions
        /// </summary>
        public int[] CategoryIds { get; set; } = Array.Empty<int>();
        /// <summary>
        /// Default action of the filter
        /// </summary>
        public SelectionFilterAction DefaultAction { get; set; } = 0;
        /// <summary>
        /// Indicates if part insulation is to be included.
        /// </summary>
        public bool IncludePartInsulation { get; set; } = true;
        /// <summary>
        /// Indicates if groups and assemblies are to be expanded.
        /// </summary>
        public bool ExpandAssembliesGroups { get; set; } = false;
        /// <summary>
        /// Indicates if nested elements are to be included in the processed element list.
        /// </summary>
        public bool IncludeNestedElements { get; set; } = false;
        /// <summary>
        /// Indicates whether case sensitivity is applied to parameter value comparisons
        /// </summary>
        public bool IsCaseSensitive { get; set; } = false;

        public int Precision { get; set; } = 3;
        /// <summary>
        /// Tolerance derived from Precision as 10^-Precision; the default Precision of 3 gives
        /// 0.001.
        /// </summary>
        internal double Epsilon { get => 1.0 / Math.Pow(10, Precision); }

        /// <summary>
        /// Forces the filter evaluation to use .Net evaluation instead of native Revit evaluation methods
        /// </summary>
        public bool ForceDotNetEvaluation { get; set; } = false;

        /// <summary>
        /// Set by the designer on the filter it returns.
        /// </summary>
        internal bool IsModified { get; set; }

        internal IEnumerable<BuiltInCategory> GetBuiltInCategories()
        {
            // Each stored integer is cast straight to BuiltInCategory, so CategoryIds must hold
            // BuiltInCategory values.
            return CategoryIds.Cast<BuiltInCategory>();
        }

        internal IEnumerable<Category> GetCategories()
        {
            var catz = ActiveUiDocument.CurrentDocument.Settings.Categories;
            // Built-in categories that the active document does not have are dropped rather than
            // returned as nulls.
            return GetBuiltInCategories().Select(x => catz.get_Item(x)).WhereNotNull();
        }

        /// <summary>
        /// Indicates if the filter is a network filter
        /// </summary>
        [XmlIgnore()]
        public bool IsNetworkFilter { get; set; }
        /// <summary>
        /// Unique identifier of the filter, also used to match the remembered user data
        /// </summary>
        public string Id { get; set; } = Guid.NewGuid().ToString();
        /// <summary>
        /// Looks up this filter's remembered data by Id. If there is none, it creates an entry,
        /// stores it and returns it, so later calls with the same Id get the stored entry.
        /// </summary>
        internal SelectionFilterUserData GetOrCreateUserData()
        {
            SelectionFilterRememberedData rememberedData = ApplicationBase.UserSettingsDataCore.SelectionFilterRememberedData;
            var userData = rememberedData.UserData;
            var userFilterData = userData.FirstOrDefault(ss => ss.Id == this.Id);
            if (userFilterData is null)
            {
                // add user data to remembered data
                var newUserData = new SelectionFilterUserData();
                newUserData.Id = Id;
                userFilterData = newUserData;
                // The array is rebuilt with the new entry and written back, because the retrieved
                // array is not extended in place.
                userData = userData.Concat(new[] { newUserData }).ToArray();
                rememberedData.UserData = userData;
            }
            return userFilterData;
        }

        internal void RegisterOperations()
        {
            // Walks every nested operation so each condition can reach this filter's settings
            // through Owner.
            QueryHelpers.Traverse(Operation, op => op.Children)
                .ForEach(op => op.Filter = this);
        }

        internal void ProcessOperations()
        {
            // Clears every operation's cache so results from an earlier run are not reused.
            QueryHelpers.Traverse(Operation, op => op.Children)
                .ForEach(op => op.CachedRevitFilters.Clear());
        }

        internal string SerializeFilter()
        {
            return JsonHelper.Serialize(this).ToBase64();
        }

        internal bool Matches(Element element)
        {
            // The category check comes first, so conditions are only evaluated on elements of the
            // chosen categories.
            if (CategoryIds.Contains((int)element.GetBuiltInCategory()))
            {
                return Operation.MatchElement(element) == SelectionFilterMatch.True;
            }
            return false;
        }

        /// <summary>
        /// Ids of the elements that pass the filter, from the current selection when asked and one
        /// is given, otherwise from the whole document. A native Revit filter is used when the
        /// operations make one; then the elements are not loaded and come back null.
        /// </summary>
        internal ICollection<ElementId> GetSelectionFilterElementIds(bool useSelection, out List<Element> elements, ICollection<ElementId> selectedIds)
        {
            Document document = ActiveUiDocument.CurrentDocument;
            FilteredElementCollector collector = useSelection && selectedIds != null
                ? new FilteredElementCollector(document, selectedIds)
                : new FilteredElementCollector(document);
            collector.WhereElementIsNotElementType();
            RegisterOperations();
            ElementFilter nativeFilter = ForceDotNetEvaluation ? null : Operation.ToElementFilter(document);
            if (nativeFilter != null)
            {
                elements = null;
                return collector.WherePasses(nativeFilter)
                    .Where(e => CategoryIds.Contains((int)e.GetBuiltInCategory()))
                    .Select(e => e.Id)
                    .ToList();
            }
            elements = collector.Where(Matches).ToList();
            return elements.ToElementIds().ToList();
        }

        internal static SelectionFilter Load(string filterData)
        {
            return JsonHelper.Deserialize<SelectionFilter>(filterData.DecodeBase64());
        }

        internal static SelectionFilter Deserialize(string filterData) => Load(filterData);

        internal static SelectionFilter FromString(string filterData) => Load(filterData);

        internal static SelectionFilter Create(string filterData) => Load(filterData);

        internal static SelectionFilter Parse(string filterData) => Load(filterData);

        internal static SelectionFilter FromSettingsString(string filterData) => Load(filterData);

        internal static SelectionFilter DeserializeFilter(string filterData) => Load(filterData);

        internal ICollection<ElementId> FindAllElementsInDocument(bool useSelection, out List<Element> elements, ICollection<ElementId> selectedIds)
            => GetSelectionFilterElementIds(useSelection, out elements, selectedIds);

        public bool IsEmpty
        {
            get
            {
                int[] ids = CategoryIds;
                // A null category array counts as empty, the same as a zero-length one.
                return ids == null || ids.Any() == false;
            }
        }

        public bool HasConditions
        {
            get
            {
                var op = Operation;
                // True only when the root operation exists and holds at least one child operation.
                return op != null && op.Children?.Any() == true;
            }
        }

        /// <summary>
        /// Executes the filters query using the provided action
        /// </summary>
        /// <param name="action">Action to take with the filtered elements</param>
        /// <param name="onCompleteAction">Optional action to be called when the filter finishes executing.</param>
        /// <returns>Number of filtered elements</returns>
        public int Execute(SelectionFilterAction action, Action onCompleteAction = null)
        {
            TransactionWrapper.LogUsage(new SelectionFilterCommand2().InternalName + ".Execute", false);

            try
            {
                ICollection<ElementId> selectedIds = ActiveUiDocument.UIDocument.Selection.GetElementIds();
                // An empty selection becomes null so the id query gets no selection scope.
                if (CollectionHelper.IsNullOrEmpty(selectedIds))
                    selectedIds = null;

                List<Element> elements;
                ICollection<ElementId> elementIds = GetSelectionFilterElementIds(action == SelectionFilterAction.SelectCollection, out elements, selectedIds);
                if (CollectionHelper.IsNullOrEmpty(elementIds))
                {
                    // For SelectCollection with no matches, the current selection is cleared so
                    // stale elements do not stay selected.
                    if (action == SelectionFilterAction.SelectCollection)
                    {
                        ActiveUiDocument.UIDocument.Selection.ClearSelection();
                    }
                    return 0;
                }

                UIDocument uiDocument = ActiveUiDocument.UIDocument;
                Document document = uiDocument.Document;
                View view = uiDocument.ActiveView;

                string transactionName = "Selection Filter: " + Name;

                // Schedule skips every expansion step and works on the queried ids as they are.
                if (action != SelectionFilterAction.Schedule)
                {
                    bool elementsLoaded = false;

                    // Loads the element list lazily and records that it did. The ids are rebuilt
                    // further down only if some step touched the list.
                    List<Element> GetElements()
                    {
                        elementsLoaded = true;
                        // Falls back to loading elements from the ids when the query did not
                        // return them.
                        return elements ?? elementIds.ToElements(document).ToList();
                    }

                    if (ExpandAssembliesGroups)
                    {
                        // Groups and assemblies are expanded only if one of the chosen categories
                        // is a container category.
                        if (CategoryIds.Any(id => RevitExtensions.ContainerCategories.Contains((BuiltInCategory)id)))
                        {
                            Element[] containers = GetElements().Where(e => e is Group || e is AssemblyInstance).ToArray();
                            elements = containers.OfType<Group>().SelectMany(g => g.GetGroupMembers(true, true)).Concat(GetElements()).ToList();
                            elements = containers.OfType<AssemblyInstance>().SelectMany(a => a.GetMemberElements()).Concat(GetElements()).ToList();
                        }
                    }
                    if (IncludePartInsulation)
                    {
                        elements = GetElements().WithPartInsulation().ToList();
                    }
                    if (IncludeNestedElements)
                    {
                        // The list is replaced by the nested elements of each element, so later
                        // steps see that set.
                        elements = GetElements().SelectMany(e => e.GetSubComponents(true, false)).ToList();
                    }
                    if (action == SelectionFilterAction.Select)
                    {
                        // Select keeps only elements visible in the active view. The selection
                        // would otherwise include elements the user cannot see.
                        elements = GetElements().Where(e => e.IsVisibleInView(view)).ToList();
                    }
                    // After any step touched the list, the ids are rebuilt from it. If the result
                    // is empty, the method returns 0 without opening a transaction.
                    if (elementsLoaded)
                    {
                        elementIds = elements.ToElementIds().ToList();
                        if (CollectionHelper.IsNullOrEmpty(elementIds))
                        {
                            return 0;
                        }
                    }
                }

                // Runs inside the transaction, so every view change and the LastUsed update commit
                // or roll back together.
                void ApplyOverrides()
                {
                    // Only Halftone and Transparent set overrides. The other actions act on the
                    // view or selection directly.
                    OverrideGraphicSettings overrides = null;
                    switch (action)
                    {
                        case SelectionFilterAction.Select:
                            uiDocument.Selection.SetElementIds(elementIds);
                            ActiveUiDocument.RefreshActiveView();
                            break;
                        case SelectionFilterAction.IsolateTemporary:
                        case SelectionFilterAction.Isolate:
                            view.IsolateElementsTemporary(elementIds);
                            // Isolate reuses the temporary isolation, then makes it permanent in
                            // the view.
                            if (action == SelectionFilterAction.Isolate)
                            {
                                view.ConvertTemporaryHideIsolateToPermanent();
                            }
                            break;
                        case SelectionFilterAction.Hide:
                            view.HideElements(elementIds, false, false);
                            break;
                        case SelectionFilterAction.Show:
                            view.UnhideElements(elementIds);
                            break;
                        case SelectionFilterAction.HalfTone:
                            overrides = new OverrideGraphicSettings().SetHalftone(true);
                            break;
                        case SelectionFilterAction.MakeTransparent:
                            // Surface transparency is fixed at 50 on the 0 to 100 scale.
                            overrides = new OverrideGraphicSettings().SetSurfaceTransparency(50);
                            break;
                    }
                    if (overrides != null)
                    {
                        // Overrides are applied one element at a time in the active view.
                        elementIds.ForEach(id => view.SetElementOverrides(id, overrides));
                    }
                    // LastUsed is stamped only after the action ran without throwing.
                    GetOrCreateUserData().LastUsedTime = DateTime.Now;

                    // The completion callback runs inside the transaction, after the view changes.
                    onCompleteAction?.Invoke();
                }

                // The transaction is named after the filter, so the undo entry shows which filter
                // ran.
                document.RunTransaction(transactionName, ApplyOverrides);
                // The count reflects the ids after expansion and visibility trimming, not the raw
                // query.
                return elementIds.Count;
            }
            catch (Exception ex)
            {
                // Any failure is logged and shown to the user, and the method reports 0 elements.
                string source = new SelectionFilterCommand2().InternalName;
                ApplicationBase.ShowBalloon(source, null, false, null);
                ApplicationBase.Logger?.Error(ex);
                ApplicationBase.ShowTaskDialog(source + ": System Filter did not compile properly", false);
                return 0;
            }
        }

        internal void Reset()
        {
            IsNetworkFilter = false;
            // A fresh instance supplies a new Guid, so the reset filter no longer matches earlier
            // remembered user data.
            Id = new SelectionFilter().Id;
        }

        /// <summary>
        /// Indicates if the filter uses a PowerShell script
        /// </summary>
        public bool PowerShellEnabled { get; set; } = false;
        /// <summary>
        /// Source parameter template to specify what Revit source data to return, formatted in JSON
        /// </summary>
        public string SourceParameterTemplate { get; set; }
        /// <summary>
        /// PowerShell script to execute
        /// </summary>
        public string PowerShellScript { get; set; }
        /// <summary>
        /// PowerShell script in its display form
        /// </summary>
        [XmlIgnore()]
        public string PowerShellScriptDisplay { get => PowerShellScript.ToBase64(false); set => PowerShellScript = value.FromBase64(); }
        /// <summary>
        /// Indicates if connected elements is a PowerShell filter option
        /// </summary>
        public bool PowerShellConnectedElements { get; set; } = false;
        /// <summary>
        /// Indicates if contained elements is a PowerShell filter option
        /// </summary>
        public bool PowerShellContainedElements { get; set; } = false;
        /// <summary>
        /// Indicates if linked models is a PowerShell filter option
        /// </summary>
        public bool PowerShellLinkedModels { get; set; } = false;
        /// <summary>
        /// Indicates if nested elements is a PowerShell filter option
        /// </summary>
        public bool PowerShellNestedElements { get; set; } = false;
        /// <summary>
        /// Indicates if PowerShell filter run elements is enabled
        /// </summary>
        public bool PowerShellRunElements { get; set; } = false;
        /// <summary>
        /// Selection filter query used to filter when PowerShell's filter run elements is enabled
        /// </summary>
        public string PowerShellRunElementsSelectionFilterData { get; set; } = null;
        /// <summary>
        /// Indicates if branch processing is used for PowerShell's filter run elements is enabled
        /// </summary>
        public bool PowerShellRunElementsProcessBranches { get; set; } = false;
        /// <summary>
        /// Stores PowerShell data table names
        /// </summary>
        public string[] PowerShellDataTableNames { get; set; } = Array.Empty<string>();
    }
}
