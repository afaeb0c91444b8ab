/*
 * Hosts an editing form for data profiles and their fields, tied to one Revit document. Profiles
 * and fields live in two binding lists, and parameter names are grouped by ParameterScope in a
 * dictionary. The constructor builds the designer controls first, then stores the document and
 * configures captions, column settings, editor styles, bar button images and the bar manager. It
 * ends by registering a display-text rule with FormBinder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Talnelia.Autodesk.Revit.PublicDefinitions;
using Autodesk.Revit.DB;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using alleBex;
using alleBex.Core.Revit.Integration;
using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.Integration.Forms;

internal partial class DataProfilesConfiguration : ValidatedForm, IConfigurable<DataProfilesConfigurationData>, ICommandItem
{
    /// <summary>
    /// Set once in the constructor and readonly, so the form stays bound to the same document for
    /// its whole lifetime.
    /// </summary>
    private readonly Document Document;
    private const string FileExtension = ".eVProfile";
    /// <summary>
    /// Getter-only, so this one BindingList instance lasts as long as the form, and any grid bound
    /// to it keeps the same source.
    /// </summary>
    private BindingList<DataProfileDefinition> ProfilesData { get; } = new();
    /// <summary>
    /// Unlike ProfilesData, this list has a setter, so the instance can be replaced; anything bound
    /// to the old instance would not see the new one.
    /// </summary>
    private BindingList<DataProfileFieldDefinition> FieldsData { get; set; } = new();
    /// <summary>
    /// Maps each ParameterScope to an array of parameter names. It starts empty.
    /// </summary>
    private Dictionary<ParameterScope, string[]> AvailableScopeParameters { get; } = new();

    /// <summary>
    /// Designer-style container for the form's components.
    /// </summary>
    private IContainer components;
    private ConfigurationFormAction ConfigurationFormAction;
    private GroupControl ProfilesGroupControl;
    private SplitContainerControl ProfilesSplitContainerControl;
    private GridControl ProfilesGridControl;
    private GridView ProfilesGridView;
    private GridColumn ProfileNameGridColumn;
    private GridColumn ProfileDescriptionGridColumn;
    private GridColumn ProfileSelectionFilterGridColumn;
    private GridColumn ProfileDirectionGridColumn;
    private GroupControl FieldsGroupControl;
    private GridControl FieldsGridControl;
    private BarButtonItem ExportBarButtonItem;
    private BarButtonItem ImportBarButtonItem;
    private Bar MainMenuBar;
    private BarDockControl barDockControlTop;
    private BarManager BarManager;
    private BarDockControl barDockControlBottom;
    private BarDockControl barDockControlLeft;
    private BarDockControl barDockControlRight;
    private StandaloneBarDockControl ProfilesBarDockControl;
    private SelectionFilterEditRepositoryItem ProfileSelectionFilterEditButton;
    private GridColumn ProfileSelectionScope;
    private GridColumn ProfileColumnSelectionListGridColumn;
    private RepositoryItemComboBox ProfileColumnSelectionListRepositoryItemComboBox;
    private RepositoryItemComboBox FieldColumnNamesRepositoryItemComboBox;
    private GridColumn ProfileExpansionOptionGridColumn;
    private RepositoryItemLookUpEdit ProfileExpansionOptionRepositoryItemLookUpEdit;
    private RepositoryItemLookUpEdit ProfileDirectionRepositoryItemLookUpEdit;
    private RepositoryItemLookUpEdit ProfileSelectionScopeRepositoryItemLookUpEdit;
    private AutoCompleteRepositoryItem FieldParameterRepositoryItemDynamicNameEdit;
    private RepositoryItemComboBox FieldParameterRepositoryItemComboBoxEdit;
    private GridView FieldsGridView;
    private GridColumn FieldOrderGridColumn;
    private GridColumn FieldColumnNameGridColumn;
    private GridColumn FieldDescriptionGridColumn;
    private GridColumn FieldParameterGridColumn;
    private GridColumn FieldUseDisplayValueGridColumn;
    private GridColumn FieldPowerShellScriptGridColumn;
    private RepositoryItemButtonEdit PowerShellScriptRepositoryItemButtonEdit;
    private LabelControl PowerShellNoticeLabelControl;
    private GridColumn ProfileGroupGridColumn;
    private GridColumn ProfileSubGroupGridColumn;

    public DataProfilesConfiguration(Document document)
    {
        // Must run first: every call below uses controls that InitializeComponent creates, and
        // those fields would still be null before it runs.
        InitializeComponent();

        Document = document;

        ContextHolder034.Invoke(ProfilesGroupControl, new DataProfilesCommand().InternalName);
        Holder017.Invoke(FieldsGroupControl, InstanceHolder0184.Invoke(FieldsGroupControl));

        IncidentTicket.Invoke(ProfileSelectionFilterGridColumn, new SelectionFilterCommand2().InternalName);
        IncidentTicket.Invoke(ProfileColumnSelectionListGridColumn, InstanceHolder586.Create(PlainPacket.Invoke(ProfileColumnSelectionListGridColumn), PlainPacket.Invoke(FieldColumnNameGridColumn)));

        AlleBexUtilities.ApplyLabelStyle(PowerShellNoticeLabelControl);

        // The entry read from ConstantTable is cast to TextEditStyles before it is passed with the
        // script button editor.
        FileWatcher3.Invoke(PowerShellScriptRepositoryItemButtonEdit, (TextEditStyles)ConstantTable.GetValue(17788));
        // Clicking a button in a PowerShell script cell editor runs
        // PowerShellScriptRepositoryItemButtonEditOnButtonClick.
        PowerShellScriptRepositoryItemButtonEdit.ButtonClick += PowerShellScriptRepositoryItemButtonEditOnButtonClick;

        // Export and import get separate images from ImageResources.
        InstanceHolder0321.Invoke(ButtonAccessor.Invoke(ExportBarButtonItem), ImageResources.Image58992);
        InstanceHolder0321.Invoke(ButtonAccessor.Invoke(ImportBarButtonItem), ImageResources.Image59523);

        ColumnEditorBinder.ConfigureBarManager(BarManager);

        // GetDisplayText is wrapped in a Func<string>, so the rule calls it when the rule runs
        // rather than once here.
        FormBinder.Create(this).AddRule(new Func<string>(GetDisplayText));
    }
}
