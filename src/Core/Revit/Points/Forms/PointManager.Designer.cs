using System;

namespace alleBex.Core.Revit.Points.Forms
{
    internal partial class PointManager : ValidatedForm
    {
        private void ConfigureGrid(object sender, EventArgs e)
        {
            Control_Utilities.LoadGridControl(CoordinatesGridControl, GridView);
            var columns = GridBinder.Create<PointManagerData>(GridView, null, ConstantTable.Get(25036) != 0, null, ConstantTable.Get(25040) != 0, ConstantTable.Get(25044) != 0);
            columns.WithColumn(NumberGridColumn, o => o.Number, null,
                    ConstantTable.Get(25056) != 0, ConstantTable.Get(25060) != 0, ConstantTable.Get(25064) != 0, ConstantTable.Get(25068) != 0, null, null, null)
                .WithColumn(DescriptionGridColumn, o => o.Description, null,
                    ConstantTable.Get(25080) != 0, ConstantTable.Get(25084) != 0, ConstantTable.Get(25088) != 0, ConstantTable.Get(25092) != 0, null, null, null)
                .WithColumn(DocumentGridColumn, o => o.Document, null,
                    ConstantTable.Get(25104) != 0, ConstantTable.Get(25108) != 0, ConstantTable.Get(25112) != 0, ConstantTable.Get(25116) != 0, null, null, null)
                .WithColumn(HostGridColumn, o => o.Host, null,
                    ConstantTable.Get(25128) != 0, ConstantTable.Get(25132) != 0, ConstantTable.Get(25136) != 0, ConstantTable.Get(25140) != 0, null, null, null)
                .WithColumn(TypeNameGridColumn, o => o.Type, null,
                    ConstantTable.Get(25152) != 0, ConstantTable.Get(25156) != 0, ConstantTable.Get(25160) != 0, ConstantTable.Get(25164) != 0, null, null, null)
                .WithColumn(LayerGridColumn, o => o.Layer, null,
                    ConstantTable.Get(25176) != 0, ConstantTable.Get(25180) != 0, ConstantTable.Get(25184) != 0, ConstantTable.Get(25188) != 0, null, null, null)
                .WithColumn(IsNestedGridColumn, o => o.IsNested, null,
                    ConstantTable.Get(25200) != 0, ConstantTable.Get(25204) != 0, ConstantTable.Get(25208) != 0, ConstantTable.Get(25212) != 0, null, null, null)
                .WithColumn(XGridColumn, o => o.X, null,
                    ConstantTable.Get(25224) != 0, ConstantTable.Get(25228) != 0, ConstantTable.Get(25232) != 0, ConstantTable.Get(25236) != 0, null, null, null)
                .WithColumn(YGridColumn, o => o.Y, null,
                    ConstantTable.Get(25248) != 0, ConstantTable.Get(25252) != 0, ConstantTable.Get(25256) != 0, ConstantTable.Get(25260) != 0, null, null, null)
                .WithColumn(ZGridColumn, o => o.Z, null,
                    ConstantTable.Get(25272) != 0, ConstantTable.Get(25276) != 0, ConstantTable.Get(25280) != 0, ConstantTable.Get(25284) != 0, null, null, null)
                .WithColumn(StatusGridColumn, o => o.Status, null,
                    ConstantTable.Get(25296) != 0, ConstantTable.Get(25300) != 0, ConstantTable.Get(25304) != 0, ConstantTable.Get(25308) != 0, null, null, null)
                .WithColumn(ExportedDateGridColumn, o => o.ExportedDate, null,
                    ConstantTable.Get(25320) != 0, ConstantTable.Get(25324) != 0, ConstantTable.Get(25328) != 0, ConstantTable.Get(25332) != 0, null, null, null)
                .ConfigureView()
                .WithDimReadOnlyColumns()
                .WithItemReadOnlyPredicate(HasTrackedChanges)
                .BulkUpdateButton(null, ApplyColumnValue, new[] { NumberGridColumn }, null, GetDescriptionOptions, CallbackCache.Callback)
                .ConfigureColumns(new[] { NumberGridColumn }, GridColumnEnumerableHolder.GridColumns)
                .ConfigureDataTableButton()
                .Load();
            Control_Utilities.GridViewAllowCellMerge(GridView, ConstantTable.Get(25352) != 0);
            IsNestedGridColumn.Visible = HostGridColumn.Visible = false;
            QueryHelpers.ForEach(new[] { XGridColumn, YGridColumn, ZGridColumn }, FormatColumn);
            CoordinatesGridControl.EmbeddedNavigator.ButtonClick += OnNavigatorRemoveClick;
            GridView.InitNewRow += OnInitNewRow;
            GridView.ShowingEditor += OnValidating;
            GridView.ValidateRow += ValidateRowHandler;
            GridView.CustomColumnDisplayText += CustomColumnDisplayText;
            ConfigurationFormAction.SetApplyAction(CheckPointState);
            FormClosing += OnFormClosing;
            AutoButton.ImageOptions.Image = ImageResources.Image58532;
            AutoButton.ItemClick += OnAddPointClick;
            ExportGridDataButton.ImageOptions.Image = ImageResources.Image59013;
            ExportGridDataButton.ItemClick += OnExportToExcelClick;
            ExportPointsButton.ImageOptions.Image = ImageResources.Image59138;
            ExportPointsButton.ItemClick += OnExportToDwgClick;
            ImportPointsButtonItem.ImageOptions.Image = ImageResources.Image59583;
            ImportPointsButtonItem.ItemClick += ImportPointsClick;
            AutoButton.ImageOptions.Image = ImageResources.Image58532;
            ExportGridDataButton.ImageOptions.Image = ImageResources.Image59013;
            OriginBarEditItem.EditValue = CoordinateSystemData.OriginPoint;
            UseTrueNorthBarCheckItem.Checked = CoordinateSystemData.UseTrueNorth;
            IncludeDwgExportCheckItem.Checked = CoordinateSystemData.IncludeDwgBackground;
            ShowLinkedPointsBarCheckItem.Checked = CoordinateSystemData.IncludeLinkedDocuments;
            SelectionScopeBarEditItem.ItemClick += ExportGridClick;
            SelectionScopeBarEditItem.EditValueChanged += RefreshOnEvent;
            SelectionScopeBarEditItem.Edit.EditValueChanging += OnSelectionScopeChanging;
            OriginBarEditItem.EditValueChanged += OnSettingsChanged;
            UseTrueNorthBarCheckItem.CheckedChanged += OnSettingsChanged;
            IncludeDwgExportCheckItem.CheckedChanged += IncludeDwgExportClick;
            ShowLinkedPointsBarCheckItem.CheckedChanged += ShowLinkedPointsClick;
            ColumnEditorBinder.ConfigureBarManager(BarManager);
        }
    }
}
