/*
 * Shows production code statistics in a grouped, read-only DevExpress grid, with toolbar controls
 * that filter the rows and an export to XLSX. Assigning ProdCodeStat stores the raw list and runs
 * Filter. Filter applies the radio-group and optional-post choices, merges rows per production
 * code, resource name and tender flag, stores cost, price and margin totals, and rebinds the grid.
 * The unbound-column and custom-summary handlers, attached in ViewReadyAsync, read those totals
 * and the bound list, so they depend on Filter having run first. Loading is delegated to the
 * injected command and runs inside the progress-bar wrapper.
 */
#region Using Declarations

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Misazo.MeldeVan.Application.Statistics.Models;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Controls.Services;
using Misazo.MeldeVan.Infrastructure;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Statistics.Properties;
using GridView = Misazo.MeldeVan.Controls.GridView;

#endregion

namespace Misazo.MeldeVan.Statistics.Views.ProdCodeStatistics;

[Localization("e0cf1954-7298-4507-869a-a95612eacb34")]
public class ProdCodeStatisticsView : UserControlWithProgressBar, IProdCodeStatisticsView
{
    #region Private Fields

    private readonly ILayoutManager _layoutManager;
    /// <summary>
    /// Used for loading, the custom reports menu and the export file name; WithCommand can replace
    /// it, and later calls use the new instance.
    /// </summary>
    private IProdCodeStatisticsViewCommand _command;

    /// <summary>
    /// The raw list as last assigned; Filter always starts from this, so clearing a filter brings
    /// back the rows it removed earlier.
    /// </summary>
    private List<ProductionCodeStatistics> _prodCodeStat;

    /// <summary>
    /// Totals over the rows Filter last bound; they stay zero until the first Filter, and every
    /// division by them is guarded against zero.
    /// </summary>
    private decimal _totalCost;
    private decimal _totalPrice;
    private decimal _totalMargin;

    #endregion Private Fields

    #region Public Properties

    /// <summary>
    /// The getter returns the bound, aggregated list rather than _prodCodeStat, so group summaries
    /// see filtered rows; it yields null while DataSource is still the type assigned in
    /// InitializeComponent.
    /// </summary>
    public List<ProductionCodeStatistics> ProdCodeStat
    {
        private get
        {
            return bindSrcProdCodeStat.DataSource as List<ProductionCodeStatistics>;
        }
        set
        {
            _prodCodeStat = value;
            Filter();
        }
    }

    #endregion Public Properties

    #region Public Constructors

    public ProdCodeStatisticsView(
        ILayoutManager layoutManager,
        IProdCodeStatisticsViewCommand command)
    {
        _layoutManager = layoutManager;
        _command = command;

        InitializeComponent();

        btnExportXlsx.SuperTip = new SuperToolTip();
        btnExportXlsx.SuperTip.Items.Add(new ToolTipItem { Text = Resources.ExportToXlsx });

        // These three values are the strings Filter switches on; "ALL" reaches its default branch
        // and filters nothing.
        repositoryItemRadioGroup1.Items.Add(new RadioGroupItem("POST", Resources.OriginalBudget));
        repositoryItemRadioGroup1.Items.Add(new RadioGroupItem("ADDITION", Resources.AdditionsBudget));
        repositoryItemRadioGroup1.Items.Add(new RadioGroupItem("ALL", Resources.All));

        btnExportXlsx.OnAsyncItemClick(BtnExportXlsx_ItemClickAsync);
    }

    #endregion Public Constructors

    #region Public Methods

    public void WithCommand(IProdCodeStatisticsViewCommand command)
    {
        _command = command;
    }

    /// <summary>
    /// Handlers are attached here, so unbound columns and custom summaries get no values before
    /// this runs; the data load finishes before the reports menu is built and the saved layout is
    /// applied last.
    /// </summary>
    protected override async Task ViewReadyAsync()
    {
        gridView1.CustomSummaryCalculate += GridView1_CustomSummaryCalculate;
        gridView1.CustomUnboundColumnData += GridView1_CustomUnboundColumnData;
        gridView1.CustomColumnSort += GridView1_CustomColumnSort;

        await WithProgressBarAsync(_command.ViewReadyAsync);

        btnExportXlsx.AddCustomReportsMenu(await _command.GetCustomReportsAsync(), null, t => WithProgressBarAsync(t)).DisposeWhen(this);

        _layoutManager.ApplyLayout(gridView1);
    }

    public override Task ReloadAsync()
    {
        return RefreshDataAsync();
    }

    /// <summary>
    /// Reruns the same command step as the initial load; ReloadAsync delegates here.
    /// </summary>
    public Task RefreshDataAsync()
    {
        return WithProgressBarAsync(_command.ViewReadyAsync);
    }

    /// <summary>
    /// btnShowRes is a check-style button; Filter calls this after every rebind so newly bound
    /// groups follow the button's current state.
    /// </summary>
    private void ToggleExpandAll()
    {
        if (btnShowRes.Down)
        {
            gridView1.ExpandAllGroups();
        }
        else
        {
            gridView1.CollapseAllGroups();
        }
    }

    private void Filter()
    {
        // Nothing is filtered until the setter has received a list.
        if (_prodCodeStat == null)
        {
            return;
        }

        IEnumerable<ProductionCodeStatistics> prodCodeStat = _prodCodeStat.AsEnumerable();

        // A non-string or null EditValue falls to the default branch and keeps both original and
        // addition rows.
        switch (radioPostsFrom.EditValue as string)
        {
            case "POST":
                prodCodeStat = prodCodeStat.Where(p => !p.IsAddition);
                break;

            case "ADDITION":
                prodCodeStat = prodCodeStat.Where(p => p.IsAddition);
                break;

            default:
                // Don't filter
                break;
        }

        //Filter optional
        if (!chkOptPosts.Checked)
        {
            // Unchecked excludes optional posts; checked keeps them.
            prodCodeStat = prodCodeStat.Where(p => !p.IsOptional);
        }

        // Rows sharing code, resource and tender flag merge into one with summed amounts, e.g. two
        // rows for code "A", resource "R" with PostCost 100 and 50 become one row with 150;
        // IsAddition and IsOptional are left at their defaults in the result.
        List<ProductionCodeStatistics> res = prodCodeStat
            .GroupBy(p => new { p.ProductionCode, p.ResourceName, p.IsTender })
            .Select(p => new ProductionCodeStatistics
                {
                    IsTender = p.Key.IsTender,
                    ProductionCode = p.Key.ProductionCode,
                    ResourceName = p.Key.ResourceName,
                    Quantity = p.Sum(w => w.Quantity),
                    PostCost = p.Sum(w => w.PostCost),
                    PostPrice = p.Sum(w => w.PostPrice),
                    Invoiced = p.Sum(w => w.Invoiced),
                    ContributionMargin = p.Sum(w => w.ContributionMargin),
                })
            .ToList();

        // Computed before the rebind below, so the handlers triggered by rebinding read totals for
        // the new rows.
        _totalCost = res.Sum(p => p.PostCost);
        _totalPrice = res.Sum(p => p.PostPrice);
        _totalMargin = res.Sum(p => p.ContributionMargin);

        bindSrcProdCodeStat.DataSource = res;

        ToggleExpandAll();
    }

    #endregion Private Methods

    #region Event Handlers

    /// <summary>
    /// If the Documents path is empty nothing happens; a missing folder is created before the
    /// dialog opens, and cancelling writes no file.
    /// </summary>
    private async Task BtnExportXlsx_ItemClickAsync(object sender, ItemClickEventArgs e)
    {
        string docFolder = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
        if (!string.IsNullOrEmpty(docFolder))
        {
            using var dlg = new SaveFileDialog
            {
                Filter = FileFilters.Xlsx,
                InitialDirectory = docFolder,
                FileName = await _command.GetFilenameAsync(),
            };
            if (!System.IO.Directory.Exists(docFolder))
            {
                System.IO.Directory.CreateDirectory(docFolder);
            }

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                gridView1.ExportToXlsx(dlg.FileName);
            }
        }
    }

    private void BtnShowRes_DownChanged(object sender, ItemClickEventArgs e)
    {
        ToggleExpandAll();
    }

    /// <summary>
    /// Copies the pending choice onto the bar item so its EditValueChanged handler, and thus
    /// Filter, sees the new selection.
    /// </summary>
    private void repositoryItemRadioGroup1_EditValueChanging(object sender, ChangingEventArgs e)
    {
        radioPostsFrom.EditValue = e.NewValue;
    }

    private void radioPostsFrom_EditValueChanged(object sender, EventArgs e)
    {
        Filter();
    }

    private void chkOptPosts_CheckedChanged(object sender, ItemClickEventArgs e)
    {
        Filter();
    }

    #endregion Event Handlers

    #region GridEvents

    /// <summary>
    /// colResProdCode shows the code, or Resources.Unspecified when it is null or empty, plus a
    /// price-request suffix for tender rows. colCostAllocationPercent is the row's share of total
    /// cost, e.g. PostCost 25 of _totalCost 200 gives 12.5; a zero total gives 0.
    /// </summary>
    private void GridView1_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
    {
        if (e.IsGetData)
        {
            if (e.Row is ProductionCodeStatistics row)
            {
                if (e.Column == colResProdCode)
                {
                    string mark = row.IsTender
                        ? " (" + Resources._PriceRequest + ")"
                        : string.Empty;
                    e.Value = (string.IsNullOrEmpty(row.ProductionCode)
                                  ? Resources.Unspecified
                                  : row.ProductionCode) + mark;
                }
                else if (e.Column == colCostAllocationPercent)
                {
                    e.Value = _totalCost != decimal.Zero
                                  ? row.PostCost / _totalCost * 100
                                  : decimal.Zero;
                }
            }
        }
    }

    /// <summary>
    /// Non-tender rows come first because false compares below true. Within the same flag, codes
    /// compare ordinally with null treated as empty; if either code is empty the result is negated,
    /// so "" against "B" flips from negative to positive and empty codes sort after named ones. Two
    /// empty codes stay 0. Handled is set only when both rows are ProductionCodeStatistics.
    /// </summary>
    private void GridView1_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
    {
        if (e.Column == colResProdCode)
        {
            if (e.RowObject1 is ProductionCodeStatistics row1 &&
                e.RowObject2 is ProductionCodeStatistics row2)
            {
                e.Result = row1.IsTender.CompareTo(row2.IsTender);

                if (e.Result == 0)
                {
                    e.Result = string.Compare(row1.ProductionCode ?? string.Empty,
                                              row2.ProductionCode ?? string.Empty,
                                              StringComparison.Ordinal);
                    if (string.IsNullOrEmpty(row1.ProductionCode) ||
                        string.IsNullOrEmpty(row2.ProductionCode))
                    {
                        e.Result *= -1;
                    }
                }

                e.Handled = true;
            }
        }
    }

    /// <summary>
    /// Only the Finalize stage sets a value. A group value is rebuilt from the bound rows that
    /// match the group row's ProductionCode and IsTender, not from the grid's own group rows. For
    /// example, group costs 100 and 50 with margins 30 and 15 give a markup of 45 / 150 × 100 = 30.
    /// Footer values use the stored totals, and every zero denominator yields 0.
    /// </summary>
    private void GridView1_CustomSummaryCalculate(object sender, CustomSummaryEventArgs e)
    {
        if (e.SummaryProcess == CustomSummaryProcess.Finalize)
        {
            if (e.Item is GridSummaryItem item)
            {
                if (item.FieldName == colMarkupPercent.FieldName)
                {
                    if (e.IsGroupSummary)
                    {
                        object val = e.Row;
                        if (val is ProductionCodeStatistics row)
                        {
                            var rows = this.ProdCodeStat.Where(
                                    p => p.ProductionCode == row.ProductionCode &&
                                         p.IsTender == row.IsTender)
                                .ToList();
                            decimal totalPostCost = rows.Sum(p => p.PostCost);

                            e.TotalValue = totalPostCost != decimal.Zero
                                               ? rows.Sum(p => p.ContributionMargin) /
                                                 totalPostCost * 100
                                               : decimal.Zero;
                        }
                    }
                    else if (e.IsTotalSummary)
                    {
                        e.TotalValue = _totalCost != decimal.Zero
                                           ? _totalMargin /
                                             _totalCost * 100
                                           : decimal.Zero;
                    }
                }
                else if (item.FieldName == this.colContributionMarginPercent.FieldName)
                {
                    if (e.IsGroupSummary)
                    {
                        object val = e.Row;
                        if (val is ProductionCodeStatistics row)
                        {
                            var rows = this.ProdCodeStat.Where(
                                    p => p.ProductionCode == row.ProductionCode &&
                                         p.IsTender == row.IsTender)
                                .ToList();
                            decimal totalPostPrice = rows.Sum(p => p.PostPrice);

                            // Contribution margin percent divides by price where markup divides by
                            // cost; the same numbers with prices 200 and 100 give 45 / 300 × 100 =
                            // 15.
                            e.TotalValue = totalPostPrice != decimal.Zero
                                               ? rows.Sum(p => p.ContributionMargin) /
                                                 totalPostPrice * 100
                                               : decimal.Zero;
                        }
                    }
                    else if (e.IsTotalSummary)
                    {
                        e.TotalValue = _totalPrice != decimal.Zero
                                           ? _totalMargin / _totalPrice * 100
                                           : decimal.Zero;
                    }
                }
                else if (item.FieldName == colCostAllocationPercent.FieldName)
                {
                    if (e.IsGroupSummary)
                    {
                        object val = e.Row;
                        if (val is ProductionCodeStatistics row)
                        {
                            decimal sum = this.ProdCodeStat.Where(
                                p => p.ProductionCode == row.ProductionCode &&
                                     p.IsTender == row.IsTender).Sum(p => p.PostCost);

                            e.TotalValue = _totalCost != decimal.Zero
                                               ? sum / _totalCost * 100
                                               : decimal.Zero;
                        }
                    }
                    else if (e.IsTotalSummary)
                    {
                        // Every row's share is taken from the same _totalCost, so the footer is
                        // set to 100 directly instead of summing the shares.
                        e.TotalValue = 100;
                    }
                }
            }
        }
    }

    #endregion GridEvents

    #region IDisposable

    /// <summary>
    /// Disposes the designer container that owns the bar manager and binding source, then the base
    /// control.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #endregion IDisposable

    #region Component Designer generated code

    private IContainer components;
    private BarManager barManager1;
    private Bar bar1;
    private BarDockControl barDockControlTop;
    private BarDockControl barDockControlBottom;
    private BarDockControl barDockControlLeft;
    private BarDockControl barDockControlRight;
    private GridControl gridControl1;
    private GridView gridView1;
    private BindingSource bindSrcProdCodeStat;
    private GridColumn colContributionMargin;
    private GridColumn colMarkupPercent;
    private GridColumn colPostCost;
    private GridColumn colPostPrice;
    private GridColumn colQuantity;
    private GridColumn colResProdCode;
    private GridColumn colResName;
    private BarButtonItem btnShowRes;
    private BarButtonItem btnExportXlsx;
    private GridColumn colInvoiced;
    private BarEditItem radioPostsFrom;
    private RepositoryItemRadioGroup repositoryItemRadioGroup1;
    private GridColumn colCostAllocationPercent;
    private BarCheckItem chkOptPosts;
    private GridColumn colContributionMarginPercent;

    /// <summary>
    /// Sets radioPostsFrom to "POST" initially and binds the grid to a BindingSource whose
    /// DataSource is a type until Filter assigns a list. It groups by one column, sorts
    /// colResProdCode with the custom comparer, and disables editing and user sorting and grouping.
    /// The unbound field names are filled by GridView1_CustomUnboundColumnData, and summary types
    /// and formats come from localized resources.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        ComponentResourceManager resources = new LocalizedComponentResourceManager(typeof(ProdCodeStatisticsView));
        barManager1 = new BarManager(components);
        bar1 = new Bar();
        btnExportXlsx = new BarButtonItem();
        btnShowRes = new BarButtonItem();
        radioPostsFrom = new BarEditItem();
        repositoryItemRadioGroup1 = new RepositoryItemRadioGroup();
        chkOptPosts = new BarCheckItem();
        barDockControlTop = new BarDockControl();
        barDockControlBottom = new BarDockControl();
        barDockControlLeft = new BarDockControl();
        barDockControlRight = new BarDockControl();
        gridControl1 = new GridControl();
        bindSrcProdCodeStat = new BindingSource(components);
        gridView1 = new GridView();
        colResProdCode = new GridColumn();
        colResName = new GridColumn();
        colPostCost = new GridColumn();
        colCostAllocationPercent = new GridColumn();
        colMarkupPercent = new GridColumn();
        colContributionMarginPercent = new GridColumn();
        colContributionMargin = new GridColumn();
        colPostPrice = new GridColumn();
        colInvoiced = new GridColumn();
        colQuantity = new GridColumn();
        ((ISupportInitialize)barManager1).BeginInit();
        ((ISupportInitialize)repositoryItemRadioGroup1).BeginInit();
        ((ISupportInitialize)gridControl1).BeginInit();
        ((ISupportInitialize)bindSrcProdCodeStat).BeginInit();
        ((ISupportInitialize)gridView1).BeginInit();
        SuspendLayout();
        // 
        // barManager1
        // 
        barManager1.Bars.AddRange(new Bar[] { bar1 });
        barManager1.DockControls.Add(barDockControlTop);
        barManager1.DockControls.Add(barDockControlBottom);
        barManager1.DockControls.Add(barDockControlLeft);
        barManager1.DockControls.Add(barDockControlRight);
        barManager1.Form = this;
        barManager1.Items.AddRange(new BarItem[] { btnShowRes, btnExportXlsx, radioPostsFrom, chkOptPosts });
        barManager1.MaxItemId = 5;
        barManager1.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemRadioGroup1 });
        // 
        // bar1
        // 
        bar1.BarItemHorzIndent = 10;
        bar1.BarName = "Tools";
        bar1.DockCol = 0;
        bar1.DockRow = 0;
        bar1.DockStyle = BarDockStyle.Top;
        bar1.LinksPersistInfo.AddRange(new LinkPersistInfo[]
        {
            new LinkPersistInfo(btnExportXlsx),
            new LinkPersistInfo(btnShowRes),
            new LinkPersistInfo(radioPostsFrom),
            new LinkPersistInfo(chkOptPosts)
        });
        bar1.OptionsBar.AllowQuickCustomization = false;
        bar1.OptionsBar.DisableClose = true;
        bar1.OptionsBar.DisableCustomization = true;
        bar1.OptionsBar.DrawDragBorder = false;
        bar1.OptionsBar.UseWholeRow = true;
        resources.ApplyResources(bar1, "bar1");
        // 
        // btnExportXlsx
        // 
        resources.ApplyResources(btnExportXlsx, "btnExportXlsx");
        btnExportXlsx.Id = 2;
        btnExportXlsx.ImageOptions.Image = (Image)resources.GetObject("btnExportXlsx.ImageOptions.Image");
        btnExportXlsx.ImageOptions.LargeImage = (Image)resources.GetObject("btnExportXlsx.ImageOptions.LargeImage");
        btnExportXlsx.Name = "btnExportXlsx";
        btnExportXlsx.PaintStyle = BarItemPaintStyle.CaptionGlyph;
        // 
        // btnShowRes
        // 
        btnShowRes.ButtonStyle = BarButtonStyle.Check;
        resources.ApplyResources(btnShowRes, "btnShowRes");
        btnShowRes.Id = 1;
        btnShowRes.Name = "btnShowRes";
        btnShowRes.DownChanged += BtnShowRes_DownChanged;
        // 
        // radioPostsFrom
        // 
        resources.ApplyResources(radioPostsFrom, "radioPostsFrom");
        radioPostsFrom.Edit = repositoryItemRadioGroup1;
        radioPostsFrom.EditValue = "POST";
        radioPostsFrom.Id = 3;
        radioPostsFrom.Name = "radioPostsFrom";
        radioPostsFrom.PaintStyle = BarItemPaintStyle.Caption;
        radioPostsFrom.EditValueChanged += radioPostsFrom_EditValueChanged;
        // 
        // repositoryItemRadioGroup1
        // 
        repositoryItemRadioGroup1.BorderStyle = BorderStyles.NoBorder;
        repositoryItemRadioGroup1.ItemHorzAlignment = RadioItemHorzAlignment.Near;
        repositoryItemRadioGroup1.Name = "repositoryItemRadioGroup1";
        repositoryItemRadioGroup1.EditValueChanging += repositoryItemRadioGroup1_EditValueChanging;
        // 
        // chkOptPosts
        // 
        resources.ApplyResources(chkOptPosts, "chkOptPosts");
        chkOptPosts.CheckBoxVisibility = CheckBoxVisibility.BeforeText;
        chkOptPosts.Id = 4;
        chkOptPosts.Name = "chkOptPosts";
        chkOptPosts.CheckedChanged += chkOptPosts_CheckedChanged;
        // 
        // barDockControlTop
        // 
        barDockControlTop.CausesValidation = false;
        resources.ApplyResources(barDockControlTop, "barDockControlTop");
        barDockControlTop.Manager = barManager1;
        // 
        // barDockControlBottom
        // 
        barDockControlBottom.CausesValidation = false;
        resources.ApplyResources(barDockControlBottom, "barDockControlBottom");
        barDockControlBottom.Manager = barManager1;
        // 
        // barDockControlLeft
        // 
        barDockControlLeft.CausesValidation = false;
        resources.ApplyResources(barDockControlLeft, "barDockControlLeft");
        barDockControlLeft.Manager = barManager1;
        // 
        // barDockControlRight
        // 
        barDockControlRight.CausesValidation = false;
        resources.ApplyResources(barDockControlRight, "barDockControlRight");
        barDockControlRight.Manager = barManager1;
        // 
        // gridControl1
        // 
        gridControl1.DataSource = bindSrcProdCodeStat;
        resources.ApplyResources(gridControl1, "gridControl1");
        gridControl1.MainView = gridView1;
        gridControl1.MenuManager = barManager1;
        gridControl1.Name = "gridControl1";
        gridControl1.ViewCollection.AddRange(new BaseView[] { gridView1 });
        // 
        // bindSrcProdCodeStat
        // 
        bindSrcProdCodeStat.DataSource = typeof(ProductionCodeStatistics);
        // 
        // gridView1
        // 
        gridView1.Columns.AddRange(new GridColumn[]
        {
            colResProdCode,
            colResName,
            colPostCost,
            colCostAllocationPercent,
            colMarkupPercent,
            colContributionMarginPercent,
            colContributionMargin,
            colPostPrice,
            colInvoiced,
            colQuantity
        });
        gridView1.GridControl = gridControl1;
        gridView1.GroupCount = 1;
        resources.ApplyResources(gridView1, "gridView1");
        gridView1.GroupSummary.AddRange(new GridSummaryItem[]
        {
            new GridGroupSummaryItem((SummaryItemType)resources.GetObject("gridView1.GroupSummary"), resources.GetString("gridView1.GroupSummary1"), colQuantity, resources.GetString("gridView1.GroupSummary2")),
            new GridGroupSummaryItem((SummaryItemType)resources.GetObject("gridView1.GroupSummary3"), resources.GetString("gridView1.GroupSummary4"), colPostCost, resources.GetString("gridView1.GroupSummary5")),
            new GridGroupSummaryItem((SummaryItemType)resources.GetObject("gridView1.GroupSummary6"), resources.GetString("gridView1.GroupSummary7"), colPostPrice, resources.GetString("gridView1.GroupSummary8")),
            new GridGroupSummaryItem((SummaryItemType)resources.GetObject("gridView1.GroupSummary9"), resources.GetString("gridView1.GroupSummary10"), colContributionMargin, resources.GetString("gridView1.GroupSummary11")),
            new GridGroupSummaryItem((SummaryItemType)resources.GetObject("gridView1.GroupSummary12"), resources.GetString("gridView1.GroupSummary13"), colMarkupPercent, resources.GetString("gridView1.GroupSummary14")),
            new GridGroupSummaryItem((SummaryItemType)resources.GetObject("gridView1.GroupSummary15"), resources.GetString("gridView1.GroupSummary16"), colContributionMarginPercent, resources.GetString("gridView1.GroupSummary17")),
            new GridGroupSummaryItem((SummaryItemType)resources.GetObject("gridView1.GroupSummary18"), resources.GetString("gridView1.GroupSummary19"), colInvoiced, resources.GetString("gridView1.GroupSummary20")),
            new GridGroupSummaryItem((SummaryItemType)resources.GetObject("gridView1.GroupSummary21"), resources.GetString("gridView1.GroupSummary22"), colCostAllocationPercent, resources.GetString("gridView1.GroupSummary23"))
        });
        gridView1.Name = "gridView1";
        gridView1.OptionsBehavior.Editable = false;
        gridView1.OptionsBehavior.ReadOnly = true;
        gridView1.OptionsCustomization.AllowGroup = false;
        gridView1.OptionsCustomization.AllowSort = false;
        gridView1.OptionsDetail.EnableMasterViewMode = false;
        gridView1.OptionsView.AllowCellMerge = true;
        gridView1.OptionsView.GroupFooterShowMode = GroupFooterShowMode.VisibleAlways;
        gridView1.OptionsView.ShowFooter = true;
        gridView1.OptionsView.ShowGroupPanel = false;
        gridView1.SortInfo.AddRange(new GridColumnSortInfo[]
        {
            new GridColumnSortInfo(colResProdCode, ColumnSortOrder.Ascending)
        });
        // 
        // colResProdCode
        // 
        resources.ApplyResources(colResProdCode, "colResProdCode");
        colResProdCode.FieldName = "UnboundProductionCode";
        colResProdCode.Name = "colResProdCode";
        colResProdCode.SortMode = ColumnSortMode.Custom;
        colResProdCode.UnboundDataType = typeof(string);
        // 
        // colResName
        // 
        resources.ApplyResources(colResName, "colResName");
        colResName.FieldName = "ResourceName";
        colResName.FieldNameSortGroup = "IsTender";
        colResName.Name = "colResName";
        colResName.OptionsColumn.AllowMerge = DefaultBoolean.False;
        // 
        // colPostCost
        // 
        resources.ApplyResources(colPostCost, "colPostCost");
        colPostCost.DisplayFormat.FormatString = "n2";
        colPostCost.DisplayFormat.FormatType = FormatType.Numeric;
        colPostCost.FieldName = "PostCost";
        colPostCost.Name = "colPostCost";
        colPostCost.OptionsColumn.AllowMerge = DefaultBoolean.False;
        colPostCost.Summary.AddRange(new GridSummaryItem[]
        {
            new GridColumnSummaryItem((SummaryItemType)resources.GetObject("colPostCost.Summary"), resources.GetString("colPostCost.Summary1"), resources.GetString("colPostCost.Summary2"))
        });
        // 
        // colCostAllocationPercent
        // 
        resources.ApplyResources(colCostAllocationPercent, "colCostAllocationPercent");
        colCostAllocationPercent.DisplayFormat.FormatString = "n2";
        colCostAllocationPercent.DisplayFormat.FormatType = FormatType.Numeric;
        colCostAllocationPercent.FieldName = "UnboundCostAllocationPercent";
        colCostAllocationPercent.Name = "colCostAllocationPercent";
        colCostAllocationPercent.OptionsColumn.AllowMerge = DefaultBoolean.False;
        colCostAllocationPercent.Summary.AddRange(new GridSummaryItem[]
        {
            new GridColumnSummaryItem((SummaryItemType)resources.GetObject("colCostAllocationPercent.Summary"), resources.GetString("colCostAllocationPercent.Summary1"), resources.GetString("colCostAllocationPercent.Summary2"))
        });
        colCostAllocationPercent.UnboundDataType = typeof(decimal);
        // 
        // colMarkupPercent
        // 
        resources.ApplyResources(colMarkupPercent, "colMarkupPercent");
        colMarkupPercent.DisplayFormat.FormatString = "n2";
        colMarkupPercent.DisplayFormat.FormatType = FormatType.Numeric;
        colMarkupPercent.FieldName = "MarkupPercent";
        colMarkupPercent.Name = "colMarkupPercent";
        colMarkupPercent.OptionsColumn.AllowMerge = DefaultBoolean.False;
        colMarkupPercent.Summary.AddRange(new GridSummaryItem[]
        {
            new GridColumnSummaryItem((SummaryItemType)resources.GetObject("colMarkupPercent.Summary"), resources.GetString("colMarkupPercent.Summary1"), resources.GetString("colMarkupPercent.Summary2"))
        });
        // 
        // colContributionMarginPercent
        // 
        resources.ApplyResources(colContributionMarginPercent, "colContributionMarginPercent");
        colContributionMarginPercent.DisplayFormat.FormatString = "n2";
        colContributionMarginPercent.DisplayFormat.FormatType = FormatType.Numeric;
        colContributionMarginPercent.FieldName = "ContributionMarginPercent";
        colContributionMarginPercent.Name = "colContributionMarginPercent";
        colContributionMarginPercent.OptionsColumn.AllowMerge = DefaultBoolean.False;
        colContributionMarginPercent.Summary.AddRange(new GridSummaryItem[]
        {
            new GridColumnSummaryItem((SummaryItemType)resources.GetObject("colContributionMarginPercent.Summary"), resources.GetString("colContributionMarginPercent.Summary1"), resources.GetString("colContributionMarginPercent.Summary2"))
        });
        // 
        // colContributionMargin
        // 
        resources.ApplyResources(colContributionMargin, "colContributionMargin");
        colContributionMargin.DisplayFormat.FormatString = "n2";
        colContributionMargin.DisplayFormat.FormatType = FormatType.Numeric;
        colContributionMargin.FieldName = "ContributionMargin";
        colContributionMargin.Name = "colContributionMargin";
        colContributionMargin.OptionsColumn.AllowMerge = DefaultBoolean.False;
        colContributionMargin.Summary.AddRange(new GridSummaryItem[]
        {
            new GridColumnSummaryItem((SummaryItemType)resources.GetObject("colContributionMargin.Summary"), resources.GetString("colContributionMargin.Summary1"), resources.GetString("colContributionMargin.Summary2"))
        });
        // 
        // colPostPrice
        // 
        resources.ApplyResources(colPostPrice, "colPostPrice");
        colPostPrice.DisplayFormat.FormatString = "n2";
        colPostPrice.DisplayFormat.FormatType = FormatType.Numeric;
        colPostPrice.FieldName = "PostPrice";
        colPostPrice.Name = "colPostPrice";
        colPostPrice.OptionsColumn.AllowMerge = DefaultBoolean.False;
        colPostPrice.Summary.AddRange(new GridSummaryItem[]
        {
            new GridColumnSummaryItem((SummaryItemType)resources.GetObject("colPostPrice.Summary"), resources.GetString("colPostPrice.Summary1"), resources.GetString("colPostPrice.Summary2"))
        });
        // 
        // colInvoiced
        // 
        resources.ApplyResources(colInvoiced, "colInvoiced");
        colInvoiced.DisplayFormat.FormatString = "n2";
        colInvoiced.DisplayFormat.FormatType = FormatType.Numeric;
        colInvoiced.FieldName = "Invoiced";
        colInvoiced.Name = "colInvoiced";
        colInvoiced.OptionsColumn.AllowMerge = DefaultBoolean.False;
        colInvoiced.Summary.AddRange(new GridSummaryItem[]
        {
            new GridColumnSummaryItem((SummaryItemType)resources.GetObject("colInvoiced.Summary"), resources.GetString("colInvoiced.Summary1"), resources.GetString("colInvoiced.Summary2"))
        });
        // 
        // colQuantity
        // 
        resources.ApplyResources(colQuantity, "colQuantity");
        colQuantity.DisplayFormat.FormatString = "n2";
        colQuantity.DisplayFormat.FormatType = FormatType.Numeric;
        colQuantity.FieldName = "Quantity";
        colQuantity.Name = "colQuantity";
        colQuantity.OptionsColumn.AllowMerge = DefaultBoolean.False;
        colQuantity.Summary.AddRange(new GridSummaryItem[]
        {
            new GridColumnSummaryItem((SummaryItemType)resources.GetObject("colQuantity.Summary"), resources.GetString("colQuantity.Summary1"), resources.GetString("colQuantity.Summary2"))
        });
        // 
        // ProdCodeStatisticsView
        // 
        resources.ApplyResources(this, "$this");
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(gridControl1);
        Controls.Add(barDockControlLeft);
        Controls.Add(barDockControlRight);
        Controls.Add(barDockControlBottom);
        Controls.Add(barDockControlTop);
        Name = "ProdCodeStatisticsView";
        ((ISupportInitialize)barManager1).EndInit();
        ((ISupportInitialize)repositoryItemRadioGroup1).EndInit();
        ((ISupportInitialize)gridControl1).EndInit();
        ((ISupportInitialize)bindSrcProdCodeStat).EndInit();
        ((ISupportInitialize)gridView1).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion Component Designer generated code
}
