/*
 * Shows per-project statistics in a DevExpress grid, with a toolbar for a date range, a date-type
 * choice, project statuses, export to XLSX, help, and a toggle between non-master projects and
 * master projects with expandable children. ViewReadyAsync loads the user-defined schema and
 * settings from the command object, sets default filters, subscribes the filter editors and
 * triggers the first load through FilterChangedAsync. The Projects setter stores the full list in
 * _projects, and FilterProjects binds the subset for the current toggle state and precomputes
 * footer totals in _summaries. The master-detail handlers read _projects to build child rows in
 * _detailView.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Microsoft.OpenApi;
using Misazo.MeldeVan.Application.Common.Models;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Controls.Services;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Infrastructure.Reporting;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Module.Properties;

namespace Misazo.MeldeVan.Module.Views.ProjectReport;

[Localization("3ecf6a15-c7ab-4ca6-9c7d-ece8de972cfc")]
public partial class ProjectReportView : UserControlWithProgressBar, IProjectReportView
{
    private readonly ILayoutManager _layoutManager;
    /// <summary>
    /// Set by the constructor and by WithCommand. Methods dereference it with the null-forgiving
    /// operator, so it must be non-null before any of them run.
    /// </summary>
    private IProjectReportViewCommand? _command;
    /// <summary>
    /// Footer values keyed by grid field name, rebuilt by FilterProjects and read by
    /// gridViewProjectList_CustomSummaryCalculate. It is null when the filtered list is empty,
    /// which leaves the grid's own totals in place.
    /// </summary>
    private Dictionary<string, decimal>? _summaries;
    /// <summary>
    /// Second view registered with the grid for master-detail display. It only receives the main
    /// view's settings and its Tag when btnGroupByMaster is checked.
    /// </summary>
    private readonly Misazo.MeldeVan.Controls.GridView _detailView;
    /// <summary>
    /// Designer caption of the toggle, kept so it can be restored when the toggle is unchecked.
    /// </summary>
    private readonly string _showMasterProjectCaption;
    /// <summary>
    /// Null until ViewReadyAsync has fetched it from the command, so any list assigned to Projects
    /// before then is given a null schema.
    /// </summary>
    private IOpenApiSchema? _userDefinedSchema;
    /// <summary>
    /// Full unfiltered list. bindSrcProject only holds the subset chosen by FilterProjects, while
    /// the master-detail handlers search this full list.
    /// </summary>
    private List<ProjectStatisticsItem>? _projects;

    public void WithCommand(IProjectReportViewCommand command)
    {
        _command = command;
    }

    /// <summary>
    /// The getter returns whatever FilterProjects last bound, which is the filtered subset, not the
    /// list passed to the setter.
    /// </summary>
    public List<ProjectStatisticsItem> Projects
    {
        get => (List<ProjectStatisticsItem>)bindSrcProject.DataSource;
        set
        {
            // Applies the schema to the list before FilterProjects binds it.
            value.AddJsonProperties(_userDefinedSchema);

            _projects = value;
            FilterProjects();
        }
    }

    public List<ListItem> ProjectFilterDateTypes
    {
        set => bindSrcProjectFilterDateType.DataSource = value;
    }

    public DateTime? DateFrom
    {
        get => (DateTime?)barEditItem1.EditValue;
        set => barEditItem1.EditValue = value;
    }

    public DateTime? DateTo
    {
        get => (DateTime?)barEditItem2.EditValue;
        set => barEditItem2.EditValue = value;
    }

    /// <summary>
    /// EditValue is an IList because the constructor sets EditValueType to List. Each checked entry
    /// is cast to ProjectStatus.
    /// </summary>
    public ProjectStatus[] Statuses => ((IList)barEditItem5.EditValue)
        .Cast<ProjectStatus>()
        .ToArray();

    public ProjectFilterDateType ProjectFilterDateType
    {
        // Falls back to None when the editor is cleared (ViewReadyAsync adds a clear button) or
        // holds a value of another type.
        get => barEditItem3.EditValue as ProjectFilterDateType? ?? ProjectFilterDateType.None;
        set => barEditItem3.EditValue = value;
    }

    public ProjectReportView(
        ILayoutManager layoutManager,
        IProjectReportViewCommand command)
    {
        _layoutManager = layoutManager;
        _command = command;

        InitializeComponent();

        barButtonItem2.SuperTip = new SuperToolTip();
        barButtonItem2.SuperTip.Items.Add(new ToolTipItem { Text = Resources.ExportToXlsx });

        // Value and Text match the ValueMember and DisplayMember of repositoryItemLookUpEdit1,
        // which reads this list through bindSrcProjectFilterDateType.
        ProjectFilterDateTypes = new List<ListItem>
        {
            new() { Value = ProjectFilterDateType.ProjectStartDate, Text = Resources.StartDate },
            new() { Value = ProjectFilterDateType.ProjectEndDate, Text = Resources.EndDate },
            new() { Value = ProjectFilterDateType.OfferActualDate, Text = Resources.OfferActualDate },
            new() { Value = ProjectFilterDateType.OfferDeadline, Text = ProjectFilterDateType.OfferDeadline.GetName() },
            new() { Value = ProjectFilterDateType.LastOpenedDate, Text = Resources.LastOpenedDate }
        };

        // Set here, before ViewReadyAsync subscribes the change handlers, so this default does not
        // trigger a reload.
        ProjectFilterDateType = ProjectFilterDateType.LastOpenedDate;

        // Stays untagged until the toggle is checked, so MasterRowGetLevelDefaultView ignores it
        // until then.
        _detailView = new Misazo.MeldeVan.Controls.GridView();
        gridControlProjectList.ViewCollection.Add(_detailView);

        // Choosing List makes the checked items come back as an IList, which is the form the
        // Statuses property reads.
        repositoryItemCheckedComboBoxEdit1.DataSource = ProjectStatusExtensions.ToProjectStatusList(default);
        repositoryItemCheckedComboBoxEdit1.EditValueType = EditValueTypeCollection.List;
        // Four statuses start checked. Any status not listed here starts unchecked.
        barEditItem5.EditValue = new List<ProjectStatus>
        {
            ProjectStatus.AwaitingOrder,
            ProjectStatus.Started,
            ProjectStatus.Finished,
            ProjectStatus.Closed
        };

        _showMasterProjectCaption = btnGroupByMaster.Caption;
    }

    /// <summary>
    /// The order of steps matters. Schema columns are added before ApplyLayout so a saved layout
    /// can cover them. Dates are set before the handlers are subscribed, so the defaults cause no
    /// reload. The single explicit FilterChangedAsync at the end performs the first load.
    /// </summary>
    protected override async Task ViewReadyAsync()
    {
        await _command!.ViewReadyAsync();

        _userDefinedSchema = await _command.GetUserDefinedSchemaAsync();
        gridViewProjectList.AddSchemaColumns(_userDefinedSchema);

        // The default range runs from 1 January 00:00:00 to 31 December 23:59:59 of the current
        // year.
        DateFrom = new DateTime(DateTime.Now.Year, 1, 1);
        DateTo = new DateTime(DateTime.Now.Year, 12, 31, 23, 59, 59);

        barEditItem1.OnAsyncEditValueChanged(Filter_EditValueChangedAsync);
        barEditItem2.OnAsyncEditValueChanged(Filter_EditValueChangedAsync);
        barEditItem3.OnAsyncEditValueChanged(Filter_EditValueChangedAsync);
        barEditItem5.OnAsyncEditValueChanged(Filter_EditValueChangedAsync);

        barButtonItem2.AddCustomReportsMenu(
            await _command.GetCustomReportsAsync(),
            null,
            t => WithProgressBarAsync(t, false));

        repositoryItemLookUpEdit1.AddClearButton();

        _layoutManager.ApplyLayout(gridViewProjectList);

        var defaultSettings = await _command.GetDefaultProjectSettingsAsync();

        // Only an explicit false removes the columns. If the settings object is null, or its flag
        // is null or true, the else branch renames the captions instead.
        if (defaultSettings?.UseRiskCovers == false)
        {
            //Remove risk covers columns
            gridViewProjectList.Columns.Remove(colMarkupAmount);
            gridViewProjectList.Columns.Remove(colRisk1Amount);
            gridViewProjectList.Columns.Remove(colRisk2Amount);
        }
        else
        {
            //Rename some columns
            colCorrectedContributionMargin.Caption = Resources.TotalCover;
            colMarkupPercent.Caption = Resources.TotalCoverPercent;
        }

        await WithProgressBarAsync(() => _command.FilterChangedAsync(), false);
    }

    /// <summary>
    /// Reloads through the same command call the filter editors use, under the progress bar.
    /// </summary>
    public override Task ReloadAsync() => WithProgressBarAsync(() => _command!.FilterChangedAsync(), false);

    /// <summary>
    /// Acts only at the Finalize stage of a total (footer) summary. It replaces that total with the
    /// value FilterProjects stored under the column's field name. A field name with no stored entry
    /// gets 0. When _summaries is null, the grid's own value is kept.
    /// </summary>
    private void gridViewProjectList_CustomSummaryCalculate(object sender, CustomSummaryEventArgs e)
    {
        if (e.SummaryProcess != CustomSummaryProcess.Finalize || !e.IsTotalSummary || _summaries == null)
        {
            return;
        }

        if (e.Item is GridSummaryItem summaryItem)
        {
            e.TotalValue = _summaries.GetValueOrDefault(summaryItem.FieldName, 0);
        }
    }

    /// <summary>
    /// Picks the first view whose Tag is set, which is _detailView once btnGroupByMaster has tagged
    /// it "clone". Before that, no tagged view may exist and null is returned.
    /// </summary>
    private void gridViewProjectList_MasterRowGetLevelDefaultView(object sender, MasterRowGetLevelDefaultViewEventArgs e)
    {
        e.DefaultView = gridControlProjectList.ViewCollection.FirstOrDefault(v => v.Tag != null);
    }

    /// <summary>
    /// Children are taken from the full _projects list: every project whose MasterProjectId equals
    /// the master row's Id. This is independent of the IsMasterProject filter applied to the bound
    /// rows.
    /// </summary>
    private void gridViewProjectList_MasterRowGetChildList(object sender, MasterRowGetChildListEventArgs e)
    {
        var pr = ((DevExpress.XtraGrid.Views.Grid.GridView)sender).GetRow(e.RowHandle);

        if (pr is ProjectStatisticsItem project)
        {
            e.ChildList = _projects
                .Where(p => p.MasterProjectId == project.Id)
                .ToList();
        }
    }

    /// <summary>
    /// Every master row gets exactly one relation, and gridViewProjectList_MasterRowGetRelationName
    /// names it.
    /// </summary>
    private void gridViewProjectList_MasterRowGetRelationCount(object sender, MasterRowGetRelationCountEventArgs e)
    {
        e.RelationCount = 1;
    }

    /// <summary>
    /// Marks a row empty when no project names it as master, so it has no detail to expand. Each
    /// call scans the whole list.
    /// </summary>
    private void gridViewProjectList_MasterRowEmpty(object sender, MasterRowEmptyEventArgs e)
    {
        var pr = ((DevExpress.XtraGrid.Views.Grid.GridView)sender).GetRow(e.RowHandle);

        if (pr is ProjectStatisticsItem project)
        {
            e.IsEmpty = _projects.All(p => p.MasterProjectId != project.Id);
        }
    }

    private void gridViewProjectList_MasterRowGetRelationName(object sender, MasterRowGetRelationNameEventArgs e)
    {
        e.RelationName = "Projects";
    }

    /// <summary>
    /// Shared by all four filter editors. Any change reloads through the command under the progress
    /// bar.
    /// </summary>
    private Task Filter_EditValueChangedAsync(object sender, EventArgs e)
        => WithProgressBarAsync(() => _command!.FilterChangedAsync(), false);

    private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
    {
        _command!.ShowHelp(HelpChapters.Reports);
    }

    /// <summary>
    /// Exports only the main grid view to the chosen file. Cancelling the dialog does nothing. The
    /// dialog starts in the user's Documents folder.
    /// </summary>
    private void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
    {
        using var saveFileDialog = new SaveFileDialog();

        saveFileDialog.Filter = FileFilters.Xlsx;

        var initialFolder = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
        saveFileDialog.InitialDirectory = initialFolder;

        var result = saveFileDialog.ShowDialog();
        if (result == DialogResult.OK)
        {
            gridViewProjectList.ExportToXlsx(saveFileDialog.FileName);
        }
    }

    /// <summary>
    /// The caption switches between ShowAllProjects and the saved designer caption. On each check
    /// the main view's settings and events are copied again into _detailView, so later column
    /// changes reach the detail level. The "clone" tag makes it the detail view chosen by
    /// MasterRowGetLevelDefaultView. FilterProjects then rebinds for the new state.
    /// </summary>
    private void btnGroupByMaster_CheckedChanged(object sender, ItemClickEventArgs e)
    {
        btnGroupByMaster.Caption = btnGroupByMaster.Checked
            ? Resources.ShowAllProjects
            : _showMasterProjectCaption;

        if (btnGroupByMaster.Checked)
        {
            _detailView.Assign(gridViewProjectList, true);
            _detailView.Tag = "clone";
            _detailView.OptionsView.ShowGroupPanel = false;
        }

        FilterProjects();
    }

    /// <summary>
    /// Does nothing until Projects has been set. Example: with A a master project, and B and C
    /// whose MasterProjectId is A's Id, unchecked binds B and C. Checked binds only A, and
    /// expanding A lists B and C.
    /// </summary>
    private void FilterProjects()
    {
        if (_projects == null)
        {
            return;
        }

        gridViewProjectList.OptionsDetail.EnableMasterViewMode = btnGroupByMaster.Checked;

        var filteredProjects = _projects
            .FindAll(p => p.IsMasterProject == btnGroupByMaster.Checked)
            ;

        if (filteredProjects.Count > 0)
        {
            // GroupBy on a constant puts every filtered row into one group, and First takes that
            // group. This is safe because the count is above zero here. The result is one
            // aggregate item holding only the summed amounts. For example, rows with
            // CorrectedPostCost 100 and 300 give 400.
            var summaries = filteredProjects
                .GroupBy(_ => 1)
                .Select(
                    p => new ProjectStatisticsItem
                    {
                        PostCost = p.Sum(w => w.PostCost),
                        Risk1Amount = p.Sum(w => w.Risk1Amount),
                        Risk2Amount = p.Sum(w => w.Risk2Amount),
                        MarkupAmount = p.Sum(w => w.MarkupAmount),
                        CorrectedPostPrice = p.Sum(w => w.CorrectedPostPrice),
                        AdditionsPrice = p.Sum(w => w.AdditionsPrice),
                        WorkerCost = p.Sum(w => w.WorkerCost),
                        MachineCost = p.Sum(w => w.MachineCost),
                        InvoiceCost = p.Sum(w => w.InvoiceCost),
                        CorrectedPostCost = p.Sum(w => w.CorrectedPostCost),
                        AdditionsCost = p.Sum(w => w.AdditionsCost),
                        ProducedPostCost = p.Sum(w => w.ProducedPostCost),
                        InvoicePrice = p.Sum(w => w.InvoicePrice),
                        AdditionsInvoicePrice = p.Sum(w => w.AdditionsInvoicePrice)
                    })
                .First();

            // The percentage properties are read from the aggregate item, so their footer values
            // come from the summed amounts rather than from the per-row values. Using nameof keeps
            // each key equal to the grid FieldName it is looked up by.
            _summaries =
                new Dictionary<string, decimal>
                {
                    { nameof(ProjectStatisticsItem.AdditionsContributionMarginPercent), summaries.AdditionsContributionMarginPercent },
                    { nameof(ProjectStatisticsItem.AdditionsInvoicedPercent), summaries.AdditionsInvoicedPercent },
                    { nameof(ProjectStatisticsItem.CorrectedContributionMarginPercent), summaries.CorrectedContributionMarginPercent },
                    { nameof(ProjectStatisticsItem.InvoicedPercent), summaries.InvoicedPercent },
                    { nameof(ProjectStatisticsItem.MarkupPercent), summaries.MarkupPercent },
                    { nameof(ProjectStatisticsItem.ProducedCostPercent), summaries.ProducedCostPercent },
                    { nameof(ProjectStatisticsItem.RealContibutionMarginPercent), summaries.RealContibutionMarginPercent }
                };
        }
        else
        {
            // An empty selection clears the stored totals, so the handler falls back to the grid's
            // own summaries.
            _summaries = null;
        }

        // Rebinding the grid also changes what the Projects getter returns.
        bindSrcProject.DataSource = filteredProjects;
    }

    #region Base methods

    /// <summary>
    /// Disposes the designer container that owns the binding sources, tooltip controller and bar
    /// manager.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the grid, its columns and the toolbar, and wires the grid and bar events. Captions,
    /// summary types and editor buttons come from the localized resources, so a column's summary
    /// kind is set there, not in code.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        ComponentResourceManager resources = new LocalizedComponentResourceManager(typeof(ProjectReportView));
        this.bindSrcProject = new BindingSource(this.components);
        this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
        this.BottomToolStripPanel = new ToolStripPanel();
        this.TopToolStripPanel = new ToolStripPanel();
        this.RightToolStripPanel = new ToolStripPanel();
        this.LeftToolStripPanel = new ToolStripPanel();
        this.ContentPanel = new ToolStripContentPanel();
        this.gridControlProjectList = new DevExpress.XtraGrid.GridControl();
        this.gridViewProjectList = new Misazo.MeldeVan.Controls.GridView();
        this.colProjectStatus = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colNumber = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colCorrectedPostCost = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colAdjustedPostPrice = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colCorrectedContributionMargin = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colRealCost = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colRealContibutionMargin = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colRealContibutionMarginPercent = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colAdditionPostCost = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colOfferNumber = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colStartDate = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colEndDate = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colOfferActualDate = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colOfferDeadline = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colClosingInvoiceDate = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colLastOpenedDate = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colCorrectedPostPrice = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colCorrectedContributionMarginPercent = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colAdditionsPrice = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colAdditionsCount = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colAdditionsContributionMarginPercent = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colAdditionsContributionMargin = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colInvoiceCount = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colInvoicePrice = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colAdditionsInvoiceCount = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colAdditionsInvoicePrice = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colWorkerHours = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colWorkerCost = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colMachineHours = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colCreated = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colMachineCost = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colRealHoursCost = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colInvoiceCost = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colProducedCostPercent = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colCorrectedCalcHoursCost = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colNotes = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colContactPerson = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colDepositAmount = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colMarkupPercent = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colCalcWorkerHours = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colCalcWorkerCost = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colCalcMachineHours = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colCalcMachineCost = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colInvoicedPercent = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colAdditionsInvoicedPercent = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colRisk1Amount = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colRisk2Amount = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colMarkupAmount = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colProjectTenders = new DevExpress.XtraGrid.Columns.GridColumn();
        this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
        this.bar2 = new DevExpress.XtraBars.Bar();
        this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
        this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
        this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
        this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
        this.barEditItem2 = new DevExpress.XtraBars.BarEditItem();
        this.repositoryItemDateEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
        this.barEditItem3 = new DevExpress.XtraBars.BarEditItem();
        this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        this.bindSrcProjectFilterDateType = new BindingSource(this.components);
        this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
        this.barEditItem5 = new DevExpress.XtraBars.BarEditItem();
        this.repositoryItemCheckedComboBoxEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit();
        this.btnGroupByMaster = new DevExpress.XtraBars.BarCheckItem();
        this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
        this.colLeaderName = new DevExpress.XtraGrid.Columns.GridColumn();
        ((ISupportInitialize)this.bindSrcProject).BeginInit();
        ((ISupportInitialize)this.gridControlProjectList).BeginInit();
        ((ISupportInitialize)this.gridViewProjectList).BeginInit();
        ((ISupportInitialize)this.barManager1).BeginInit();
        ((ISupportInitialize)this.repositoryItemDateEdit1).BeginInit();
        ((ISupportInitialize)this.repositoryItemDateEdit1.CalendarTimeProperties).BeginInit();
        ((ISupportInitialize)this.repositoryItemDateEdit3).BeginInit();
        ((ISupportInitialize)this.repositoryItemDateEdit3.CalendarTimeProperties).BeginInit();
        ((ISupportInitialize)this.repositoryItemLookUpEdit1).BeginInit();
        ((ISupportInitialize)this.bindSrcProjectFilterDateType).BeginInit();
        ((ISupportInitialize)this.repositoryItemCheckedComboBoxEdit1).BeginInit();
        this.SuspendLayout();
        // 
        // bindSrcProject
        // 
        this.bindSrcProject.DataSource = typeof(ProjectStatisticsItem);
        // 
        // toolTipController1
        // 
        this.toolTipController1.AutoPopDelay = 500000; // 500 seconds
        // 
        // BottomToolStripPanel
        // 
        resources.ApplyResources(this.BottomToolStripPanel, "BottomToolStripPanel");
        this.BottomToolStripPanel.Name = "BottomToolStripPanel";
        this.BottomToolStripPanel.Orientation = Orientation.Horizontal;
        this.BottomToolStripPanel.RowMargin = new Padding(3, 0, 0, 0);
        // 
        // TopToolStripPanel
        // 
        resources.ApplyResources(this.TopToolStripPanel, "TopToolStripPanel");
        this.TopToolStripPanel.Name = "TopToolStripPanel";
        this.TopToolStripPanel.Orientation = Orientation.Horizontal;
        this.TopToolStripPanel.RowMargin = new Padding(3, 0, 0, 0);
        // 
        // RightToolStripPanel
        // 
        resources.ApplyResources(this.RightToolStripPanel, "RightToolStripPanel");
        this.RightToolStripPanel.Name = "RightToolStripPanel";
        this.RightToolStripPanel.Orientation = Orientation.Horizontal;
        this.RightToolStripPanel.RowMargin = new Padding(3, 0, 0, 0);
        // 
        // LeftToolStripPanel
        // 
        resources.ApplyResources(this.LeftToolStripPanel, "LeftToolStripPanel");
        this.LeftToolStripPanel.Name = "LeftToolStripPanel";
        this.LeftToolStripPanel.Orientation = Orientation.Horizontal;
        this.LeftToolStripPanel.RowMargin = new Padding(3, 0, 0, 0);
        // 
        // ContentPanel
        // 
        resources.ApplyResources(this.ContentPanel, "ContentPanel");
        // 
        // gridControlProjectList
        // 
        this.gridControlProjectList.DataSource = this.bindSrcProject;
        resources.ApplyResources(this.gridControlProjectList, "gridControlProjectList");
        this.gridControlProjectList.MainView = this.gridViewProjectList;
        this.gridControlProjectList.Name = "gridControlProjectList";
        this.gridControlProjectList.ToolTipController = this.toolTipController1;
        this.gridControlProjectList.ViewCollection.AddRange(new BaseView[] { this.gridViewProjectList });
        // 
        // gridViewProjectList
        // 
        this.gridViewProjectList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colProjectStatus,
            this.colName,
            this.colNumber,
            this.colCorrectedPostCost,
            this.colAdjustedPostPrice,
            this.colCorrectedContributionMargin,
            this.colRealCost,
            this.colRealContibutionMargin,
            this.colRealContibutionMarginPercent,
            this.colAdditionPostCost,
            this.colOfferNumber,
            this.colStartDate,
            this.colEndDate,
            this.colOfferActualDate,
            this.colOfferDeadline,
            this.colClosingInvoiceDate,
            this.colLastOpenedDate,
            this.colCorrectedPostPrice,
            this.colCorrectedContributionMarginPercent,
            this.colAdditionsPrice,
            this.colAdditionsCount,
            this.colAdditionsContributionMarginPercent,
            this.colAdditionsContributionMargin,
            this.colInvoiceCount,
            this.colInvoicePrice,
            this.colAdditionsInvoiceCount,
            this.colAdditionsInvoicePrice,
            this.colWorkerHours,
            this.colWorkerCost,
            this.colMachineHours,
            this.colCreated,
            this.colMachineCost,
            this.colRealHoursCost,
            this.colInvoiceCost,
            this.colProducedCostPercent,
            this.colCorrectedCalcHoursCost,
            this.colNotes,
            this.colContactPerson,
            this.colDepositAmount,
            this.colMarkupPercent,
            this.colCalcWorkerHours,
            this.colCalcWorkerCost,
            this.colCalcMachineHours,
            this.colCalcMachineCost,
            this.colInvoicedPercent,
            this.colAdditionsInvoicedPercent,
            this.colRisk1Amount,
            this.colRisk2Amount,
            this.colMarkupAmount,
            this.colProjectTenders,
            this.colLeaderName});
        this.gridViewProjectList.CustomizationFormBounds = new Rectangle(962, 399, 208, 191);
        this.gridViewProjectList.GridControl = this.gridControlProjectList;
        this.gridViewProjectList.Name = "gridViewProjectList";
        this.gridViewProjectList.OptionsBehavior.Editable = false;
        this.gridViewProjectList.OptionsBehavior.ReadOnly = true;
        this.gridViewProjectList.OptionsDetail.EnableMasterViewMode = false;
        this.gridViewProjectList.OptionsDetail.ShowDetailTabs = false;
        this.gridViewProjectList.OptionsView.ColumnAutoWidth = false;
        this.gridViewProjectList.OptionsView.ShowFooter = true;
        this.gridViewProjectList.MasterRowEmpty += gridViewProjectList_MasterRowEmpty;
        this.gridViewProjectList.MasterRowGetLevelDefaultView += gridViewProjectList_MasterRowGetLevelDefaultView;
        this.gridViewProjectList.MasterRowGetChildList += gridViewProjectList_MasterRowGetChildList;
        this.gridViewProjectList.MasterRowGetRelationName += gridViewProjectList_MasterRowGetRelationName;
        this.gridViewProjectList.MasterRowGetRelationCount += gridViewProjectList_MasterRowGetRelationCount;
        this.gridViewProjectList.CustomSummaryCalculate += gridViewProjectList_CustomSummaryCalculate;

        // 
        // colProjectStatus
        // 
        resources.ApplyResources(this.colProjectStatus, "colProjectStatus");
        this.colProjectStatus.FieldName = "ProjectStatusName";
        this.colProjectStatus.Name = "colProjectStatus";
        this.colProjectStatus.SortMode = ColumnSortMode.Custom;
        // 
        // colName
        // 
        resources.ApplyResources(this.colName, "colName");
        this.colName.FieldName = "Name";
        this.colName.Name = "colName";
        // 
        // colNumber
        // 
        resources.ApplyResources(this.colNumber, "colNumber");
        this.colNumber.DisplayFormat.FormatString = "n0";
        this.colNumber.DisplayFormat.FormatType = FormatType.Numeric;
        this.colNumber.FieldName = "Number";
        this.colNumber.Name = "colNumber";
        // 
        // colCorrectedPostCost
        // 
        resources.ApplyResources(this.colCorrectedPostCost, "colCorrectedPostCost");
        this.colCorrectedPostCost.DisplayFormat.FormatString = "n2";
        this.colCorrectedPostCost.DisplayFormat.FormatType = FormatType.Numeric;
        this.colCorrectedPostCost.FieldName = "CorrectedPostCost";
        this.colCorrectedPostCost.Name = "colCorrectedPostCost";
        this.colCorrectedPostCost.Summary.AddRange(new GridSummaryItem[] {
        new GridColumnSummaryItem(((SummaryItemType)(resources.GetObject("colCorrectedPostCost.Summary"))), resources.GetString("colCorrectedPostCost.Summary1"), resources.GetString("colCorrectedPostCost.Summary2"))});
        // 
        // colAdjustedPostPrice
        // 
        resources.ApplyResources(this.colAdjustedPostPrice, "colAdjustedPostPrice");
        this.colAdjustedPostPrice.DisplayFormat.FormatString = "n2";
        this.colAdjustedPostPrice.DisplayFormat.FormatType = FormatType.Numeric;
        this.colAdjustedPostPrice.FieldName = "AdjustedPostPrice";
        this.colAdjustedPostPrice.Name = "colAdjustedPostPrice";
        this.colAdjustedPostPrice.Summary.AddRange(new GridSummaryItem[] {
        new GridColumnSummaryItem(((SummaryItemType)(resources.GetObject("colAdjustedPostPrice.Summary"))), resources.GetString("colAdjustedPostPrice.Summary1"), resources.GetString("colAdjustedPostPrice.Summary2"))});
        // 
        // colCorrectedContributionMargin
        // 
        resources.ApplyResources(this.colCorrectedContributionMargin, "colCorrectedContributionMargin");
        this.colCorrectedContributionMargin.DisplayFormat.FormatString = "n2";
        this.colCorrectedContributionMargin.DisplayFormat.FormatType = FormatType.Numeric;
        this.colCorrectedContributionMargin.FieldName = "CorrectedContributionMargin";
        this.colCorrectedContributionMargin.Name = "colCorrectedContributionMargin";
        this.colCorrectedContributionMargin.Summary.AddRange(new GridSummaryItem[] {
        new GridColumnSummaryItem(((SummaryItemType)(resources.GetObject("colCorrectedContributionMargin.Summary"))), resources.GetString("colCorrectedContributionMargin.Summary1"), resources.GetString("colCorrectedContributionMargin.Summary2"))});
        // 
        // colRealCost
        // 
        resources.ApplyResources(this.colRealCost, "colRealCost");
        this.colRealCost.DisplayFormat.FormatString = "n2";
        this.colRealCost.DisplayFormat.FormatType = FormatType.Numeric;
        this.colRealCost.FieldName = "RealCost";
        this.colRealCost.Name = "colRealCost";
        this.colRealCost.Summary.AddRange(new GridSummaryItem[] {
        new GridColumnSummaryItem(((SummaryItemType)(resources.GetObject("colRealCost.Summary"))), resources.GetString("colRealCost.Summary1"), resources.GetString("colRealCost.Summary2"))});
        // 
        // colRealContibutionMargin
        // 
        resources.ApplyResources(this.colRealContibutionMargin, "colRealContibutionMargin");
        this.colRealContibutionMargin.DisplayFormat.FormatString = "n2";
        this.colRealContibutionMargin.DisplayFormat.FormatType = FormatType.Numeric;
        this.colRealContibutionMargin.FieldName = "RealContributionMargin";
        this.colRealContibutionMargin.Name = "colRealContibutionMargin";
        this.colRealContibutionMargin.Summary.AddRange(new GridSummaryItem[] {
        new GridColumnSummaryItem(((SummaryItemType)(resources.GetObject("colRealContibutionMargin.Summary"))), resources.GetString("colRealContibutionMargin.Summary1"), resources.GetString("colRealContibutionMargin.Summary2"))});
        // 
        // colRealContibutionMarginPercent
        // 
        resources.ApplyResources(this.colRealContibutionMarginPercent, "colRealContibutionMarginPercent");
        this.colRealContibutionMarginPercent.DisplayFormat.FormatString = "n2";
        this.colRealContibutionMarginPercent.DisplayFormat.FormatType = FormatType.Numeric;
        this.colRealContibutionMarginPercent.FieldName = "RealContibutionMarginPercent";
        this.colRealContibutionMarginPercent.Name = "colRealContibutionMarginPercent";
        this.colRealContibutionMarginPercent.Summary.AddRange(new GridSummaryItem[] {
        new GridColumnSummaryItem(((SummaryItemType)(resources.GetObject("colRealContibutionMarginPercent.Summary"))), resources.GetString("colRealContibutionMarginPercent.Summary1"), resources.GetString("colRealContibutionMarginPercent.Summary2"))});
        // 
        // colAdditionPostCost
        // 
        resources.ApplyResources(this.colAdditionPostCost, "colAdditionPostCost");
        this.colAdditionPostCost.DisplayFormat.FormatString = "n2";
        this.colAdditionPostCost.DisplayFormat.FormatType = FormatType.Numeric;
        this.colAdditionPostCost.FieldName = "AdditionPostCost";
        this.colAdditionPostCost.Name = "colAdditionPostCost";
        this.colAdditionPostCost.Summary.AddRange(new GridSummaryItem[] {
        new GridColumnSummaryItem(((SummaryItemType)(resources.GetObject("colAdditionPostCost.Summary"))), resources.GetString("colAdditionPostCost.Summary1"), resources.GetString("colAdditionPostCost.Summary2"))});
        // 
        // colOfferNumber
        // 
        resources.ApplyResources(this.colOfferNumber, "colOfferNumber");
        this.colOfferNumber.FieldName = "OfferNumber";
        this.colOfferNumber.Name = "colOfferNumber";
        // 
        // colStartDate
        // 
        resources.ApplyResources(this.colStartDate, "colStartDate");
        this.colStartDate.FieldName = "StartDate";
        this.colStartDate.Name = "colStartDate";
        // 
        // colEndDate
        // 
        resources.ApplyResources(this.colEndDate, "colEndDate");
        this.colEndDate.FieldName = "EndDate";
        this.colEndDate.Name = "colEndDate";
        // 
        // colOfferActualDate
        // 
        resources.ApplyResources(this.colOfferActualDate, "colOfferActualDate");
        this.colOfferActualDate.FieldName = "OfferActualDate";
        this.colOfferActualDate.Name = "colOfferActualDate";
        // 
        // colOfferDeadline
        // 
        resources.ApplyResources(this.colOfferDeadline, "colOfferDeadline");
        this.colOfferDeadline.FieldName = "OfferDeadline";
        this.colOfferDeadline.Name = "colOfferDeadline";
        // 
        // colClosingInvoiceDate
        // 
        resources.ApplyResources(this.colClosingInvoiceDate, "colClosingInvoiceDate");
        this.colClosingInvoiceDate.FieldName = "ClosingInvoiceDate";
        this.colClosingInvoiceDate.Name = "colClosingInvoiceDate";
        // 
        // colLastOpenedDate
        // 
        resources.ApplyResources(this.colLastOpenedDate, "colLastOpenedDate");
        this.colLastOpenedDate.FieldName = "LastOpenedDate";
        this.colLastOpenedDate.Name = "colLastOpenedDate";
        // 
        // colCorrectedPostPrice
        // 
        resources.ApplyResources(this.colCorrectedPostPrice, "colCorrectedPostPrice");
        this.colCorrectedPostPrice.DisplayFormat.FormatString = "n2";
        this.colCorrectedPostPrice.DisplayFormat.FormatType = FormatType.Numeric;
        this.colCorrectedPostPrice.FieldName = "CorrectedPostPrice";
        this.colCorrectedPostPrice.Name = "colCorrectedPostPrice";
        this.colCorrectedPostPrice.Summary.AddRange(new GridSummaryItem[] {
        new GridColumnSummaryItem(((SummaryItemType)(resources.GetObject("colCorrectedPostPrice.Summary"))), resources.GetString("colCorrectedPostPrice.Summary1"), resources.GetString("colCorrectedPostPrice.Summary2"))});
        // 
        // colCorrectedContributionMarginPercent
        // 
        resources.ApplyResources(this.colCorrectedContributionMarginPercent, "colCorrectedContributionMarginPercent");
        this.colCorrectedContributionMarginPercent.DisplayFormat.FormatString = "n2";
        this.colCorrectedContributionMarginPercent.DisplayFormat.FormatType = FormatType.Numeric;
        this.colCorrectedContributionMarginPercent.FieldName = "CorrectedContributionMarginPercent";
        this.colCorrectedContributionMarginPercent.Name = "colCorrectedContributionMarginPercent";
        this.colCorrectedContributionMarginPercent.Summary.AddRange(new GridSummaryItem[] {
        new GridColumnSummaryItem(((SummaryItemType)(resources.GetObject("colCorrectedContributionMarginPercent.Summary"))), resources.GetString("colCorrectedContributionMarginPercent.Summary1"), resources.GetString("colCorrectedContributionMarginPercent.Summary2"))});
        // 
        // colAdditionsPrice
        // 
        resources.ApplyResources(this.colAdditionsPrice, "colAdditionsPrice");
        this.colAdditionsPrice.DisplayFormat.FormatString = "n2";
        this.colAdditionsPrice.DisplayFormat.FormatType = FormatType.Numeric;
        this.colAdditionsPrice.FieldName = "AdditionsPrice";
        this.colAdditionsPrice.Name = "colAdditionsPrice";
        this.colAdditionsPrice.Summary.AddRange(new GridSummaryItem[] {
        new GridColumnSummaryItem(((SummaryItemType)(resources.GetObject("colAdditionsPrice.Summary"))), resources.GetString("colAdditionsPrice.Summary1"), resources.GetString("colAdditionsPrice.Summary2"))});
        // 
        // colAdditionsCount
        // 
        resources.ApplyResources(this.colAdditionsCount, "colAdditionsCount");
        this.colAdditionsCount.FieldName = "AdditionsCount";
        this.colAdditionsCount.Name = "colAdditionsCount";
        this.colAdditionsCount.Summary.AddRange(new GridSummaryItem[] {
        new GridColumnSummaryItem(((SummaryItemType)(resources.GetObject("colAdditionsCount.Summary"))), resources.GetString("colAdditionsCount.Summary1"), resources.GetString("colAdditionsCount.Summary2"))});
        // 
        // colAdditionsContributionMarginPercent
        // 
        resources.ApplyResources(this.colAdditionsContributionMarginPercent, "colAdditionsContributionMarginPercent");
        this.colAdditionsContributionMarginPercent.DisplayFormat.FormatString = "n2";
        this.colAdditionsContributionMarginPercent.DisplayFormat.FormatType = FormatType.Numeric;
        this.colAdditionsContributionMarginPercent.FieldName = "AdditionsContributionMarginPercent";
        this.colAdditionsContributionMarginPercent.Name = "colAdditionsContributionMarginPercent";
        this.colAdditionsContributionMarginPercent.Summary.AddRange(new GridSummaryItem[] {
        new GridColumnSummaryItem(((SummaryItemType)(resources.GetObject("colAdditionsContributionMarginPercent.Summary"))), resources.GetString("colAdditionsContributionMarginPercent.Summary1"), resources.GetString("colAdditionsContributionMarginPercent.Summary2"))});
        // 
        // colAdditionsContributionMargin
        // 
        resources.ApplyResources(this.colAdditionsContributionMargin, "colAdditionsContributionMargin");
        this.colAdditionsContributionMargin.DisplayFormat.FormatString = "n2";
        this.colAdditionsContributionMargin.DisplayFormat.FormatType = FormatType.Numeric;
        this.colAdditionsContributionMargin.FieldName = "AdditionsContributionMargin";
        this.colAdditionsContributionMargin.Name = "colAdditionsContributionMargin";
        this.colAdditionsContributionMargin.Summary.AddRange(new GridSummaryItem[] {
        new GridColumnSummaryItem(((SummaryItemType)(resources.GetObject("colAdditionsContributionMargin.Summary"))), resources.GetString("colAdditionsContributionMargin.Summary1"), resources.GetString("colAdditionsContributionMargin.Summary2"))});
        // 
        // colInvoiceCount
        // 
        resources.ApplyResources(this.colInvoiceCount, "colInvoiceCount");
        this.colInvoiceCount.FieldName = "InvoiceCount";
        this.colInvoiceCount.Name = "colInvoiceCount";
        this.colInvoiceCount.Summary.AddRange(new GridSummaryItem[] {
        new GridColumnSummaryItem(((SummaryItemType)(resources.GetObject("colInvoiceCount.Summary"))), resources.GetString("colInvoiceCount.Summary1"), resources.GetString("colInvoiceCount.Summary2"))});
        // 
        // colInvoicePrice
        // 
        resources.ApplyResources(this.colInvoicePrice, "colInvoicePrice");
        this.colInvoicePrice.DisplayFormat.FormatString = "n2";
        this.colInvoicePrice.DisplayFormat.FormatType = FormatType.Numeric;
        this.colInvoicePrice.FieldName = "InvoicePrice";
        this.colInvoicePrice.Name = "colInvoicePrice";
        this.colInvoicePrice.Summary.AddRange(new GridSummaryItem[] {
        new GridColumnSummaryItem(((SummaryItemType)(resources.GetObject("colInvoicePrice.Summary"))), resources.GetString("colInvoicePrice.Summary1"), resources.GetString("colInvoicePrice.Summary2"))});
        // 
        // colAdditionsInvoiceCount
        // 
        resources.ApplyResources(this.colAdditionsInvoiceCount, "colAdditionsInvoiceCount");
        this.colAdditionsInvoiceCount.FieldName = "AdditionsInvoiceCount";
        this.colAdditionsInvoiceCount.Name = "colAdditionsInvoiceCount";
        this.colAdditionsInvoiceCount.Summary.AddRange(new GridSummaryItem[] {
        new GridColumnSummaryItem(((SummaryItemType)(resources.GetObject("colAdditionsInvoiceCount.Summary"))), resources.GetString("colAdditionsInvoiceCount.Summary1"), resources.GetString("colAdditionsInvoiceCount.Summary2"))});
        // 
        // colAdditionsInvoicePrice
        // 
        resources.ApplyResources(this.colAdditionsInvoicePrice, "colAdditionsInvoicePrice");
        this.colAdditionsInvoicePrice.DisplayFormat.FormatString = "n2";
        this.colAdditionsInvoicePrice.DisplayFormat.FormatType = FormatType.Numeric;
        this.colAdditionsInvoicePrice.FieldName = "AdditionsInvoicePrice";
        this.colAdditionsInvoicePrice.Name = "colAdditionsInvoicePrice";
        this.colAdditionsInvoicePrice.Summary.AddRange(new GridSummaryItem[] {
        new GridColumnSummaryItem(((SummaryItemType)(resources.GetObject("colAdditionsInvoicePrice.Summary"))), resources.GetString("colAdditionsInvoicePrice.Summary1"), resources.GetString("colAdditionsInvoicePrice.Summary2"))});
        // 
        // colWorkerHours
        // 
        resources.ApplyResources(this.colWorkerHours, "colWorkerHours");
        this.colWorkerHours.DisplayFormat.FormatString = "n2";
        this.colWorkerHours.DisplayFormat.FormatType = FormatType.Numeric;
        this.colWorkerHours.FieldName = "WorkerHours";
        this.colWorkerHours.Name = "colWorkerHours";
        this.colWorkerHours.Summary.AddRange(new GridSummaryItem[] {
        new GridColumnSummaryItem(((SummaryItemType)(resources.GetObject("colWorkerHours.Summary"))), resources.GetString("colWorkerHours.Summary1"), resources.GetString("colWorkerHours.Summary2"))});
        // 
        // colWorkerCost
        // 
        resources.ApplyResources(this.colWorkerCost, "colWorkerCost");
        this.colWorkerCost.DisplayFormat.FormatString = "n2";
        this.colWorkerCost.DisplayFormat.FormatType = FormatType.Numeric;
        this.colWorkerCost.FieldName = "WorkerCost";
        this.colWorkerCost.Name = "colWorkerCost";
        this.colWorkerCost.Summary.AddRange(new GridSummaryItem[] {
        new GridColumnSummaryItem(((SummaryItemType)(resources.GetObject("colWorkerCost.Summary"))), resources.GetString("colWorkerCost.Summary1"), resources.GetString("colWorkerCost.Summary2"))});
        // 
        // colMachineHours
        // 
        resources.ApplyResources(this.colMachineHours, "colMachineHours");
        this.colMachineHours.DisplayFormat.FormatString = "n2";
        this.colMachineHours.DisplayFormat.FormatType = FormatType.Numeric;
        this.colMachineHours.FieldName = "MachineHours";
        this.colMachineHours.Name = "colMachineHours";
        this.colMachineHours.Summary.AddRange(new GridSummaryItem[] {
        new GridColumnSummaryItem(((SummaryItemType)(resources.GetObject("colMachineHours.Summary"))), resources.GetString("colMachineHours.Summary1"), resources.GetString("colMachineHours.Summary2"))});
        // 
        // colCreated
        // 
        resources.ApplyResources(this.colCreated, "colCreated");
        this.colCreated.FieldName = "Created";
        this.colCreated.Name = "colCreated";
        // 
        // colMachineCost
        // 
        resources.ApplyResources(this.colMachineCost, "colMachineCost");
        this.colMachineCost.DisplayFormat.FormatString = "n2";
        this.colMachineCost.DisplayFormat.FormatType = FormatType.Numeric;
        this.colMachineCost.FieldName = "MachineCost";
        this.colMachineCost.Name = "colMachineCost";
        this.colMachineCost.Summary.AddRange(new GridSummaryItem[] {
        new GridColumnSummaryItem(((SummaryItemType)(resources.GetObject("colMachineCost.Summary"))), resources.GetString("colMachineCost.Summary1"), resources.GetString("colMachineCost.Summary2"))});
        // 
        // colRealHoursCost
        // 
        resources.ApplyResources(this.colRealHoursCost, "colRealHoursCost");
        this.colRealHoursCost.DisplayFormat.FormatString = "n2";
        this.colRealHoursCost.DisplayFormat.FormatType = FormatType.Numeric;
        this.colRealHoursCost.FieldName = "RealHoursCost";
        this.colRealHoursCost.Name = "colRealHoursCost";
        this.colRealHoursCost.Summary.AddRange(new GridSummaryItem[] {
        new GridColumnSummaryItem(((SummaryItemType)(resources.GetObject("colRealHoursCost.Summary"))), resources.GetString("colRealHoursCost.Summary1"), resources.GetString("colRealHoursCost.Summary2"))});
        // 
        // colInvoiceCost
        // 
        resources.ApplyResources(this.colInvoiceCost, "colInvoiceCost");
        this.colInvoiceCost.DisplayFormat.FormatString = "n2";
        this.colInvoiceCost.DisplayFormat.FormatType = FormatType.Numeric;
        this.colInvoiceCost.FieldName = "InvoiceCost";
        this.colInvoiceCost.Name = "colInvoiceCost";
        this.colInvoiceCost.Summary.AddRange(new GridSummaryItem[] {
        new GridColumnSummaryItem(((SummaryItemType)(resources.GetObject("colInvoiceCost.Summary"))), resources.GetString("colInvoiceCost.Summary1"), resources.GetString("colInvoiceCost.Summary2"))});
        // 
        // colProducedCostPercent
        // 
        resources.ApplyResources(this.colProducedCostPercent, "colProducedCostPercent");
        this.colProducedCostPercent.DisplayFormat.FormatString = "n2";
        this.colProducedCostPercent.DisplayFormat.FormatType = FormatType.Numeric;
        this.colProducedCostPercent.FieldName = "ProducedCostPercent";
        this.colProducedCostPercent.Name = "colProducedCostPercent";
        this.colProducedCostPercent.Summary.AddRange(new GridSummaryItem[] {
        new GridColumnSummaryItem(((SummaryItemType)(resources.GetObject("colProducedCostPercent.Summary"))), resources.GetString("colProducedCostPercent.Summary1"), resources.GetString("colProducedCostPercent.Summary2"))});
        // 
        // colCorrectedCalcHoursCost
        // 
        resources.ApplyResources(this.colCorrectedCalcHoursCost, "colCorrectedCalcHoursCost");
        this.colCorrectedCalcHoursCost.DisplayFormat.FormatString = "n2";
        this.colCorrectedCalcHoursCost.DisplayFormat.FormatType = FormatType.Numeric;
        this.colCorrectedCalcHoursCost.FieldName = "CorrectedCalcHoursCost";
        this.colCorrectedCalcHoursCost.Name = "colCorrectedCalcHoursCost";
        this.colCorrectedCalcHoursCost.Summary.AddRange(new GridSummaryItem[] {
        new GridColumnSummaryItem(((SummaryItemType)(resources.GetObject("colCorrectedCalcHoursCost.Summary"))), resources.GetString("colCorrectedCalcHoursCost.Summary1"), resources.GetString("colCorrectedCalcHoursCost.Summary2"))});
        // 
        // colNotes
        // 
        resources.ApplyResources(this.colNotes, "colNotes");
        this.colNotes.FieldName = "Notes";
        this.colNotes.Name = "colNotes";
        // 
        // colContactPerson
        // 
        resources.ApplyResources(this.colContactPerson, "colContactPerson");
        this.colContactPerson.FieldName = "CustomerContactPerson";
        this.colContactPerson.Name = "colContactPerson";
        // 
        // colDepositAmount
        // 
        resources.ApplyResources(this.colDepositAmount, "colDepositAmount");
        this.colDepositAmount.DisplayFormat.FormatString = "n2";
        this.colDepositAmount.DisplayFormat.FormatType = FormatType.Numeric;
        this.colDepositAmount.FieldName = "DepositAmount";
        this.colDepositAmount.Name = "colDepositAmount";
        this.colDepositAmount.Summary.AddRange(new GridSummaryItem[] {
        new GridColumnSummaryItem(((SummaryItemType)(resources.GetObject("colDepositAmount.Summary"))), resources.GetString("colDepositAmount.Summary1"), resources.GetString("colDepositAmount.Summary2"))});
        // 
        // colMarkupPercent
        // 
        resources.ApplyResources(this.colMarkupPercent, "colMarkupPercent");
        this.colMarkupPercent.DisplayFormat.FormatString = "n2";
        this.colMarkupPercent.DisplayFormat.FormatType = FormatType.Numeric;
        this.colMarkupPercent.FieldName = "MarkupPercent";
        this.colMarkupPercent.Name = "colMarkupPercent";
        this.colMarkupPercent.Summary.AddRange(new GridSummaryItem[] {
        new GridColumnSummaryItem(((SummaryItemType)(resources.GetObject("colMarkupPercent.Summary"))), resources.GetString("colMarkupPercent.Summary1"), resources.GetString("colMarkupPercent.Summary2"))});
        // 
        // colCalcWorkerHours
        // 
        resources.ApplyResources(this.colCalcWorkerHours, "colCalcWorkerHours");
        this.colCalcWorkerHours.DisplayFormat.FormatString = "n2";
        this.colCalcWorkerHours.DisplayFormat.FormatType = FormatType.Numeric;
        this.colCalcWorkerHours.FieldName = "CalcWorkerHours";
        this.colCalcWorkerHours.Name = "colCalcWorkerHours";
        this.colCalcWorkerHours.Summary.AddRange(new GridSummaryItem[] {
        new GridColumnSummaryItem(((SummaryItemType)(resources.GetObject("colCalcWorkerHours.Summary"))), resources.GetString("colCalcWorkerHours.Summary1"), resources.GetString("colCalcWorkerHours.Summary2"))});
        // 
        // colCalcWorkerCost
        // 
        resources.ApplyResources(this.colCalcWorkerCost, "colCalcWorkerCost");
        this.colCalcWorkerCost.DisplayFormat.FormatString = "n2";
        this.colCalcWorkerCost.DisplayFormat.FormatType = FormatType.Numeric;
        this.colCalcWorkerCost.FieldName = "CalcWorkerCost";
        this.colCalcWorkerCost.Name = "colCalcWorkerCost";
        this.colCalcWorkerCost.Summary.AddRange(new GridSummaryItem[] {
        new GridColumnSummaryItem(((SummaryItemType)(resources.GetObject("colCalcWorkerCost.Summary"))), resources.GetString("colCalcWorkerCost.Summary1"), resources.GetString("colCalcWorkerCost.Summary2"))});
        // 
        // colCalcMachineHours
        // 
        resources.ApplyResources(this.colCalcMachineHours, "colCalcMachineHours");
        this.colCalcMachineHours.DisplayFormat.FormatString = "n2";
        this.colCalcMachineHours.DisplayFormat.FormatType = FormatType.Numeric;
        this.colCalcMachineHours.FieldName = "CalcMachineHours";
        this.colCalcMachineHours.Name = "colCalcMachineHours";
        this.colCalcMachineHours.Summary.AddRange(new GridSummaryItem[] {
        new GridColumnSummaryItem(((SummaryItemType)(resources.GetObject("colCalcMachineHours.Summary"))), resources.GetString("colCalcMachineHours.Summary1"), resources.GetString("colCalcMachineHours.Summary2"))});
        // 
        // colCalcMachineCost
        // 
        resources.ApplyResources(this.colCalcMachineCost, "colCalcMachineCost");
        this.colCalcMachineCost.DisplayFormat.FormatString = "n2";
        this.colCalcMachineCost.DisplayFormat.FormatType = FormatType.Numeric;
        this.colCalcMachineCost.FieldName = "CalcMachineCost";
        this.colCalcMachineCost.Name = "colCalcMachineCost";
        this.colCalcMachineCost.Summary.AddRange(new GridSummaryItem[] {
        new GridColumnSummaryItem(((SummaryItemType)(resources.GetObject("colCalcMachineCost.Summary"))), resources.GetString("colCalcMachineCost.Summary1"), resources.GetString("colCalcMachineCost.Summary2"))});
        // 
        // colInvoicedPercent
        // 
        resources.ApplyResources(this.colInvoicedPercent, "colInvoicedPercent");
        this.colInvoicedPercent.DisplayFormat.FormatString = "n2";
        this.colInvoicedPercent.DisplayFormat.FormatType = FormatType.Numeric;
        this.colInvoicedPercent.FieldName = "InvoicedPercent";
        this.colInvoicedPercent.Name = "colInvoicedPercent";
        this.colInvoicedPercent.Summary.AddRange(new GridSummaryItem[] {
        new GridColumnSummaryItem(((SummaryItemType)(resources.GetObject("colInvoicedPercent.Summary"))), resources.GetString("colInvoicedPercent.Summary1"), resources.GetString("colInvoicedPercent.Summary2"))});
        // 
        // colAdditionsInvoicedPercent
        // 
        resources.ApplyResources(this.colAdditionsInvoicedPercent, "colAdditionsInvoicedPercent");
        this.colAdditionsInvoicedPercent.DisplayFormat.FormatString = "n2";
        this.colAdditionsInvoicedPercent.DisplayFormat.FormatType = FormatType.Numeric;
        this.colAdditionsInvoicedPercent.FieldName = "AdditionsInvoicedPercent";
        this.colAdditionsInvoicedPercent.Name = "colAdditionsInvoicedPercent";
        this.colAdditionsInvoicedPercent.Summary.AddRange(new GridSummaryItem[] {
        new GridColumnSummaryItem(((SummaryItemType)(resources.GetObject("colAdditionsInvoicedPercent.Summary"))), resources.GetString("colAdditionsInvoicedPercent.Summary1"), resources.GetString("colAdditionsInvoicedPercent.Summary2"))});
        // 
        // colRisk1Amount
        // 
        resources.ApplyResources(this.colRisk1Amount, "colRisk1Amount");
        this.colRisk1Amount.DisplayFormat.FormatString = "n2";
        this.colRisk1Amount.DisplayFormat.FormatType = FormatType.Numeric;
        this.colRisk1Amount.FieldName = "Risk1Amount";
        this.colRisk1Amount.Name = "colRisk1Amount";
        this.colRisk1Amount.Summary.AddRange(new GridSummaryItem[] {
        new GridColumnSummaryItem(((SummaryItemType)(resources.GetObject("colRisk1Amount.Summary"))), resources.GetString("colRisk1Amount.Summary1"), resources.GetString("colRisk1Amount.Summary2"))});
        // 
        // colRisk2Amount
        // 
        resources.ApplyResources(this.colRisk2Amount, "colRisk2Amount");
        this.colRisk2Amount.DisplayFormat.FormatString = "n2";
        this.colRisk2Amount.DisplayFormat.FormatType = FormatType.Numeric;
        this.colRisk2Amount.FieldName = "Risk2Amount";
        this.colRisk2Amount.Name = "colRisk2Amount";
        this.colRisk2Amount.Summary.AddRange(new GridSummaryItem[] {
        new GridColumnSummaryItem(((SummaryItemType)(resources.GetObject("colRisk2Amount.Summary"))), resources.GetString("colRisk2Amount.Summary1"), resources.GetString("colRisk2Amount.Summary2"))});
        // 
        // colMarkupAmount
        // 
        resources.ApplyResources(this.colMarkupAmount, "colMarkupAmount");
        this.colMarkupAmount.DisplayFormat.FormatString = "n2";
        this.colMarkupAmount.DisplayFormat.FormatType = FormatType.Numeric;
        this.colMarkupAmount.FieldName = "MarkupAmount";
        this.colMarkupAmount.Name = "colMarkupAmount";
        this.colMarkupAmount.Summary.AddRange(new GridSummaryItem[] {
        new GridColumnSummaryItem(((SummaryItemType)(resources.GetObject("colMarkupAmount.Summary"))), resources.GetString("colMarkupAmount.Summary1"), resources.GetString("colMarkupAmount.Summary2"))});
        // 
        // colProjectTenders
        // 
        resources.ApplyResources(this.colProjectTenders, "colProjectTenders");
        this.colProjectTenders.FieldName = "ProjectTenders";
        this.colProjectTenders.Name = "colProjectTenders";
        // 
        // barManager1
        // 
        this.barManager1.Bars.AddRange(new Bar[] {
            this.bar2});
        this.barManager1.DockControls.Add(this.barDockControlTop);
        this.barManager1.DockControls.Add(this.barDockControlBottom);
        this.barManager1.DockControls.Add(this.barDockControlLeft);
        this.barManager1.DockControls.Add(this.barDockControlRight);
        this.barManager1.Form = this;
        this.barManager1.Items.AddRange(new BarItem[] {
            this.barEditItem1,
            this.barEditItem3,
            this.barStaticItem1,
            this.barEditItem2,
            this.barButtonItem1,
            this.barButtonItem2,
            this.btnGroupByMaster,
            this.barEditItem5});
        this.barManager1.MaxItemId = 16;
        this.barManager1.RepositoryItems.AddRange(new RepositoryItem[] {
            this.repositoryItemDateEdit1,
            this.repositoryItemLookUpEdit1,
            this.repositoryItemDateEdit3,
            this.repositoryItemCheckedComboBoxEdit1});
        // 
        // bar2
        // 
        this.bar2.BarName = "Main menu";
        this.bar2.DockCol = 0;
        this.bar2.DockRow = 0;
        this.bar2.DockStyle = BarDockStyle.Top;
        this.bar2.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
            new LinkPersistInfo(this.barButtonItem2),
            new LinkPersistInfo(BarLinkUserDefines.PaintStyle, this.barEditItem1, BarItemPaintStyle.Caption),
            new LinkPersistInfo(this.barStaticItem1),
            new LinkPersistInfo(BarLinkUserDefines.PaintStyle, this.barEditItem2, BarItemPaintStyle.Caption),
            new LinkPersistInfo(BarLinkUserDefines.PaintStyle, this.barEditItem3, BarItemPaintStyle.Caption),
            new LinkPersistInfo(this.barButtonItem1),
            new LinkPersistInfo(this.barEditItem5),
            new LinkPersistInfo(this.btnGroupByMaster)});
        this.bar2.OptionsBar.AllowQuickCustomization = false;
        this.bar2.OptionsBar.DisableCustomization = true;
        this.bar2.OptionsBar.DrawDragBorder = false;
        this.bar2.OptionsBar.MultiLine = true;
        this.bar2.OptionsBar.UseWholeRow = true;
        resources.ApplyResources(this.bar2, "bar2");
        // 
        // barButtonItem2
        // 
        resources.ApplyResources(this.barButtonItem2, "barButtonItem2");
        this.barButtonItem2.Id = 10;
        this.barButtonItem2.ImageOptions.Image = ((Image)(resources.GetObject("barButtonItem2.ImageOptions.Image")));
        this.barButtonItem2.ImageOptions.LargeImage = ((Image)(resources.GetObject("barButtonItem2.ImageOptions.LargeImage")));
        this.barButtonItem2.Name = "barButtonItem2";
        this.barButtonItem2.PaintStyle = BarItemPaintStyle.CaptionGlyph;
        this.barButtonItem2.ItemClick += barButtonItem2_ItemClick;
        // 
        // barEditItem1
        // 
        resources.ApplyResources(this.barEditItem1, "barEditItem1");
        this.barEditItem1.Edit = this.repositoryItemDateEdit1;
        this.barEditItem1.Id = 0;
        this.barEditItem1.Name = "barEditItem1";
        // 
        // repositoryItemDateEdit1
        // 
        resources.ApplyResources(this.repositoryItemDateEdit1, "repositoryItemDateEdit1");
        this.repositoryItemDateEdit1.Buttons.AddRange(new EditorButton[] {
        new EditorButton(((ButtonPredefines)(resources.GetObject("repositoryItemDateEdit1.Buttons"))))});
        this.repositoryItemDateEdit1.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] {
        new EditorButton()});
        this.repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
        // 
        // barStaticItem1
        // 
        resources.ApplyResources(this.barStaticItem1, "barStaticItem1");
        this.barStaticItem1.Id = 6;
        this.barStaticItem1.Name = "barStaticItem1";
        // 
        // barEditItem2
        // 
        resources.ApplyResources(this.barEditItem2, "barEditItem2");
        this.barEditItem2.Edit = this.repositoryItemDateEdit3;
        this.barEditItem2.Id = 7;
        this.barEditItem2.Name = "barEditItem2";
        // 
        // repositoryItemDateEdit3
        // 
        resources.ApplyResources(this.repositoryItemDateEdit3, "repositoryItemDateEdit3");
        this.repositoryItemDateEdit3.Buttons.AddRange(new EditorButton[] {
        new EditorButton(((ButtonPredefines)(resources.GetObject("repositoryItemDateEdit3.Buttons"))))});
        this.repositoryItemDateEdit3.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] {
        new EditorButton()});
        this.repositoryItemDateEdit3.Name = "repositoryItemDateEdit3";
        // 
        // barEditItem3
        // 
        resources.ApplyResources(this.barEditItem3, "barEditItem3");
        this.barEditItem3.Edit = this.repositoryItemLookUpEdit1;
        this.barEditItem3.Id = 2;
        this.barEditItem3.Name = "barEditItem3";
        // 
        // repositoryItemLookUpEdit1
        // 
        resources.ApplyResources(this.repositoryItemLookUpEdit1, "repositoryItemLookUpEdit1");
        this.repositoryItemLookUpEdit1.Buttons.AddRange(new EditorButton[] {
        new EditorButton(((ButtonPredefines)(resources.GetObject("repositoryItemLookUpEdit1.Buttons"))))});
        this.repositoryItemLookUpEdit1.Columns.AddRange(new LookUpColumnInfo[] {
        new LookUpColumnInfo(resources.GetString("repositoryItemLookUpEdit1.Columns"), resources.GetString("repositoryItemLookUpEdit1.Columns1"), ((int)(resources.GetObject("repositoryItemLookUpEdit1.Columns2"))), ((FormatType)(resources.GetObject("repositoryItemLookUpEdit1.Columns3"))), resources.GetString("repositoryItemLookUpEdit1.Columns4"), ((bool)(resources.GetObject("repositoryItemLookUpEdit1.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("repositoryItemLookUpEdit1.Columns6"))), ((ColumnSortOrder)(resources.GetObject("repositoryItemLookUpEdit1.Columns7"))), ((DefaultBoolean)(resources.GetObject("repositoryItemLookUpEdit1.Columns8"))))});
        this.repositoryItemLookUpEdit1.DataSource = this.bindSrcProjectFilterDateType;
        this.repositoryItemLookUpEdit1.DisplayMember = "Text";
        this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
        this.repositoryItemLookUpEdit1.ShowFooter = false;
        this.repositoryItemLookUpEdit1.ShowHeader = false;
        this.repositoryItemLookUpEdit1.ValueMember = "Value";
        // 
        // bindSrcProjectFilterDateType
        // 
        this.bindSrcProjectFilterDateType.DataSource = typeof(Misazo.MeldeVan.Domain.Custom.ListItem);
        // 
        // barButtonItem1
        // 
        this.barButtonItem1.Alignment = BarItemLinkAlignment.Right;
        resources.ApplyResources(this.barButtonItem1, "barButtonItem1");
        this.barButtonItem1.Id = 8;
        this.barButtonItem1.ImageOptions.Image = ((Image)(resources.GetObject("barButtonItem1.ImageOptions.Image")));
        this.barButtonItem1.Name = "barButtonItem1";
        this.barButtonItem1.ItemClick += barButtonItem1_ItemClick;
        // 
        // barEditItem5
        // 
        resources.ApplyResources(this.barEditItem5, "barEditItem5");
        this.barEditItem5.Edit = this.repositoryItemCheckedComboBoxEdit1;
        this.barEditItem5.Id = 15;
        this.barEditItem5.Name = "barEditItem5";
        this.barEditItem5.PaintStyle = BarItemPaintStyle.Caption;
        // 
        // repositoryItemCheckedComboBoxEdit1
        // 
        resources.ApplyResources(this.repositoryItemCheckedComboBoxEdit1, "repositoryItemCheckedComboBoxEdit1");
        this.repositoryItemCheckedComboBoxEdit1.Buttons.AddRange(new EditorButton[] {
        new EditorButton(((ButtonPredefines)(resources.GetObject("repositoryItemCheckedComboBoxEdit1.Buttons"))))});
        this.repositoryItemCheckedComboBoxEdit1.DisplayMember = "Text";
        this.repositoryItemCheckedComboBoxEdit1.Name = "repositoryItemCheckedComboBoxEdit1";
        this.repositoryItemCheckedComboBoxEdit1.ValueMember = "Value";
        // 
        // btnGroupByMaster
        // 
        resources.ApplyResources(this.btnGroupByMaster, "btnGroupByMaster");
        this.btnGroupByMaster.Id = 14;
        this.btnGroupByMaster.Name = "btnGroupByMaster";
        this.btnGroupByMaster.CheckedChanged += btnGroupByMaster_CheckedChanged;
        // 
        // barDockControlTop
        // 
        this.barDockControlTop.CausesValidation = false;
        resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
        this.barDockControlTop.Manager = this.barManager1;
        // 
        // barDockControlBottom
        // 
        this.barDockControlBottom.CausesValidation = false;
        resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
        this.barDockControlBottom.Manager = this.barManager1;
        // 
        // barDockControlLeft
        // 
        this.barDockControlLeft.CausesValidation = false;
        resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
        this.barDockControlLeft.Manager = this.barManager1;
        // 
        // barDockControlRight
        // 
        this.barDockControlRight.CausesValidation = false;
        resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
        this.barDockControlRight.Manager = this.barManager1;
        // 
        // colLeaderName
        // 
        resources.ApplyResources(this.colLeaderName, "colLeaderName");
        this.colLeaderName.FieldName = "LeaderName";
        this.colLeaderName.Name = "colLeaderName";
        // 
        // ProjectReportView
        // 
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.gridControlProjectList);
        this.Controls.Add(this.barDockControlLeft);
        this.Controls.Add(this.barDockControlRight);
        this.Controls.Add(this.barDockControlBottom);
        this.Controls.Add(this.barDockControlTop);
        this.Name = "ProjectReportView";
        ((ISupportInitialize)this.bindSrcProject).EndInit();
        ((ISupportInitialize)this.gridControlProjectList).EndInit();
        ((ISupportInitialize)this.gridViewProjectList).EndInit();
        ((ISupportInitialize)this.barManager1).EndInit();
        ((ISupportInitialize)this.repositoryItemDateEdit1.CalendarTimeProperties).EndInit();
        ((ISupportInitialize)this.repositoryItemDateEdit1).EndInit();
        ((ISupportInitialize)this.repositoryItemDateEdit3.CalendarTimeProperties).EndInit();
        ((ISupportInitialize)this.repositoryItemDateEdit3).EndInit();
        ((ISupportInitialize)this.repositoryItemLookUpEdit1).EndInit();
        ((ISupportInitialize)this.bindSrcProjectFilterDateType).EndInit();
        ((ISupportInitialize)this.repositoryItemCheckedComboBoxEdit1).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    /// <summary>
    /// Designer-created controls, assigned in InitializeComponent and used by the view logic above.
    /// </summary>
    private GridControl gridControlProjectList;
    private IContainer components;
    private BindingSource bindSrcProject;
    private ToolTipController toolTipController1;
    private ToolStripPanel BottomToolStripPanel;
    private ToolStripPanel TopToolStripPanel;
    private ToolStripPanel RightToolStripPanel;
    private ToolStripPanel LeftToolStripPanel;
    private ToolStripContentPanel ContentPanel;
    private BarManager barManager1;
    private Bar bar2;
    private BarDockControl barDockControlTop;
    private BarDockControl barDockControlBottom;
    private BarDockControl barDockControlLeft;
    private BarDockControl barDockControlRight;
    private BarEditItem barEditItem1;
    private RepositoryItemDateEdit repositoryItemDateEdit1;
    private BarStaticItem barStaticItem1;
    private BarEditItem barEditItem2;
    private RepositoryItemDateEdit repositoryItemDateEdit3;
    private BarEditItem barEditItem3;
    private RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
    private BindingSource bindSrcProjectFilterDateType;
    private GridColumn colName;
    private GridColumn colNumber;
    private GridColumn colCorrectedPostCost;
    private GridColumn colAdjustedPostPrice;
    private GridColumn colCorrectedContributionMargin;
    private GridColumn colRealCost;
    private GridColumn colRealContibutionMargin;
    private GridColumn colRealContibutionMarginPercent;
    private GridColumn colOfferNumber;
    private GridColumn colStartDate;
    private GridColumn colEndDate;
    private GridColumn colOfferActualDate;
    private GridColumn colClosingInvoiceDate;
    private GridColumn colLastOpenedDate;
    private GridColumn colCorrectedPostPrice;
    private GridColumn colCorrectedContributionMarginPercent;
    private GridColumn colAdditionsPrice;
    private GridColumn colAdditionsCount;
    private GridColumn colAdditionsContributionMarginPercent;
    private GridColumn colAdditionsContributionMargin;
    private GridColumn colInvoiceCount;
    private GridColumn colInvoicePrice;
    private GridColumn colAdditionsInvoiceCount;
    private GridColumn colAdditionsInvoicePrice;
    private GridColumn colWorkerHours;
    private GridColumn colWorkerCost;
    private GridColumn colMachineHours;
    private GridColumn colMachineCost;
    private GridColumn colRealHoursCost;
    private GridColumn colInvoiceCost;
    private GridColumn colProducedCostPercent;
    private GridColumn colCorrectedCalcHoursCost;
    private GridColumn colProjectStatus;
    private BarButtonItem barButtonItem1;
    private BarButtonItem barButtonItem2;
    private GridColumn colNotes;
    private GridColumn colContactPerson;
    private GridColumn colDepositAmount;
    /// <summary>
    /// Uses the project's own GridView type, which supplies AddSchemaColumns and the layout that
    /// ApplyLayout works with.
    /// </summary>
    private Misazo.MeldeVan.Controls.GridView gridViewProjectList;
    private GridColumn colMarkupPercent;
    private GridColumn colCalcWorkerHours;
    private GridColumn colCalcWorkerCost;
    private GridColumn colCalcMachineHours;
    private GridColumn colCalcMachineCost;
    private GridColumn colInvoicedPercent;
    private GridColumn colAdditionsInvoicedPercent;
    private GridColumn colCreated;
    /// <summary>
    /// Check item whose state selects master mode in FilterProjects and sets the caption in
    /// btnGroupByMaster_CheckedChanged.
    /// </summary>
    private BarCheckItem btnGroupByMaster;
    private GridColumn colRisk1Amount;
    private GridColumn colRisk2Amount;
    private GridColumn colMarkupAmount;
    private GridColumn colOfferDeadline;
    private GridColumn colProjectTenders;
    /// <summary>
    /// Status checklist read through the Statuses property. Its default checked values are set in
    /// the constructor.
    /// </summary>
    private BarEditItem barEditItem5;
    private RepositoryItemCheckedComboBoxEdit repositoryItemCheckedComboBoxEdit1;
    private GridColumn colAdditionPostCost;
    private GridColumn colLeaderName;
    #endregion
}
