/*
 * A WinForms user control that shows project resources in an upper grid and sub-resources in a
 * lower grid, both built from the Resources and SubResources lists that the command object fills.
 * FilterResources keeps only rows whose budget is in BudgetKeys, merges rows that share an Id,
 * narrows them to the group focused in a lazily created resource group panel, and puts a "show
 * all" row with an empty Id at the top of the upper grid. Focus changes in either grid raise
 * ResourceSelected with the resource ids to show. ViewReadyAsync must run first, because it loads
 * the lists and only then attaches the focus handlers.
 */
namespace Misazo.MeldeVan.Module.Views.Budgeting.ProjectResources
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    using DevExpress.Data;
    using DevExpress.XtraBars.Docking;
    using DevExpress.XtraBars.Docking2010;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;

    using Misazo.MeldeVan.Application.Budget.Models;
    using Misazo.MeldeVan.CompositeUI.Presentation;
    using Misazo.MeldeVan.Controls;
    using Misazo.MeldeVan.Controls.Extensions;
    using Misazo.MeldeVan.Domain.Entities;
    using Misazo.MeldeVan.Localization;
    using Misazo.MeldeVan.ResourceBank.Views.ResourceGroup;

    using ResourceBankEntity = Misazo.MeldeVan.Domain.Entities.ResourceBank;

    [Localization("bbbf71ac-3734-4c36-93f5-8d498671465e")]
    public class ProjectResourcesView : UserControlEx, IProjectResourcesView
    {
        /// <summary>
        /// Can be replaced after construction through WithCommand.
        /// </summary>
        IProjectResourcesViewCommand _command;
        /// <summary>
        /// Stays null until the side dock panel is first expanded, so FilterResources treats "no
        /// group view" as "all groups".
        /// </summary>
        IResourceGroupView _resourceGroupView;

        public ProjectResourcesView(IProjectResourcesViewCommand command)
        {
            _command = command;
            InitializeComponent();
            // Index 0 is the single header button the designer code adds to groupControl1.
            groupControl1.CustomHeaderButtons[0].Properties.ToolTip = Properties.Resources.Update;
            // Calculated rows get a calculation icon in the row indicator, and every other row
            // gets null.
            grdvResource.ApplyIconForRowIndicator((ProjectResource r) =>
            {
                if (!r.IsCalculated)
                    return null;
                return Images.Properties.Resources.p_calculation16;
            });

            // Header button clicks are routed to the async handler below.
            groupControl1.OnAsyncCustomButtonClick(GroupControl1_CustomButtonClickAsync);
        }

        public void WithCommand(IProjectResourcesViewCommand command) => _command = command;
        /// <summary>
        /// Null means no budget filter, so rows from every budget are kept.
        /// </summary>
        public Guid[] BudgetKeys { get; set; }
        public List<ProjectResource> Resources { get; set; }
        public List<ProjectResource> SubResources { get; set; }
        /// <summary>
        /// Starts with an empty delegate so raising the event needs no null check.
        /// </summary>
        public event EventHandler<ResourceSelectedArgs> ResourceSelected = delegate { };

        protected override async Task ViewReadyAsync()
        {
            await _command.ViewReadyAsync();
            FilterResources();
            // Attached only after the first FilterResources, so the focus moves caused by binding
            // new data raise no ResourceSelected.
            grdvResource.FocusedRowChanged += grdvResource_FocusedRowChanged;
            gvSubresource.FocusedRowChanged += GvSubresource_FocusedRowChanged;
        }

        private async Task GroupControl1_CustomButtonClickAsync(object sender, BaseButtonEventArgs e)
        {
            // Only the button tagged "RQ" reloads the data through the command and refilters;
            // other buttons do nothing here.
            if ((string)e.Button.Properties.Tag == "RQ")
            {
                await _command.ViewReadyAsync();
                FilterResources();
            }
        }

        private void grdvResource_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if (e.FocusedRowHandle >= 0)
            {
                var selectedItem = bindSrcResource.Current as ProjectResource;
                // An empty Id marks the inserted "show all" row, so focusing it sends null ids
                // instead of a specific resource.
                var ids = selectedItem is null || selectedItem.Id == Guid.Empty ? null : new[] { selectedItem.Id };
                ResourceSelected(this, new ResourceSelectedArgs(ids));
            }
        }

        private void GvSubresource_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if (e.FocusedRowHandle >= 0)
            {
                // Moves the upper grid back to row 0 without raising its handler, so only this
                // sub-resource's selection is reported.
                Reset();
                var selectedItem = bindSrcSubresource.Current as ProjectResource;
                // A merged sub-resource reports the distinct main resource ids collected across
                // all its budgets.
                var ids = selectedItem is null ? null : selectedItem.MainResourceIds;
                ResourceSelected(this, new ResourceSelectedArgs(ids));
            }
        }

        private void DockGroups_Expanded(object sender, DockPanelEventArgs e)
        {
            if (_resourceGroupView is null)
            {
                _resourceGroupView = _command.GetResourceGroupView();
                _resourceGroupView.SetPermission(true);
                _resourceGroupView.Dock = DockStyle.Fill;
                _resourceGroupView.SetMode(true);
                // Picking a group refilters both grids and collapses the auto-hide panel.
                _resourceGroupView.FocusedGroupChanged += (_) =>
                {
                    FilterResources();
                    dockGroups.HideSliding();
                };
                // Runs once the group view is ready, so Resources and SubResources must already be
                // set by then; groups used by no resource or sub-resource are passed to
                // FilterEmptyGroups.
                _resourceGroupView.RunAfterViewReady(() =>
                {
                    _resourceGroupView.SetBank(new ResourceBankEntity { Id = ResourceBankEntity.AllId });
                    var ids = Resources.Select((w) => w.ResourceGroupId).Concat(SubResources.Select((w) => w.ResourceGroupId)).Distinct().ToArray();
                    _resourceGroupView.FilterEmptyGroups(ids);
                    return Task.CompletedTask;
                });
                // Hosting the view in the dock panel happens only on the first expansion, because
                // later expansions find the field set.
                dockGroups.Controls.Add(_resourceGroupView as Control);
            }
        }

        /// <summary>
        /// For the "show all" row, every cell except Name is painted with the system control color
        /// on a rectangle one pixel larger on each side and marked handled, so those cells show no
        /// values.
        /// </summary>
        private void GrdvResource_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            var row = grdvResource.GetRow(e.RowHandle) as ProjectResource;
            if (row != null && row.Id == Guid.Empty && e.Column != colName)
            {
                e.Appearance.BackColor = SystemColors.Control;
                e.Appearance.DrawBackground(e.Cache, new Rectangle(e.Bounds.X - 1, e.Bounds.Y - 1, e.Bounds.Width + 2, e.Bounds.Height + 2));
                if (e.Column != colName)
                    e.Handled = true;
            }
        }

        /// <summary>
        /// Keeps the empty-Id "show all" row first in both sort directions; only colName uses
        /// custom sort mode. Ascending with that row as RowObject1 gives -1, so it comes first;
        /// descending gives 1, which the descending order reverses, so it still comes first.
        /// </summary>
        private void grdvResource_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            if ((e.RowObject1 as ProjectResource)?.Id == Guid.Empty)
            {
                e.Result = e.SortOrder == ColumnSortOrder.Ascending ? -1 : 1;
                e.Handled = true;
            }
            else if ((e.RowObject2 as ProjectResource)?.Id == Guid.Empty)
            {
                e.Result = e.SortOrder == ColumnSortOrder.Ascending ? 1 : -1;
                e.Handled = true;
            }
        }

        private void FilterResources()
        {
            // Rows with the same Id from several budgets become one row: quantities are summed and
            // all other fields come from the first row. For example, Id A with calculated
            // quantities 3 in one budget and 5 in another yields one row A with 8.
            var resources = Resources.Where((p) => BudgetKeys == null || BudgetKeys.Contains(p.BudgetId)).GroupBy(p => p.Id)
                .Select((p) => new ProjectResource
                {
                    Id = p.Key,
                    ResourceGroupId = p.First().ResourceGroupId,
                    CalculatedQuantity = p.Sum((w) => w.CalculatedQuantity),
                    CorrectedQuantity = p.Sum((w) => w.CorrectedQuantity),
                    Name = p.First().Name,
                    UnitName = p.First().UnitName,
                    PriceRequest = p.First().PriceRequest,
                    MarkupPercent = p.First().MarkupPercent,
                    UnitCost = p.First().UnitCost,
                    IsCalculated = p.First().IsCalculated
                }).AsQueryable();

            // Same merge as for resources, plus a distinct union of MainResourceIds, which
            // GvSubresource_FocusedRowChanged sends on.
            var subResources = SubResources.Where((p) => BudgetKeys == null || BudgetKeys.Contains(p.BudgetId)).GroupBy(p => p.Id)
                .Select((p) => new ProjectResource
                {
                    Id = p.Key,
                    MainResourceIds = p.SelectMany(w => w.MainResourceIds).Distinct().ToArray(),
                    ResourceGroupId = p.First().ResourceGroupId,
                    CalculatedQuantity = p.Sum((w) => w.CalculatedQuantity),
                    CorrectedQuantity = p.Sum((w) => w.CorrectedQuantity),
                    Name = p.First().Name,
                    UnitName = p.First().UnitName,
                    PriceRequest = p.First().PriceRequest,
                    MarkupPercent = p.First().MarkupPercent,
                    UnitCost = p.First().UnitCost,
                    IsCalculated = p.First().IsCalculated
                }).AsQueryable();

            // With no group view or no focused group, the "All" caption and ResourceGroup.AllId
            // are used, so no group filter applies.
            var groupName = _resourceGroupView?.FocusedGroup?.Name ?? Properties.Resources.All_;
            var groupId = _resourceGroupView?.FocusedGroup?.Id ?? ResourceGroup.AllId;
            if (groupId != ResourceGroup.AllId)
            {
                resources = resources.Where((p) => p.ResourceGroupId == groupId);
                subResources = subResources.Where((p) => p.ResourceGroupId == groupId);
            }
            var res = resources.ToList();
            // Inserted after the group filter, so the "show all" row is always present; its Id
            // stays Guid.Empty, which the draw, sort and focus handlers rely on.
            res.Insert(0, new ProjectResource { Name = Properties.Resources.ShowAllPosts });
            bindSrcResource.DataSource = res;
            bindSrcSubresource.DataSource = subResources.ToList();
            this.groupControl1.Text = Properties.Resources.ResourceGroup + ": " + groupName;
        }

        /// <summary>
        /// Unlike Filter, leaves the upper grid's focus where it is; the command is notified of the
        /// addition before the lists are refiltered.
        /// </summary>
        public async Task SetAdditionAsync(Addition addition, Guid[] budgetIds)
        {
            BudgetKeys = budgetIds;
            await _command.AdditionChangedAsync(addition);
            FilterResources();
        }

        /// <summary>
        /// Resets focus to the "show all" row silently before rebinding the filtered lists.
        /// </summary>
        public void Filter(Guid[] budgetKeys)
        {
            BudgetKeys = budgetKeys;
            Reset();
            FilterResources();
        }
        /// <summary>
        /// Detaching the handler around the focus change keeps this move from raising
        /// ResourceSelected.
        /// </summary>
        public void Reset()
        {
            grdvResource.FocusedRowChanged -= grdvResource_FocusedRowChanged;
            grdvResource.FocusedRowHandle = 0;
            grdvResource.FocusedRowChanged += grdvResource_FocusedRowChanged;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Designer layout: a vertical split with resources above and sub-resources below, both
        /// grids read-only and bound through BindingSources, plus a left auto-hide dock panel whose
        /// Expanded event creates the group view.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new Misazo.MeldeVan.Localization.LocalizedComponentResourceManager(typeof(ProjectResourcesView));
            DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions buttonImageOptions1 = new DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.grdcResource = new DevExpress.XtraGrid.GridControl();
            this.bindSrcResource = new System.Windows.Forms.BindingSource(this.components);
            this.grdvResource = new Misazo.MeldeVan.Controls.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnitName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMarkupPercent = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnitCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCalcQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPriceRequest = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.gcSubresource = new DevExpress.XtraGrid.GridControl();
            this.bindSrcSubresource = new System.Windows.Forms.BindingSource(this.components);
            this.gvSubresource = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCalculatedQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnitName1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPriceRequest1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMarkupPercent1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnitCost1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.hideContainerLeft = new DevExpress.XtraBars.Docking.AutoHideContainer();
            this.dockGroups = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.colCorrectedQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCorrectedQuantity1 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).BeginInit();
            this.splitContainerControl1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).BeginInit();
            this.splitContainerControl1.Panel2.SuspendLayout();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdcResource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcResource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvResource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcSubresource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcSubresource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSubresource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.hideContainerLeft.SuspendLayout();
            this.dockGroups.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            resources.ApplyResources(this.splitContainerControl1, "splitContainerControl1");
            this.splitContainerControl1.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.groupControl1);
            resources.ApplyResources(this.splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.groupControl2);
            resources.ApplyResources(this.splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
            this.splitContainerControl1.SplitterPosition = 294;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.grdcResource);
            resources.ApplyResources(buttonImageOptions1, "buttonImageOptions1");
            this.groupControl1.CustomHeaderButtons.AddRange(new DevExpress.XtraEditors.ButtonPanel.IBaseButton[] {
            new DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton(((string)(resources.GetObject("groupControl1.CustomHeaderButtons"))), ((bool)(resources.GetObject("groupControl1.CustomHeaderButtons1"))), buttonImageOptions1, ((DevExpress.XtraBars.Docking2010.ButtonStyle)(resources.GetObject("groupControl1.CustomHeaderButtons2"))), ((string)(resources.GetObject("groupControl1.CustomHeaderButtons3"))), ((int)(resources.GetObject("groupControl1.CustomHeaderButtons4"))), ((bool)(resources.GetObject("groupControl1.CustomHeaderButtons5"))), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("groupControl1.CustomHeaderButtons6"))), ((bool)(resources.GetObject("groupControl1.CustomHeaderButtons7"))), ((bool)(resources.GetObject("groupControl1.CustomHeaderButtons8"))), ((bool)(resources.GetObject("groupControl1.CustomHeaderButtons9"))), ((object)(resources.GetObject("groupControl1.CustomHeaderButtons10"))), ((int)(resources.GetObject("groupControl1.CustomHeaderButtons11"))))});
            this.groupControl1.CustomHeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Name = "groupControl1";
            // 
            // grdcResource
            // 
            this.grdcResource.DataSource = this.bindSrcResource;
            resources.ApplyResources(this.grdcResource, "grdcResource");
            this.grdcResource.MainView = this.grdvResource;
            this.grdcResource.Name = "grdcResource";
            this.grdcResource.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdvResource});
            // 
            // bindSrcResource
            // 
            this.bindSrcResource.DataSource = typeof(Misazo.MeldeVan.Application.Budget.Models.ProjectResource);
            // 
            // grdvResource
            // 
            this.grdvResource.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colCalcQuantity,
            this.colCorrectedQuantity,
            this.colUnitName,
            this.colMarkupPercent,
            this.colUnitCost,
            this.colPriceRequest});
            this.grdvResource.GridControl = this.grdcResource;
            this.grdvResource.Name = "grdvResource";
            this.grdvResource.OptionsBehavior.Editable = false;
            this.grdvResource.OptionsView.ShowDetailButtons = false;
            this.grdvResource.OptionsView.ShowGroupPanel = false;
            this.grdvResource.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.GrdvResource_CustomDrawCell);
            this.grdvResource.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.grdvResource_CustomColumnSort);
            // 
            // colName
            // 
            resources.ApplyResources(this.colName, "colName");
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // colUnitName
            // 
            resources.ApplyResources(this.colUnitName, "colUnitName");
            this.colUnitName.FieldName = "UnitName";
            this.colUnitName.Name = "colUnitName";
            // 
            // colMarkupPercent
            // 
            resources.ApplyResources(this.colMarkupPercent, "colMarkupPercent");
            this.colMarkupPercent.DisplayFormat.FormatString = "n2";
            this.colMarkupPercent.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colMarkupPercent.FieldName = "MarkupPercent";
            this.colMarkupPercent.Name = "colMarkupPercent";
            // 
            // colUnitCost
            // 
            resources.ApplyResources(this.colUnitCost, "colUnitCost");
            this.colUnitCost.DisplayFormat.FormatString = "n2";
            this.colUnitCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colUnitCost.FieldName = "UnitCost";
            this.colUnitCost.Name = "colUnitCost";
            // 
            // colCalcQuantity
            // 
            resources.ApplyResources(this.colCalcQuantity, "colCalcQuantity");
            this.colCalcQuantity.DisplayFormat.FormatString = "n2";
            this.colCalcQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCalcQuantity.FieldName = "CalculatedQuantity";
            this.colCalcQuantity.MaxWidth = 90;
            this.colCalcQuantity.Name = "colCalcQuantity";
            // 
            // colPriceRequest
            // 
            resources.ApplyResources(this.colPriceRequest, "colPriceRequest");
            this.colPriceRequest.FieldName = "PriceRequest";
            this.colPriceRequest.Name = "colPriceRequest";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.gcSubresource);
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Name = "groupControl2";
            // 
            // gcSubresource
            // 
            this.gcSubresource.DataSource = this.bindSrcSubresource;
            resources.ApplyResources(this.gcSubresource, "gcSubresource");
            this.gcSubresource.MainView = this.gvSubresource;
            this.gcSubresource.Name = "gcSubresource";
            this.gcSubresource.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSubresource});
            // 
            // bindSrcSubresource
            // 
            this.bindSrcSubresource.DataSource = typeof(Misazo.MeldeVan.Application.Budget.Models.ProjectResource);
            // 
            // gvSubresource
            // 
            this.gvSubresource.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName1,
            this.colCalculatedQuantity,
            this.colCorrectedQuantity1,
            this.colUnitName1,
            this.colPriceRequest1,
            this.colMarkupPercent1,
            this.colUnitCost1});
            this.gvSubresource.GridControl = this.gcSubresource;
            this.gvSubresource.Name = "gvSubresource";
            this.gvSubresource.OptionsBehavior.Editable = false;
            this.gvSubresource.OptionsDetail.EnableMasterViewMode = false;
            this.gvSubresource.OptionsView.ShowGroupPanel = false;
            // 
            // colName1
            // 
            resources.ApplyResources(this.colName1, "colName1");
            this.colName1.FieldName = "Name";
            this.colName1.Name = "colName1";
            // 
            // colCalculatedQuantity
            // 
            resources.ApplyResources(this.colCalculatedQuantity, "colCalculatedQuantity");
            this.colCalculatedQuantity.DisplayFormat.FormatString = "n2";
            this.colCalculatedQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCalculatedQuantity.FieldName = "CalculatedQuantity";
            this.colCalculatedQuantity.MaxWidth = 90;
            this.colCalculatedQuantity.Name = "colCalculatedQuantity";
            // 
            // colUnitName1
            // 
            resources.ApplyResources(this.colUnitName1, "colUnitName1");
            this.colUnitName1.FieldName = "UnitName";
            this.colUnitName1.Name = "colUnitName1";
            // 
            // colPriceRequest1
            // 
            resources.ApplyResources(this.colPriceRequest1, "colPriceRequest1");
            this.colPriceRequest1.FieldName = "PriceRequest";
            this.colPriceRequest1.Name = "colPriceRequest1";
            // 
            // colMarkupPercent1
            // 
            resources.ApplyResources(this.colMarkupPercent1, "colMarkupPercent1");
            this.colMarkupPercent1.DisplayFormat.FormatString = "n2";
            this.colMarkupPercent1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colMarkupPercent1.FieldName = "MarkupPercent";
            this.colMarkupPercent1.Name = "colMarkupPercent1";
            // 
            // colUnitCost1
            // 
            resources.ApplyResources(this.colUnitCost1, "colUnitCost1");
            this.colUnitCost1.DisplayFormat.FormatString = "n2";
            this.colUnitCost1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colUnitCost1.FieldName = "UnitCost";
            this.colUnitCost1.Name = "colUnitCost1";
            // 
            // dockManager1
            // 
            this.dockManager1.AutoHideContainers.AddRange(new DevExpress.XtraBars.Docking.AutoHideContainer[] {
            this.hideContainerLeft});
            this.dockManager1.Form = this;
            this.dockManager1.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl",
            "DevExpress.XtraBars.Navigation.OfficeNavigationBar",
            "DevExpress.XtraBars.Navigation.TileNavPane",
            "DevExpress.XtraBars.TabFormControl",
            "DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormControl",
            "DevExpress.XtraBars.ToolbarForm.ToolbarFormControl"});
            // 
            // hideContainerLeft
            // 
            this.hideContainerLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.hideContainerLeft.Controls.Add(this.dockGroups);
            resources.ApplyResources(this.hideContainerLeft, "hideContainerLeft");
            this.hideContainerLeft.Name = "hideContainerLeft";
            // 
            // dockGroups
            // 
            this.dockGroups.Controls.Add(this.dockPanel1_Container);
            this.dockGroups.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.dockGroups.ID = new System.Guid("6112d496-2450-4859-9611-a2585bc214d4");
            resources.ApplyResources(this.dockGroups, "dockGroups");
            this.dockGroups.Name = "dockGroups";
            this.dockGroups.Options.ShowCloseButton = false;
            this.dockGroups.OriginalSize = new System.Drawing.Size(250, 200);
            this.dockGroups.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.dockGroups.SavedIndex = 0;
            this.dockGroups.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
            this.dockGroups.Expanded += new DevExpress.XtraBars.Docking.DockPanelEventHandler(this.DockGroups_Expanded);
            // 
            // dockPanel1_Container
            // 
            resources.ApplyResources(this.dockPanel1_Container, "dockPanel1_Container");
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            // 
            // colCorrectedQuantity
            // 
            resources.ApplyResources(this.colCorrectedQuantity, "colCorrectedQuantity");
            this.colCorrectedQuantity.DisplayFormat.FormatString = "n2";
            this.colCorrectedQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCorrectedQuantity.FieldName = "CorrectedQuantity";
            this.colCorrectedQuantity.MaxWidth = 90;
            this.colCorrectedQuantity.Name = "colCorrectedQuantity";
            // 
            // colCorrectedQuantity1
            // 
            resources.ApplyResources(this.colCorrectedQuantity1, "colCorrectedQuantity1");
            this.colCorrectedQuantity1.DisplayFormat.FormatString = "n2";
            this.colCorrectedQuantity1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCorrectedQuantity1.FieldName = "CorrectedQuantity";
            this.colCorrectedQuantity1.MaxWidth = 90;
            this.colCorrectedQuantity1.Name = "colCorrectedQuantity1";
            // 
            // ProjectResourcesView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.hideContainerLeft);
            this.Name = "ProjectResourcesView";
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).EndInit();
            this.splitContainerControl1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).EndInit();
            this.splitContainerControl1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdcResource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcResource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvResource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcSubresource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcSubresource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSubresource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.hideContainerLeft.ResumeLayout(false);
            this.dockGroups.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Designer-created controls; columns bind to ProjectResource properties by FieldName.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.GridControl grdcResource;
        private Misazo.MeldeVan.Controls.GridView grdvResource;
        private System.Windows.Forms.BindingSource bindSrcResource;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colUnitCost;
        private DevExpress.XtraGrid.Columns.GridColumn colUnitName;
        private DevExpress.XtraGrid.Columns.GridColumn colMarkupPercent;
        private DevExpress.XtraBars.Docking.DockManager dockManager1;
        private DevExpress.XtraBars.Docking.DockPanel dockGroups;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private DevExpress.XtraBars.Docking.AutoHideContainer hideContainerLeft;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraGrid.Columns.GridColumn colCalcQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn colPriceRequest;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraGrid.GridControl gcSubresource;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSubresource;
        private System.Windows.Forms.BindingSource bindSrcSubresource;
        private DevExpress.XtraGrid.Columns.GridColumn colName1;
        private DevExpress.XtraGrid.Columns.GridColumn colCalculatedQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn colUnitName1;
        private DevExpress.XtraGrid.Columns.GridColumn colPriceRequest1;
        private DevExpress.XtraGrid.Columns.GridColumn colMarkupPercent1;
        private DevExpress.XtraGrid.Columns.GridColumn colUnitCost1;
        private DevExpress.XtraGrid.Columns.GridColumn colCorrectedQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn colCorrectedQuantity1;

        #region IView

        /// <summary>
        /// The IView members below forward directly to the base control's own members.
        /// </summary>
        Size IView.Size => base.Size;

        Int32 IView.Width { get => base.Width; set => base.Width = value; }

        Int32 IView.Height { get => base.Height; set => base.Height = value; }

        Boolean IView.IsViewReady => base.IsViewReady;
        void IView.CreateControl() => base.CreateControl();
        void IView.DisposeWith(params IDisposable[] disposables) => base.DisposeWith(disposables);
        #endregion
    }
}
