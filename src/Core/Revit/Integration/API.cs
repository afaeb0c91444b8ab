using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using DevExpress.XtraEditors;
using alleBex.Core.Revit.Reporting.Forms;

namespace alleBex.Core.Revit.Integration
{
    /// <summary>
    /// Provides extensions to the data integration API.
    /// </summary>
    public static partial class API
    {
        #region Public Types

        /// <summary>
        /// Represents a method that is called before each element is processed.
        /// </summary>
        /// <param name="totalElements">The total number of elements.</param>
        /// <param name="recordNumber">The current record being processed.</param>
        /// <param name="element">The element.</param>
        /// <param name="fieldData">The field data of the element.</param>
        /// <param name="stopProcessingFields">A <see cref="HashSet{T}"/> of column names for fields to stop processing for this element.</param>
        /// <returns>True to continue with this element, false to skip to the next one.</returns>
        public delegate bool OnElementProcessed(int totalElements, int recordNumber,
            Element element, Dictionary<string, string> fieldData, HashSet<string> stopProcessingFields);

        /// <summary>
        /// Indicates the action to be taken for unmapped fields.
        /// </summary>
        public enum UnmappedFieldAction
        {
            /// <summary>
            /// Display an error if an unmapped field is encountered.
            /// </summary>
            Error,

            /// <summary>
            /// Ignore fields data for fields that are unmapped.
            /// </summary>
            Ignore,
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets a value indicating whether the API is licensed.
        /// </summary>
        public static bool IsLicensed => IntegrationDataHandling.Licensed || IntegrationDataHandling.DEBUG_IsLicensed;

        #endregion

        #region Internal Methods

        /// <summary>
        /// Throws if the API is not licensed.
        /// </summary>
        internal static void EnsureLicensed()
        {
            // Every public entry point that reads or writes profile data reaches this check,
            // either directly or through GetProfileDefinition. An unlicensed extension therefore
            // fails with InvalidOperationException before any document access.
            if (!IsLicensed)
            {
                throw new InvalidOperationException(string.Format(
                    "{0} is not licensed for use of the data integration API.", ResourceSource.ExtensionIdentifier));
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// A null or empty selectionListName returns profiles from every selection list. Names are
        /// returned in the default string sort order for the given direction only.
        /// </summary>
        public static string[] GetProfileNames(this Document document, ProfileDirection direction,
            string selectionListName)
        {
            return document
                .GetConfiguration<DataProfilesConfigurationData>()
                .Definitions
                .Where(p => p.Direction == direction)
                .Where(p => selectionListName.IsNullOrEmpty() || p.ColumnNameSelectionList == selectionListName)
                .Select(p => p.Name)
                .OrderBy(p => p).ToArray();
        }

        public static Dictionary<string, Dictionary<string, string>> GetData(this Document document,
            string exportProfileName, OnElementProcessed onElementProcessed)
        {
            // Throws KeyNotFoundException if no export profile matches, or if the name is empty.
            var definition = document.GetProfileDefinition(exportProfileName, ProfileDirection.Export);

            var elementIds = definition.ResolveSelection(document, out var elements);

            // A null result means the user cancelled the scope choice. An empty dictionary is
            // returned rather than an error.
            if (elementIds == null)
            {
                return new Dictionary<string, Dictionary<string, string>>();
            }

            // ResolveSelection only fills elements when it already has them. Otherwise the
            // matching ids are looked up one by one.
            return definition.ProcessElements(elements ?? elementIds.Select(document.GetElement).ToList(),
                onElementProcessed);
        }

        /// <summary>
        /// The profile's selection criteria are not applied here; the caller supplies the elements.
        /// Explicit elements come before elements looked up from ids. Invalid ids are dropped, and
        /// DistinctBy keeps the first element for each Id, so an element passed both ways is
        /// processed once.
        /// </summary>
        public static Dictionary<string, Dictionary<string, string>> GetData(this Document document,
            string exportProfileName, IEnumerable<Element> elements, IEnumerable<ElementId> elementIds, 
            OnElementProcessed onElementProcessed)
        {
            var definition = document.GetProfileDefinition(exportProfileName, ProfileDirection.Export);

            List<Element> elementsList = [.. (elements ?? []).Concat(
                (elementIds ?? []).Where(eid => eid.IsValidElementId())
                .Select(document.GetElement)).Where(e => e != null && e.IsValidObject).DistinctBy(e => e.Id)];

            return definition.ProcessElements(elementsList,
                onElementProcessed);
        }

        /// <summary>
        /// Gets element data as a dictionary by unique ID of field data by field name. This data is designed for use in the
        /// <see cref="ViewData"/> method to preview data defined by a given data profile.
        /// </summary>
        /// <param name="definition">The <see cref="DataProfileDefinition"/> that defines how the data is extracted.</param>
        /// <param name="elements">The elements from which to extract the data.</param>
        /// <param name="onElementProcessed">The method to call on after each element is processed.</param>
        /// <returns>A dictionary of element data keyed by unique ID.</returns>
        internal static Dictionary<string, Dictionary<string, string>> ProcessElements(
            this DataProfileDefinition definition, IList<Element> elements,
            OnElementProcessed onElementProcessed)
        {
            // With no callback, every element is processed and nothing can cancel the run.
            onElementProcessed ??= new OnElementProcessed((int _, int _, Element _, Dictionary<string, string> _, HashSet<string> _) => true);
                        
            var elementData = new Dictionary<string, Dictionary<string, string>>();
            // This set is shared across all elements. Once a field's script fails on one element,
            // that column is null for every later element and its script is not run again.
            var skippedFields = new HashSet<string>();
            // Script text is cached by script key, so ScriptText is read once per distinct script.
            var scripts = new Dictionary<string, string>();
            
            for (var i = 0; i < elements.Count; i++)
            {
                var element = elements[i];
                var fieldData = new Dictionary<string, string>();

                // Fields are added in Index order. GetAsDataTable takes its columns from the keys
                // of the first element's dictionary.
                foreach (var field in definition.Fields.OrderBy(field => field.Order))
                {
                    var value = skippedFields.Contains(field.ColumnName) ?
                        null :
                        element.GetParameterValueAsString(field.ParameterName, (Func<Parameter, bool>)null,
                            definition.ParameterScope, field.UseDisplayValue);

                    // Scripts run only on a non-null value. A missing parameter or an already
                    // skipped column stays null without evaluation.
                    if (value != null && !field.PowerShellScript.IsNullOrEmpty())
                    {
                        Parameter parameter = null;

                        // Only a bracketed single-item parameter name is resolved to a real
                        // parameter for its storage type. Every other name is evaluated as String
                        // and leaves parameter null.
                        var storageType = field.ParameterName.IsSingleItemList() &&
                            element.TryGetParameter(field.ParameterName.TrimBrackets(), out parameter, definition.ParameterScope)
                            ? parameter.StorageType
                            : StorageType.String;

                        var result = AlleBexUtilities.EvaluateScript(field, element, storageType, out var failed, false,
                            scripts.GetOrAdd(field.PowerShellScript, _ => field.PowerShellScriptDisplay), value, false);

                        value = result?.ToString();

                        // A failed script blanks this value and disables the column for all
                        // remaining elements.
                        if (failed)
                        {
                            value = null;
                            skippedFields.Add(field.ColumnName);
                        }
                        else if (field.UseDisplayValue &&
                            !CollectionHelper.In(storageType, StorageType.String, StorageType.ElementId))
                        {
                            // parameter is non-null here: a storage type other than String or
                            // ElementId only comes from a parameter that was found.
                            value = value.FormatValue(element.Document, parameter.GetUnitTypeId(), false);
                        }
                    }

                    // Add throws ArgumentException if two profile fields share a ColumnName.
                    fieldData.Add(field.ColumnName, value);
                }

                // Add throws ArgumentException if the same element appears twice in the list.
                elementData.Add(element.UniqueId, fieldData);

                // A false return aborts the whole run with UserCanceledOperationException, and the
                // data gathered so far is not returned.
                if (!onElementProcessed(elements.Count, i + 1, element, fieldData, skippedFields))
                {
                    throw new UserCanceledOperationException();
                }
            }

            return elementData;
        }

        /// <summary>
        /// This key column holds the element unique ID in every table built by GetAsDataTable.
        /// </summary>
        public static string IdColumnName => "Id";

        /// <summary>
        /// Converts data returned from <see cref="GetData(Document, string, OnElementProcessed)"/> into a data table object suitable for export.
        /// </summary>
        /// <param name="data">The data returned from <see cref="GetData(Document, string, OnElementProcessed)"/>.</param>
        /// <param name="name">The name to use to identify the data table.</param>
        /// <returns>A data table containing the data.</returns>
        public static DataTable GetAsDataTable(this Dictionary<string, Dictionary<string, string>> data, string name)
        {
            var dataTable = new DataTable(name);
            // A null dictionary gives null here. An empty one gives a default pair whose Value is
            // null. Either way the table is returned with no columns and no rows.
            var firstElement = data?.FirstOrDefault();

            if (firstElement is KeyValuePair<string, Dictionary<string, string>> firstKeyValue 
                && firstKeyValue.Value != null)
            {
                // The Id column is added first, so a profile field also named "Id" makes
                // Columns.Add throw.
                dataTable.Columns.Add(IdColumnName).Caption = IdColumnName;
                
                // Columns come only from the first element. A later element with a key not in that
                // set throws when the row is filled.
                firstKeyValue.Value.Keys.ForEach(key => dataTable.Columns.Add(key).Caption = key);
                
                foreach (var pair in data)
                {
                    (string elementUniqueId, var fieldData) = pair;

                    var dataRow = dataTable.NewRow();

                    dataRow[IdColumnName] = elementUniqueId;

                    // A null value is stored as DBNull so the cell reads as empty rather than
                    // failing.
                    fieldData.ForEach(field => dataRow[field.Key] = (object)field.Value ?? DBNull.Value);

                    dataTable.Rows.Add(dataRow);
                }
            }

            return dataTable;
        }

        /// <summary>
        /// Displays gathered field data in a modal dialog  prior to writing to ensure the data is expected as desired.
        /// </summary>
        /// <param name="data">The <see cref="Dictionary{TKey, TValue}"/> of element unique ids and field names and values.</param>
        /// <param name="owner">An <see cref="IWin32Window"/> that represents the owner of the modal dialog.</param>
        /// <param name="title">The title to use for the modal dialog.</param>
        /// <param name="infoText">Informational text to be displayed within the modal dialog.</param>
        /// <param name="showSelection">True to show which items are selected with a ✓, false to show only selected items.</param>
        public static string[] ViewData(this Dictionary<string, Dictionary<string, string>> data,
            IWin32Window owner, string title, string infoText, bool showSelection)
        {
            EnsureLicensed();

            // SelectedIds is read before the using scope disposes the dialog.
            using var dialog = new DataInGridDialog(data, showSelection);
            
            dialog.Text = title;

            ColumnEditorBinder.ApplyFormLayout(dialog, new ShowFindElementsCommand(), true);

            dialog.InfoLabelControl.Text = infoText ?? string.Empty;

            // Without an owner, the dialog is parented to the main application window.
            dialog.ShowDialog(owner ?? ResourceSource.MainWindowHandle);
            
            return dialog.SelectedIds;
        }

        /// <summary>
        /// Writes element data from an array back into the Revit document as defined by the specified data profile.
        /// </summary>
        /// <param name="document">The <see cref="Document"/>The document.</param>
        /// <param name="importProfileName">Name of the data import profile.</param>
        /// <param name="data">The element data to be written, keyed by unique id and columns/values.</param>
        /// <param name="honorSelectionCriteria">True to honor data profile selection criteria, false to ignore it.</param>
        /// <param name="unmappedFieldAction">Action to take on unmapped fields.</param>
        /// <param name="missingFields">Returns an array of columns/field names that were not found in the document (unmapped).</param>
        /// <param name="onElementProcessed">And <see cref="OnElementProcessed"/> method to be called on each processed element.</param>
        /// <returns>The number of elements updated.</returns>
        public static int WriteData(this Document document, string importProfileName,
            Dictionary<string, Dictionary<string, string>> data, bool honorSelectionCriteria,
            UnmappedFieldAction unmappedFieldAction, out string[] missingFields,
            OnElementProcessed onElementProcessed)
        {
            // Assigned first so the out parameter is set even on the early return of 0.
            missingFields = [];
            var definition = document.GetProfileDefinition(importProfileName, ProfileDirection.Import);

            onElementProcessed ??= new OnElementProcessed(
                (int _, int _, Element _, Dictionary<string, string> _, HashSet<string> _) => true);

            //============================================
            // Determine which elements are of interest...
            //============================================

            HashSet<ElementId> eligibleElements = null;

            // When criteria are not honored, eligibleElements stays null and every element found
            // by unique ID is written.
            if (honorSelectionCriteria)
            {
                eligibleElements = definition.ResolveSelection(document, out _);
                
                // The user cancelled the scope choice. Nothing is written and no transaction is
                // started.
                if (eligibleElements == null)
                {
                    return 0;
                }
            }

            //==========================================
            // Save off unmapped fields for an error/return...
            //==========================================

            Dictionary<string, string> scripts = [];
            // Columns that have no profile field are recorded once and skipped for every later
            // element.
            HashSet<string> unmappedFields = [];
            // A column whose script fails on one element is not written for any later element.
            HashSet<string> skippedFields = [];

            // Counts elements that were found and eligible, whether or not any value was actually
            // set.
            var num = 0;

            void processElement()
            {
                for (var i = 0; i < data.Count; i++)
                {
                    var (elementUniqueId, fieldData) = data.ElementAt(i);
                    // An unknown unique ID gives null. The element is then not counted, but the
                    // callback still runs for it.
                    var element = document.GetElement(elementUniqueId);

                    // An element outside the profile selection is treated the same as a missing
                    // one.
                    if (element != null
                        && eligibleElements != null 
                        && !eligibleElements.Contains(element.Id))
                    {
                        element = null;
                    }

                    if (element != null)
                    {
                        foreach (var (key, value) in fieldData.Where(pair => !unmappedFields.Contains(pair.Key))
                            .Where(pair => !skippedFields.Contains(pair.Key)))
                        {
                            try
                            {
                                // GetField throws KeyNotFoundException when no profile column
                                // matches. The catch below turns that into an unmapped column.
                                var field = definition.GetField(key);
                                var result = AlleBexUtilities.EvaluateScript(field, element, StorageType.String,
                                    out var failed, true, scripts.GetOrAdd(field.PowerShellScript, _ => field.PowerShellScriptDisplay),
                                    value, false);
                                var newValue = result?.ToString();

                                if (failed)
                                {
                                    skippedFields.Add(key);
                                }
                                else
                                {
                                    element.TrySetParameterValue(field.ParameterName, newValue, false,
                                        definition.ParameterScope);
                                }
                            }
                            catch (KeyNotFoundException)
                            {
                                unmappedFields.Add(key);
                            }                            
                        }

                        // Checked after each element, so Error mode stops at the first element
                        // that has an unmapped column. Columns collected from earlier elements are
                        // listed too.
                        if (unmappedFieldAction == UnmappedFieldAction.Error &&
                            unmappedFields.Any())
                        {
                            throw new KeyNotFoundException(
                                string.Format("Element {0} is missing field(s) as mapped by the profile: {1}",
                                    element.Id.IntegerValue, string.Join(", ", unmappedFields)));
                        }

                        num++;
                    }

                    // Called for every record, including missing or ineligible ones, in which case
                    // element is null. A false return aborts with UserCanceledOperationException.
                    if (!onElementProcessed(data.Count, i + 1, element, fieldData, skippedFields))
                    {
                        throw new UserCanceledOperationException();
                    }
                }
            }

            // All writes happen inside one transaction named after the import profile.
            document.RunInTransaction(importProfileName, processElement);

            // Only reached when the transaction call returns normally. After an exception,
            // missingFields stays empty.
            missingFields = [.. unmappedFields];

            return num;            
        }

        /// <summary>
        /// Gets the parameter for the column in the specified <see cref="DataProfileDefinition"/> for an element id in a <see cref="Document"/>.
        /// </summary>
        /// <param name="document">The <see cref="Document"/> containing the parameter.</param>
        /// <param name="elementUniqueId">The element unique identifier.</param>
        /// <param name="importProfileName">Name of the import profile.</param>
        /// <param name="columnName">Name of the column.</param>
        /// <returns>A <see cref="Parameter"/> for the specified column.</returns>
        /// <exception cref="System.Collections.Generic.KeyNotFoundException">The element, column or parameter could not be found.</exception>
        public static Parameter GetParameter(this Document document, string elementUniqueId, string importProfileName, string columnName)
        {
            var definition = document.GetProfileDefinition(importProfileName, ProfileDirection.Import);
            // The column is resolved before the element, so an unknown column is reported even
            // when the unique ID is also invalid.
            var field = definition.GetField(columnName);
            var element = document.GetElement(elementUniqueId) ?? throw new KeyNotFoundException(
                    "Element unique Id is not valid in the Revit document: " + elementUniqueId);

            if (!element.TryGetParameter(field.ParameterName, out var parameter, definition.ParameterScope))
            {
                throw new KeyNotFoundException(
                    "Unable to find the specified column in the profile: " + field.ParameterName);
            }

            return parameter;
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Gets the specified data profile as a <see cref="DataProfileDefinition"/> object.
        /// </summary>
        /// <param name="document">The <see cref="Document"/> containing the data profile information.</param>
        /// <param name="profileName">The name of the data profile.</param>
        /// <param name="direction">The <see cref="ProfileDirection"/> indicating whether the profile is for import or export.</param>
        /// <returns>A <see cref="DataProfileDefinition"/> object representing the data profile.</returns>
        /// <exception cref="KeyNotFoundException">No data profile could be found with the name specified.</exception>
        internal static DataProfileDefinition GetProfileDefinition(this Document document,
            string profileName, ProfileDirection direction)
        {
            // Checking the license here covers every method that resolves a profile.
            EnsureLicensed();

            // An empty name gives KeyNotFoundException, the same type as an unknown name, so
            // callers can handle both together.
            if (profileName.IsNullOrEmpty())
            {
                throw new KeyNotFoundException(nameof(profileName) + " must contain a valid profile name.");
            }

            // SingleOrDefault throws InvalidOperationException when more than one profile of this
            // direction matches the name. No match gives KeyNotFoundException.
            return document
                .GetConfiguration<DataProfilesConfigurationData>().Definitions
                .Where(p => p.Direction == direction)
                .Where(p => p.Name.ContainsInvariant(profileName))
                .SingleOrDefault() ?? throw new KeyNotFoundException(string.Format(
                    "Data {0} profile '{1}' not found in this document.", direction, profileName));
        }

        /// <summary>
        /// Resolves the elements in a Revit document that are selected by the criteria defined in a data profile.
        /// </summary>
        /// <param name="definition">The <see cref="DataProfileDefinition"/> that holds the selection criteria.</param>
        /// <param name="document">The <see cref="Document"/> to be filtered</param>
        /// <param name="elements">The list of elements filtered by the criteria in the data profile. It may be <c>null</c> if it not used or required.</param>
        /// <returns>A <see cref="HashSet{ElementId}"/> containing the IDs of elements that match the filter criteria. Returns <c>null</c> if the user cancels the choice of scope.</returns>
        internal static HashSet<ElementId> ResolveSelection(this DataProfileDefinition definition,
            Document document, out List<Element> elements)
        {
            // elements stays null unless the filter or the group expansion below produces the
            // element objects.
            elements = null;

            //============================================
            // Determine which elements are of interest...
            //============================================

            var selectionFilter = SelectionFilter.SelectionFilter.Create(definition.SelectionFilterData);
            
            SelectionScope selectionScope = definition.SelectionScope;

            // A scope of Prompt means the user picks one. The choice lists every scope except Prompt,
            // defaults to Project, and returns None on cancel.
            if (selectionScope == SelectionScope.Prompt)
            {
                selectionScope = ColumnEditorBinder.ShowChoiceByKey(
                    Enum.GetValues(typeof(SelectionScope)).Cast<SelectionScope>()
                        .Where(scope => scope != SelectionScope.Prompt)
                        .ToDictionary(scope => scope, scope => scope.ToString()),
                    ResourceSource.MainWindowHandle, Resources.ProductIcon, null,
                    "Select document or selection set to include in data action", definition.Name,
                    SelectionScope.Project, SelectionScope.None);

                // Null, not an empty set, signals cancellation so callers can stop without doing
                // work.
                if (selectionScope == SelectionScope.None)
                {
                    return null;
                }
            }

            bool useSelectedElements = selectionScope == SelectionScope.Selection;

            // The current UI selection is read only when the scope is Selection.
            var selectedElementIds = useSelectedElements
                ? ResourceSource.ActiveUIDocument.Selection.GetElementIds()
                : null;

            var eligibleElements = selectionFilter.GetSelectionFilterElementIds(
                useSelectedElements, out elements, selectedElementIds).ToHashSet();

            // Group and assembly members are expanded only when the profile asks for it and the
            // filter includes a groupable category.
            if (definition.ExpansionOption != ExpansionOption.NoExpansion)
            {
                if (selectionFilter.CategoryIds.Any(id => RevitExtensions.ContainerCategories.Contains((BuiltInCategory)id)))
                {
                    if (elements == null)
                    {
                        // Expansion needs element objects, so they are loaded from the ids when
                        // the filter did not supply them.
                        elements = eligibleElements.Select(document.GetElement).ToList();
                    }

                    var assemblyInstances = elements.OfType<AssemblyInstance>().ToArray();

                    var groups = elements.OfType<Group>().ToArray();

                    var memberElements = assemblyInstances.SelectMany(ai => ai.GetMemberElements())
                        .Concat(groups.SelectMany(g => g.GetMemberList(false, true))).ToList();

                    // In ExpandAndExcludeContainer mode, each group or assembly is replaced by its members.
                    // Nested groups are dropped from the members and the containers are dropped
                    // from the elements.
                    if (definition.ExpansionOption == ExpansionOption.ExpandAndExcludeContainer)
                    {
                        // Nested groups and the containing groups and assemblies are replaced by their members
                        var nestedGroupIds = memberElements.OfType<Group>().ToElementIds().ToHashSet();

                        memberElements.RemoveAll(e => nestedGroupIds.Contains(e.Id));

                        var containerIds = assemblyInstances.ToElementIds()
                            .Concat(groups.ToElementIds()).ToHashSet();

                        elements.RemoveAll(e => containerIds.Contains(e.Id));
                    }

                    // Members are added only if they were not already eligible and they pass the
                    // same selection filter. Duplicates are removed by Id.
                    elements = elements.Concat(memberElements
                        .Where(e => !eligibleElements.Contains(e.Id))
                        .Where(e => selectionFilter.Matches(e)))
                        .DistinctBy(e => e.Id).ToList();

                    // Recomputed from the final list so the returned ids and elements describe the
                    // same set.
                    eligibleElements = elements.ToElementIds().ToHashSet();
                }
            }

            return eligibleElements;
        }

        /// <summary>
        /// Retrieves a <see cref="DataProfileFieldDefinition"/> associated with the specified data profile based on the
        /// column name.
        /// </summary>
        /// <param name="definition">The <see cref="DataProfileDefinition"/> to search for the specified field.</param>
        /// <param name="columnName">The name of the column to look for.</param>
        /// <returns>A <see cref="DataProfileFieldDefinition"/> containing the field information.</returns>
        private static DataProfileFieldDefinition GetField(this DataProfileDefinition definition,
            string columnName)
        {
            // SingleOrDefault throws InvalidOperationException when several columns match.
            // WriteData relies on the no-match case throwing KeyNotFoundException.
            var field = definition.Fields.SingleOrDefault(f =>
                f.ColumnName.ContainsInvariant(columnName));

            if (field is null)
            {
                throw new KeyNotFoundException("Unable to find the specified column in the profile: " +
                    columnName);
            }

            return field;
        }

        #endregion

        #region Internal Properties

        /// <summary>
        /// Keyed by selection list name and shared by the whole process for as long as it runs.
        /// </summary>
        internal static Dictionary<string, string[]> FieldColumnNamesLookup { get; } = [];

        #endregion

        #region Public Methods

        /// <summary>
        /// Optionally register a list of field column names to be available for selection in the Select Profile dialog.
        /// </summary>
        /// <param name="name">The name of the selection list.</param>
        /// <param name="fieldColumnNames">An enumeration of column names to be used in the list</param>
        /// <exception cref="ArgumentException"><paramref name="name"/> is null or empty.</exception>
        public static void RegisterFieldColumnNamesSelectionList(string name, IEnumerable<string> fieldColumnNames)
        {
            if (name.IsNullOrEmpty())
            {
                throw new ArgumentException(string.Format(Strings.kNotValidEmptyOrNull, nameof(name)));
            }

            // Registering an existing name replaces its list. A null list is stored as empty, and
            // null entries are dropped.
            FieldColumnNamesLookup[name] = fieldColumnNames?.WhereNotNull().ToArray() ?? [];
        }

        /// <summary>
        /// Optionally unregister a list of field column names previously registered with <see cref="RegisterFieldColumnNamesSelectionList"/>.
        /// </summary>
        /// <param name="name">The name of the selection list.</param>
        public static void UnregisterFieldColumnNamesSelectionList(string name)
        {
            // A null or unregistered name is ignored without error.
            if (name != null)
            {
                if (FieldColumnNamesLookup.ContainsKey(name))
                {
                    FieldColumnNamesLookup.Remove(name);
                }
            }
        }

        /// <summary>
        /// Displays the UI for creating/editing data export profiles.
        /// </summary>
        /// <param name="document">The <see cref="Document"/> containing the profiles.</param>
        public static void OpenDataProfilesDialog(this Document document)
        {
            // The configuration form is shown only for a licensed extension.
            EnsureLicensed();
            document.ShowConfigurationForm<DataProfilesConfigurationData>();
        }

        #endregion
    }
}
