/*
 * Shows cost-group statistics in a banded summary grid with related tabs, and passes loading,
 * printing, custom reports and help to an injected command object. The full list arrives through
 * the CostGroupStats setter. FilterSummary then picks the rows for the show mode chosen with the
 * OWN/SUB toggle buttons and the hours-only toggle, drops rows that are zero in every listed cost
 * and price, sorts them, binds them to bindSrcStatCostGroup and runs FillGrids. Focus changes in
 * the summary grid also run FillGrids. The custom total for the margin-percent column is worked
 * out from the same filtered list, so it matches the visible rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Data.Helpers;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraTab.ViewInfo;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Controls.Services;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Infrastructure.Reporting;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Statistics.Properties;

namespace Misazo.MeldeVan.Statistics.Views.CostGroupStatistics;

[Localization("cc167f39-fb1a-49bf-be86-295f6268e8d0")]
public partial class CostGroupStatisticsView : UserControlWithProgressBar, ICostGroupStatisticsView
{
    /// <summary>
    /// Used only in ViewReadyAsync, after the data has loaded, to apply stored layouts to the grid
    /// views.
    /// </summary>
    private readonly ILayoutManager _layoutManager;
    /// <summary>
    /// Holds the full, unfiltered list from the CostGroupStats setter. It starts empty, so a toggle
    /// click before any data arrives still runs FilterSummary, and FindAll on the empty list binds
    /// an empty result.
    /// </summary>
    private List<StatCostGroup> _costGroupStats = [];
    /// <summary>
    /// Not readonly, because WithCommand can replace it. The click handlers wired in the
    /// constructor read this field at click time, so a replacement takes effect without rewiring.
    /// </summary>
    private ICostGroupStatisticsViewCommand _command;

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.SplitContainer splitContainer1;
    private DevExpress.XtraGrid.GridControl gridControl1;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDescription3;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOriginalCost;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOriginalPrice;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAdjustedCost;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAdjustedPrice;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRealCost;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colLeftToProduceCost;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPrognosedCost;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colContributionMargin;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colContributionMarginPercent;
    private DevExpress.XtraEditors.TextEdit textEdit1;
    private DevExpress.XtraEditors.TextEdit textEdit3;
    private DevExpress.XtraEditors.TextEdit textEdit8;
    private DevExpress.XtraEditors.TextEdit textEdit2;
    private DevExpress.XtraEditors.TextEdit textEdit5;
    private DevExpress.XtraEditors.TextEdit textEdit4;
    private DevExpress.XtraEditors.TextEdit textEdit7;
    private DevExpress.XtraEditors.TextEdit textEdit6;
    private DevExpress.XtraEditors.TextEdit textEdit12;
    private DevExpress.XtraEditors.TextEdit textEdit11;
    private DevExpress.XtraEditors.TextEdit textEdit9;
    private DevExpress.XtraEditors.TextEdit textEdit10;
    private DevExpress.XtraEditors.TextEdit textEdit17;
    private DevExpress.XtraEditors.TextEdit textEdit16;
    private DevExpress.XtraEditors.TextEdit textEdit14;
    private DevExpress.XtraEditors.TextEdit textEdit38;
    private DevExpress.XtraEditors.TextEdit textEdit37;
    private DevExpress.XtraEditors.TextEdit textEdit36;
    private DevExpress.XtraEditors.TextEdit textEdit35;
    private DevExpress.XtraEditors.TextEdit textEdit34;
    private DevExpress.XtraEditors.TextEdit textEdit33;
    private DevExpress.XtraEditors.TextEdit textEdit32;
    private DevExpress.XtraEditors.TextEdit textEdit31;
    private DevExpress.XtraEditors.TextEdit textEdit30;
    private DevExpress.XtraEditors.TextEdit textEdit29;
    private DevExpress.XtraEditors.TextEdit textEdit28;
    private DevExpress.XtraEditors.TextEdit textEdit19;
    private DevExpress.XtraEditors.TextEdit textEdit27;
    private DevExpress.XtraEditors.TextEdit textEdit18;
    private DevExpress.XtraEditors.TextEdit textEdit26;
    private DevExpress.XtraEditors.TextEdit textEdit25;
    private DevExpress.XtraEditors.TextEdit textEdit23;
    private DevExpress.XtraEditors.TextEdit textEdit21;
    private DevExpress.XtraEditors.TextEdit textEdit20;
    private DevExpress.XtraGrid.GridControl stedcoderBudgetGridControl;
    private DevExpress.XtraGrid.GridControl stedcoderAdditionGridControl;
    private DevExpress.XtraGrid.GridControl stedcoderHoursGridControl;
    private DevExpress.XtraGrid.GridControl gridRealHours;
    private DevExpress.Utils.ToolTipController toolTipController1;
    private DevExpress.XtraGrid.Columns.GridColumn colCorrectedCost;
    private DevExpress.XtraGrid.Columns.GridColumn colCorrectedPrice;
    private DevExpress.XtraGrid.Columns.GridColumn colDescription;
    private DevExpress.XtraGrid.Columns.GridColumn colLeftToProduceCost1;
    private DevExpress.XtraGrid.Columns.GridColumn colOriginalCost1;
    private DevExpress.XtraGrid.Columns.GridColumn colOriginalPrice1;
    private DevExpress.XtraGrid.Columns.GridColumn colPostNr;
    private DevExpress.XtraGrid.Columns.GridColumn colProducedCost;
    private DevExpress.XtraGrid.Columns.GridColumn colAddition;
    private DevExpress.XtraGrid.Columns.GridColumn colAdditionsCost;
    private DevExpress.XtraGrid.Columns.GridColumn colAdditionsPrice;
    private DevExpress.XtraGrid.Columns.GridColumn colDescription1;
    private DevExpress.XtraGrid.Columns.GridColumn colLeftToProduce;
    private DevExpress.XtraGrid.Columns.GridColumn colProducedPrice;
    private DevExpress.XtraGrid.Columns.GridColumn colStatus;
    private DevExpress.XtraBars.BarManager barManager1;
    private DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup repositoryItemRadioGroup1;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
    private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl2;
    private DevExpress.XtraBars.Bar bar1;
    private DevExpress.XtraGrid.Columns.GridColumn colCalcOriginalQuantity;
    private DevExpress.XtraGrid.Columns.GridColumn colCalcCorrectionQuantity;
    private DevExpress.XtraGrid.Columns.GridColumn colCalcAdditionsQuantity;
    private DevExpress.XtraGrid.Columns.GridColumn colCalcAdjustedQuantity;
    private DevExpress.XtraGrid.Columns.GridColumn colCalcOriginalCost;
    private DevExpress.XtraGrid.Columns.GridColumn colCalcCorrectionCost;
    private DevExpress.XtraGrid.Columns.GridColumn colCalcAdditionsCost;
    private DevExpress.XtraGrid.Columns.GridColumn colCalcAdjustedCost;
    private DevExpress.XtraGrid.Columns.GridColumn colCalcProducedCost;
    private DevExpress.XtraGrid.Columns.GridColumn colCalcLeftToProduce;
    private DevExpress.XtraBars.BarButtonItem barButtonPrint;
    private DevExpress.XtraBars.BarButtonItem barButtonItem2;
    private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
    private DevExpress.XtraTab.XtraTabPage tabCostGroup;
    private DevExpress.XtraTab.XtraTabPage tabBudgetPosts;
    private DevExpress.XtraTab.XtraTabPage tabAdditionPosts;
    private DevExpress.XtraTab.XtraTabPage tabTimework;
    private DevExpress.XtraTab.XtraTabPage tabCalc;
    /// <summary>
    /// Its DataSource is replaced by FilterSummary with the filtered, sorted list. Its Current is
    /// the focused summary row, and the CostGroupStats getter reads its list back.
    /// </summary>
    private System.Windows.Forms.BindingSource bindSrcStatCostGroup;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colProducedCost2;
    private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
    private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
    private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
    private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
    private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
    private System.Windows.Forms.BindingSource bindSrcStatCostGroupCurrent;
    private System.Windows.Forms.BindingSource bindSrcStatCostGroupAll;
    private System.Windows.Forms.BindingSource bindSrcBudgetPosts;
    private System.Windows.Forms.BindingSource bindSrcAdditionPosts;
    private System.Windows.Forms.BindingSource bindSrcStatCostGroupCalc;
    private DevExpress.XtraGrid.Columns.GridColumn colResourceGroupName;
    private DevExpress.XtraGrid.Columns.GridColumn colCalcHoursCost;
    private System.Windows.Forms.BindingSource bindSrcRealHours;
    private DevExpress.XtraGrid.Columns.GridColumn colYear;
    private DevExpress.XtraGrid.Columns.GridColumn colWeek;
    private DevExpress.XtraGrid.Columns.GridColumn colWorkerHours;
    private DevExpress.XtraGrid.Columns.GridColumn colWorkerCost;
    private DevExpress.XtraGrid.Columns.GridColumn colMachineHours;
    private DevExpress.XtraGrid.Columns.GridColumn colMachineCost;
    private DevExpress.XtraGrid.Columns.GridColumn colTotalCost;
    /// <summary>
    /// The ALL, OWN and SUB buttons are toggles read by SummaryType, which checks only the Down
    /// state of OWN and SUB; All results whenever neither of those is down.
    /// </summary>
    private DevExpress.XtraBars.BarButtonItem btnALL;
    private DevExpress.XtraBars.BarButtonItem btnOWN;
    private DevExpress.XtraBars.BarButtonItem btnSUB;
    private DevExpress.XtraTab.XtraTabPage tabInvoiceList;
    private DevExpress.XtraGrid.GridControl gridInvoceList;
    private System.Windows.Forms.BindingSource bindSrcStatIncomingInvoice;
    private DevExpress.XtraGrid.Columns.GridColumn colCustomerName;
    private DevExpress.XtraGrid.Columns.GridColumn colAmount;
    private DevExpress.XtraGrid.Columns.GridColumn colInvoiceNr;
    private DevExpress.XtraGrid.Columns.GridColumn colInvoiceDate;
    private DevExpress.XtraEditors.TextEdit textEdit40;
    private DevExpress.XtraEditors.TextEdit textEdit39;
    private DevExpress.XtraBars.BarButtonItem btnExportToExcel;
    /// <summary>
    /// Counts toward OnlyHours only when it is both Down and Enabled. FilterSummary disables it and
    /// releases it in Sub mode.
    /// </summary>
    private DevExpress.XtraBars.BarButtonItem butHours;
    private DevExpress.XtraLayout.LayoutControl layoutControl1;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
    private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem1;
    private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem2;
    private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem3;
    private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem4;
    private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem5;
    private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem6;
    private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem7;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
    private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem8;
    private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem10;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
    private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem12;
    private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem14;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
    private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem17;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
    private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem18;
    private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem20;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem33;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem34;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem35;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem36;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem37;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem38;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem39;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem40;
    private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem21;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem41;
    private DevExpress.XtraEditors.LabelControl labelControl5;
    private DevExpress.XtraEditors.LabelControl labelControl4;
    private DevExpress.XtraEditors.LabelControl labelControl3;
    private DevExpress.XtraEditors.LabelControl labelControl2;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem42;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem43;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem44;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem45;
    private Misazo.MeldeVan.Controls.BandedGridView bandedGridView1;
    private Misazo.MeldeVan.Controls.GridView gridView1;
    private Misazo.MeldeVan.Controls.GridView gridView2;
    private Misazo.MeldeVan.Controls.GridView gridView3;
    private Misazo.MeldeVan.Controls.GridView gridView4;
    private Misazo.MeldeVan.Controls.GridView gridView5;
    /// <summary>
    /// Its visibility is set by HasWrongAdditions, and a click runs the command's wrong-addition
    /// printing.
    /// </summary>
    private DevExpress.XtraBars.BarButtonItem btnWrongAdditions;

    /// <summary>
    /// Both dependencies are stored before InitializeComponent, so they are already set when the
    /// designer-built controls come up.
    /// </summary>
    public CostGroupStatisticsView(ILayoutManager layoutManager, ICostGroupStatisticsViewCommand command)
    {
        _layoutManager = layoutManager;
        _command = command;
        
        InitializeComponent();
        // The export tooltip is built in code, with its text taken from the localized Resources.
        btnExportToExcel.SuperTip = new SuperToolTip();
        btnExportToExcel.SuperTip.Items.Add(new ToolTipItem { Text = Resources.ExportToXlsx});
        
        // The print button is wired to the async handler through the shared OnAsyncItemClick
        // extension.
        barButtonPrint.OnAsyncItemClick(barButtonPrint_ItemClickAsync,true);
        // The lambda reads _command when clicked rather than when wired, so a command set later
        // through WithCommand is the one called.
        btnWrongAdditions.OnAsyncItemClick((_, _) => _command.PrintWrongAdditionAsync(), true);
    }

    /// <summary>
    /// Swaps the command object; handlers that are already wired pick it up on their next click
    /// because they read the field.
    /// </summary>
    public void WithCommand(ICostGroupStatisticsViewCommand command)
    {
        _command = command;
    }
    
    /// <summary>
    /// The getter returns the stored list only when it is empty. Otherwise it returns the list
    /// bound by FilterSummary, which is the filtered and sorted subset, not the full list. Example:
    /// with 10 stats of which 3 are Own and non-zero, in Own mode the getter returns those 3. The
    /// cast relies on FilterSummary always binding a List&lt;StatCostGroup&gt;.
    /// </summary>
    public List<StatCostGroup> CostGroupStats
    {
        get => _costGroupStats.Count <= 0 
            ? _costGroupStats 
            : (List<StatCostGroup>)bindSrcStatCostGroup.DataSource;
            
       
        set
        {
            // Storing the new list and filtering at once keeps the bound grid in step with every
            // assignment.
            _costGroupStats = value;
            FilterSummary();
        } 
    }

    public bool HasWrongAdditions
    {
        // Write-only: true shows the wrong-additions button at all times, false hides it.
        set =>  btnWrongAdditions.Visibility = value ? BarItemVisibility.Always : BarItemVisibility.Never;
    }

  

    /// <summary>
    /// The focused row of the summary binding; BindingSource.Current is null when the bound list
    /// has no rows.
    /// </summary>
    private StatCostGroup CurrentSummaryCostGroup => (StatCostGroup)bindSrcStatCostGroup.Current;

    /// <summary>
    /// OWN is checked before SUB, so if both are down the mode is Own. If neither is down the mode
    /// is All, whatever state btnALL is in.
    /// </summary>
    public StatisticShowMode SummaryType => btnOWN.Down
        ? StatisticShowMode.Own
        : btnSUB.Down 
            ? StatisticShowMode.Sub    
            : StatisticShowMode.All;

    /// <summary>
    /// True only when the hours toggle is both pressed and enabled. FilterSummary clears Down
    /// whenever it disables the toggle, so in Sub mode this is false.
    /// </summary>
    public bool OnlyHours => butHours.Down && butHours.Enabled;

    

    #region Events
    
    /// <summary>
    /// Order matters: the command loads the data under the progress bar first, then saved layouts
    /// are applied to the views, and only then is the custom-reports menu built from the reports
    /// the command returns.
    /// </summary>
    protected override async Task ViewReadyAsync()
    {
        await WithProgressBarAsync(_command.ViewReadyAsync);
        _layoutManager.ApplyLayout(gridView1);
        _layoutManager.ApplyLayout(gridView2);
        _layoutManager.ApplyLayout(gridView3);
        _layoutManager.ApplyLayout(gridView4);
        _layoutManager.ApplyLayout(bandedGridView1);

        // Each custom report action is wrapped in WithProgressBarAsync so it runs with the
        // progress bar. The object AddCustomReportsMenu returns is passed to DisposeWhen with this
        // control.
        barButtonPrint.AddCustomReportsMenu((await _command.GetCustomReportsAsync()), null, t => WithProgressBarAsync(t))
            .DisposeWhen(this);
    }

    /// <summary>
    /// Reruns only the command's load under the progress bar; layouts and the reports menu are not
    /// set up again.
    /// </summary>
    public override Task ReloadAsync() => WithProgressBarAsync(_command.ViewReadyAsync);
    
    /// <summary>
    /// Moving the focused summary row runs FillGrids so the other grids follow the new row.
    /// </summary>
    private void bandedGridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
    {
        FillGrids();
    }

    /// <summary>
    /// Only the finalize pass of the total summary for the margin-percent column is handled; every
    /// other summary keeps its normal calculation.
    /// </summary>
    private void bandedGridView1_CustomSummaryCalculate(object sender, CustomSummaryEventArgs e)
    {
        if (e.IsTotalSummary && e.SummaryProcess == CustomSummaryProcess.Finalize && e.Item == colContributionMarginPercent.SummaryItem)
        {
            // CostGroupStats returns the bound, filtered rows here, so the total covers only the
            // rows the grid shows.
            var sumPrognosedCost = CostGroupStats.Sum(p => p.PrognosedCost);
            var sumAdjustedPricePrice = CostGroupStats.Sum(p => p.AdjustedPrice);
            // Computes (1 - prognosed / adjusted price) * 100 over the sums. Example: prognosed 80
            // and adjusted price 100 give (1 - 0.8) * 100 = 20. A sum of zero or less gives 0,
            // which guards the division.
            e.TotalValue = sumAdjustedPricePrice > 0 ? (1 - sumPrognosedCost / sumAdjustedPricePrice) * 100 : 0;
        }
    }

    /// <summary>
    /// All four toggle handlers just rerun FilterSummary, which rereads every button state, so the
    /// handler for a given button makes no difference.
    /// </summary>
    private void btnALL_ItemClick(object sender, ItemClickEventArgs e)
    {
        FilterSummary();
    }

    private void btnOWN_ItemClick(object sender, ItemClickEventArgs e)
    {
        FilterSummary();
    }

    private void btnSUB_ItemClick(object sender, ItemClickEventArgs e)
    {
        FilterSummary();
    }
    
    private void butHours_ItemClick(object sender, ItemClickEventArgs e)
    {
        FilterSummary();
    }
    

    #endregion

   

    

   

    /// <summary>
    /// Printing is left wholly to the command; the constructor wires this through the async click
    /// extension.
    /// </summary>
    private Task barButtonPrint_ItemClickAsync(object sender, ItemClickEventArgs e)
    {
        return _command.PrintAsync();
    }

 

    private void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
    {
        // Opens the general statistics help chapter, unlike the per-tab chapters chosen in
        // xtraTabControl1_CustomHeaderButtonClick.
        _command.ShowHelp(HelpChapters.INDEX_STATANDSPEC);
    }

 

    private void btnExportToExcel_ItemClick(object sender, ItemClickEventArgs e)
    {
        // If the Documents folder path resolves to empty, the method returns without showing a
        // dialog or exporting.
        string myDocumentsPath = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
        if (!string.IsNullOrEmpty(myDocumentsPath))
        {
            using (SaveFileDialog SaveFileDialog = new SaveFileDialog())
            {
                SaveFileDialog.Filter = FileFilters.Xlsx;
                // The folder is created if missing so the dialog can open in it as its starting
                // folder.
                if (!Directory.Exists(myDocumentsPath))
                {
                    Directory.CreateDirectory(myDocumentsPath); 
                }
                SaveFileDialog.InitialDirectory = myDocumentsPath;

                if (SaveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // Exports only the summary banded view to the chosen file; the other tabs'
                    // grids are not included. If the dialog is cancelled, nothing is written.
                    bandedGridView1.ExportToXlsx(SaveFileDialog.FileName); 
                }
            }
        }
    }

    private void xtraTabControl1_CustomHeaderButtonClick(object sender, CustomHeaderButtonEventArgs e)
    {
        // Only header buttons tagged "Help" are handled; the active page's Name selects the help
        // chapter.
        if (e.Button.Tag.ToString() == @"Help")
        {
            // A page whose Name matches none of the cases opens no help.
            switch (e.ActivePage.Name)
            {
                case "tabCostGroup":
                    _command.ShowHelp(HelpChapters.INDEX_STATANDSPEC_COSTGROUP);
                    break;
                case "tabBudgetPosts":
                    _command.ShowHelp(HelpChapters.INDEX_STATANDSPEC_COSTPOSTS);
                    break;
                case "tabAdditionPosts":
                    _command.ShowHelp(HelpChapters.INDEX_STATANDSPEC_ADDITIONSPOSTS);
                    break;
                case "tabCalc":
                    _command.ShowHelp(HelpChapters.INDEX_STATANDSPEC_CALC);
                    break;
                case "tabTimework":
                    _command.ShowHelp(HelpChapters.INDEX_STATANDSPEC_STEDCODERHOURS);
                    break;
                case "tabIncInvoices":
                    _command.ShowHelp(HelpChapters.INDEX_STATANDSPEC_INVOICELIST);
                    break;
            }
        }
    }

    /// <summary>
    /// Public counterpart of ReloadAsync: it reloads through the command under the progress bar
    /// without reapplying layouts.
    /// </summary>
    public Task RefreshDataAsync()
    {
        return WithProgressBarAsync(_command.ViewReadyAsync);
    }

    private void FilterSummary()
    {
        // The hours-only toggle is offered only in All and Own modes. In Sub mode it is disabled
        // and released, so OnlyHours reads false from here on.
        butHours.Enabled = SummaryType is StatisticShowMode.All or StatisticShowMode.Own;
        if (!butHours.Enabled)
        {
            butHours.Down = false;
        }

        // The invoice list tab is disabled while only hours are shown and enabled again otherwise.
        tabInvoiceList.PageEnabled = !OnlyHours;
        
        // Picks the stats whose Type equals the current mode and sorts them by Description into a
        // new list, leaving _costGroupStats itself unchanged in order and length.
        var summaryCostGroups = _costGroupStats
            .FindAll(p => p.Type == SummaryType)
            .OrderBy(p => p.Description).ToList();
        // The OnlyHours flag is set on every selected row before the zero filter, so rows removed
        // next also carry the current flag.
        summaryCostGroups.ForEach(p => p.OnlyHours = OnlyHours);
        // Drops a row only when all eight listed values are zero. Example: a row with RealCost 500
        // and zero elsewhere stays, while a row zero in all eight goes. PrognosedCost and the
        // adjusted values are not checked.
        summaryCostGroups.RemoveAll(p => (p.OriginalCost == 0 && p.OriginalPrice == 0 && p.ProducedCost == 0 && p.CorrectedCost == 0 && p.CorrectedPrice == 0 && p.AdditionsCost == 0 && p.AdditionsPrice == 0 && p.RealCost == 0));
        // Binding a new list each time means the CostGroupStats getter and the margin-percent
        // total then work from this filtered list.
        bindSrcStatCostGroup.DataSource = summaryCostGroups;
        // The time-work tab is hidden in Sub mode and shown in All and Own modes.
        tabTimework.PageVisible = SummaryType != StatisticShowMode.Sub;
        // FillGrids runs last, after the new list is bound.
        FillGrids();
    }
}
