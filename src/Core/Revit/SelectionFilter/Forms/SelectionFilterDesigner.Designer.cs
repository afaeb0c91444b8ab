using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using alleBex.Core.Revit.Utilities;

namespace alleBex.Core.Revit.SelectionFilter.Forms
{
    internal partial class SelectionFilterDesigner : ValidatedForm
    {
        private System.ComponentModel.IContainer components;
        private PopupMenu RulesTreeListPopupMenu;
        private BarButtonItem RulesTreeListPopupConvertOrButton;
        private BarButtonItem RulesTreeListPopupConvertAndButton;
        private BarButtonItem RulesTreeListPopupDeleteButton;
        private BarButtonItem RulesTreeListPopupDuplicateButton;
        private BarManager RulesTreeListBarManager;
        private BarButtonItem RulesTreeListPopupAddAndButton;
        private BarButtonItem RulesTreeListPopupAddOrButton;
        private BarButtonItem RulesTreeListPopupAddButton;
        private SimpleButton DeleteButton;
        private SimpleButton DuplicateButton;
        private SimpleButton AddOrButton;
        private SimpleButton AddAndButton;
        private SimpleButton AddConditionButton;
        private TreeList RulesTreeList;
        private TreeListColumn RulesAndOrColumn;
        private TreeListColumn RulesParameterColumn;
        private RepositoryItemComboBox RulesParameterComboBoxEdit;
        private TreeListColumn RulesOperatorColumn;
        private TreeListColumn RulesInputTypeColumn;
        private TreeListColumn RulesValueColumn;
        private RepositoryItemTextEdit RulesValueTextEdit;
        private TreeList CategoryTreeList;
        private TreeListColumn CategoryListNameColumn;
        private ComboBoxEdit DefaultActionComboEdit;
        private CheckEdit DefaultActionCheckEdit;
        private CheckEdit IncludeInsulationCheckEdit;
        private Revit.UI.ConfigurationFormAction ConfigurationFormAction;
        private GroupControl NameGroupControl;
        private TextEdit NameTextEdit;
        private CheckEdit HideUncheckedCategoriesCheckEdit;
        private RepositoryItemLookUpEdit RulesOperatorLookUpEdit;
        private RepositoryItemLookUpEdit RulesInputTypeLookUpEdit;
        private SimpleButton UncheckAllCategoriesButton;
        private static Predicate<Category> DefaultCategoryFilter { get; } =
            (Category category) => category.SubCategories.Size == 0;

        internal static string DefaultHelpLink {get;set;}
        private SimpleButton CheckAllCategoriesButton;
        private TextEdit GroupTextEdit;
        private LabelControl GroupLabelControl;
        private TextEdit SubGroupTextEdit;
        private LabelControl SubGroupLabelControl;
        private BarManager ToolBarManager;
        private Bar MainMenuBar;
        private BarButtonItem ExportButtonItem;
        private BarButtonItem ImportButtonItem;
        private GroupControl ExpansionOptionsGroupControl;
        private CheckEdit IncludeNestedCheckEdit;
        private CheckEdit ExpandAssembliesGroupsCheckEdit;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private SpinEdit PrecisionSpinEdit;
        private LabelControl PrecisionLabelControl;
        private BarDockControl barDockControl3;
        private BarDockControl barDockControl1;
        private BarDockControl barDockControl2;
        private BarDockControl barDockControl4;
        private GroupControl RulesGroupControl;
        private GroupControl CategoriesGroupControl;
        private GroupControl OptionsGroupControl;
        private GroupControl DefaultActionGroupControl;
        private RepositoryItemComboBox repositoryItemComboBox1;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private RepositoryItemTextEdit repositoryItemTextEdit1;
        private BarButtonItem CopyButtonItem;
        private CheckEdit CaseSensitiveConditionsCheckEdit;
        private CheckEdit ForceDotNotEvaulationCheckEdit;
        private SimpleButton EditPowerShellScript;
        private CheckEdit EnablePowerShellCheckEdit;
        #region PrivateProperties
        private IFilterList<SelectionFilterOperation> OperationList { get; }
        private IFilterList<CategoryItem> CategoryList { get; }
        private bool IsEmbeddedFilter { get; }
        private bool RefreshRulesParametersNeeded { get; set; }
        private HashSet<SelectionFilterOperand> ValidOperands { get; }
        private SelectionFilter EditFilter { get; set; }
        private PowerShellTestRule PowerShellFields { get; set; }
        internal IEnumerable<Category> FilteredCategories
        {
            get
            {
                IEnumerable<Category> categories = ResourceSource.Document.Settings.Categories.Cast<Category>();
                Func<Category, bool> canList = (Category category) =>
                                                   category.CategoryType == CategoryType.Model &&
                                                   category.SubCategories.Size == 0 &&
                                                   category.IsTagCategory == false;
                return categories.Where(canList).Where(IsCategoryAllowed);
            }
        }
        private Predicate<Category> CategoryAllowed { get; }
        #endregion
        public SelectionFilter CurrentFilter
        {
            get
            {
                SelectionFilter filter = IconLoader.DeepCopy<SelectionFilter>(EditFilter);
                filter.Operation = OperationList.FirstOrDefault((SelectionFilterOperation operation) => operation.Parent == null);
                SelectionFilterOperation[] operations = OperationList.ToArray();
                foreach (var operation in operations)
                    operation.Children = operations.Where((child) => child.Parent == operation).ToArray();
                filter.IsModified = true;
                filter.Name = NameTextEdit.Text;
                filter.Group = GroupTextEdit.Text;
                filter.SubGroup = SubGroupTextEdit.Text;
                filter.CategoryIds = CategoryList.Where((category) => category.Checked).Select(category => (int)category.Value).ToArray();
                filter.DefaultAction = DefaultActionCheckEdit.Checked ? SelectionFilterDockPane.SelectionFilterActionText.First(IsDefaultActionSelected).Key :
                                SelectionFilterAction.Unknown;
                filter.ExpandAssembliesGroups = ExpandAssembliesGroupsCheckEdit.Checked;
                filter.IncludePartInsulation = IncludeInsulationCheckEdit.Checked;
                filter.IncludeNestedElements = IncludeNestedCheckEdit.Checked;
                filter.Precision = Convert.ToInt32(PrecisionSpinEdit.Value);
                filter.IsCaseSensitive = CaseSensitiveConditionsCheckEdit.Checked;
                filter.ForceDotNetEvaluation = ForceDotNotEvaulationCheckEdit.Checked;
                filter.PowerShellEnabled = EnablePowerShellCheckEdit.Checked;
                IconLoader.CopyProperties<PowerShellTestRule, SelectionFilter>(PowerShellFields, filter);
                if (!IsEmbeddedFilter && StringExtensions.EndsWithInvariant(filter.Name, EmbeddedNameSuffix))
                    filter.Name = filter.Name.Substring(0, filter.Name.Length - EmbeddedNameSuffix.Length).Trim();
                else if (IsEmbeddedFilter && !StringExtensions.EndsWithInvariant(filter.Name, EmbeddedNameSuffix))
                    filter.Name = string.Concat(filter.Name, ParameterIds.GetString(4653), EmbeddedNameSuffix);
                return filter;
            }
        }
    }
}
