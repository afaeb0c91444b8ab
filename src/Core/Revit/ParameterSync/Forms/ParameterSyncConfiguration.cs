/*
 * Declares the fields of a generic configuration form that shows parameter-sync rules in a grid:
 * the grid control and its view, one column per rule property, the in-cell editors that some
 * columns use, and a toolbar with refresh, export and import buttons. The type parameter must
 * derive from ParameterSyncData and have a public parameterless constructor, so code in the class
 * may write new TConfigData(). Two properties keep the rule type and the editable list of rules.
 */
using System.Windows.Forms;
using System.ComponentModel;

using DevExpress.XtraBars;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors.ViewInfo;

using Autodesk.Revit.UI;
using Autodesk.Revit.DB;

using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.ParameterSync.Forms
{
    internal partial class ParameterSyncConfiguration<TConfigData> : ParameterSyncConfiguration,
        IConfigurable<TConfigData>, ICommandItem where TConfigData : ParameterSyncData, new()
    {
        private IContainer components;
        private GridControl RulesGridControl;
        private GridView RulesGridView;
        private ConfigurationFormAction ConfigurationFormAction;
        private GridColumn NameGridColumn;
        private GridColumn CopyFromGridColumn;
        private GridColumn CopyToGridColumn;
        private GridColumn ExecuteOnGridColumn;
        private GridColumn IsEnabledGridColumn;
        /// <summary>
        /// Copy-from cells use an auto-complete text editor, while copy-to cells use a combo box.
        /// </summary>
        private AutoCompleteRepositoryItem CopyFromParameterRepositoryItemDynamicNameTextEdit;
        private RepositoryItemComboBox CopyToParameterRepositoryItemComboBoxEdit;
        private GridColumn RankGridColumn;
        private GridColumn IsSystemGridColumn;
        private GridColumn SelectionFilterGridColumn;
        private GridColumn PowerShellScriptGridColumn;
        private RepositoryItemButtonEdit PowerShellScriptRepositoryItemButtonEdit;
        private LabelControl PowerShellNoticeLabelControl;
        /// <summary>
        /// The four BarDockControl fields below are the top, bottom, left and right docking areas
        /// where this manager places its bars on the form.
        /// </summary>
        private BarManager BarManager;
        private Bar Bar;
        private BarButtonItem RefreshViewButton;
        private BarButtonItem RefreshProjectButton;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private SelectionFilterEditRepositoryItem SelectionFilterEditButton;
        private GridColumn GroupColumn;
        private GridColumn SubGroupColumn;
        private RepositoryItemLookUpEdit ExecuteOnRepositoryItemLookUpEdit;
        private BarButtonItem ExportBarButtonItem;
        private BarButtonItem ImportBarButtonItem;
        private GridColumn DescriptionGridColumn;
        private RepositoryItemMemoExEdit DescriptionRepositoryItemMemoExEdit;
        private GridColumn ForegroundColorGridColumn;
        private GridColumn BackgroundColorGridColumn;
        private GridColumn ForegroundPatternGridColumn;
        private GridColumn BackgroundPatternGridColumn;
        private GridColumn ClearColorizerGridColumn;
        private GridColumn ViewSelectionGridColumn;
        private GridColumn RunLastGridColumn;
        private GridColumn AllowMultipleProcessingGridColumn;
        private GridColumn ProcessNestedGridColumn;

        /// <summary>
        /// A get-only auto-property can be set only in a constructor or initializer, so the rule
        /// type stays fixed for the life of the form.
        /// </summary>
        private ParameterSyncDataRule.RuleTypes RuleType
        {
            get;
        }
        /// <summary>
        /// BindingList raises ListChanged when rules are added, removed or replaced, which lets
        /// bound controls update without reloading the list.
        /// </summary>
        private BindingList<ParameterSyncDataRule> RulesData
        {
            get; set;
        }
    }
}
