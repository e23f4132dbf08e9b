/*
 * Shows prognosis rows in a DevExpress banded grid, grouped by addition name, and lets the user
 * edit the prognosed percent or quantity of each row. LoadPrognosisAsync fetches the full list
 * once into a cache. FilterPrognosis then rebuilds the grid's binding source from that cache
 * whenever the toolbar radios, the status checklist, the selected addition keys or the chapter
 * change. An edited row raises ItemChanged on the binding source, and that event saves the row
 * through the command. Post-number sorting and printing both order rows with the budget comparer,
 * which ViewReadyAsync fetches.
 */
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Resources;
using System.Threading.Tasks;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Comparers;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Invoicing.Properties;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Module.Views.PostnrEditor;

namespace Misazo.MeldeVan.Invoicing.Views.Prognosis;

[Localization("e0aa76e9-7857-4ef2-adbc-3f2c79501f97")]
public class PrognosisView : UserControlWithProgressBar, IPrognosisView, IViewWithCommand<IPrognosisViewCommand>
{
    /// <summary>
    /// Supplies fetching, saving, printing and the budget comparer. The constructor sets it, and
    /// WithCommand can replace it later.
    /// </summary>
    private IPrognosisViewCommand _command;

    /// <summary>
    /// Unfiltered cache filled by LoadPrognosisAsync. It stays null until then, and FilterPrognosis
    /// does nothing while it is null.
    /// </summary>
    private List<Domain.Custom.Prognosis> _allPrognosis;
    /// <summary>
    /// Orders rows that have budgets, both in the post-number column sort and before printing.
    /// </summary>
    private BudgetComparer _budgetComparer;

    /// <summary>
    /// Only read when radioSelected is checked. When it is null or empty, only rows without an
    /// addition are shown.
    /// </summary>
    private Guid[] _selectedAdditionKeys;

    /// <summary>
    /// The last chapter given to FilterPrognosis. The toolbar handlers pass it back in, so changing
    /// a radio or a status keeps the current chapter filter.
    /// </summary>
    private SelectedChapterArgs _selectedChapter;

    public void WithCommand(IPrognosisViewCommand command)
    {
        _command = command;
    }

    public PrognosisView(IPrognosisViewCommand command)
    {
        _command = command;
        InitializeComponent();

        // Setting the edit value type to List makes editAddStatus.EditValue an IList, which
        // FilterPrognosis casts it to.
        repositoryItemCheckedComboBoxEdit1.DataSource = AdditionStatus.Undefined.ToOrderedListItem();
        repositoryItemCheckedComboBoxEdit1.EditValueType = EditValueTypeCollection.List;
        // Rows start filtered to these three addition statuses.
        editAddStatus.EditValue = new List<AdditionStatus> { AdditionStatus.Placed,AdditionStatus.Sent,AdditionStatus.Approved};

        // Rows without an addition have an empty name; CustomColumnDisplayText replaces it with
        // the contract label.
        colAdditionName.Group();

        bandedGridView1.CustomSummaryCalculate += bandedGridView1_CustomSummaryCalculate;
        bandedGridView1.CustomColumnSort += BandedGridView1_CustomColumnSort;
        bandedGridView1.CustomColumnDisplayText += BandedGridView1_CustomColumnDisplayText;
        bandedGridView1.ShowingEditor += BandedGridView1_ShowingEditor;
        bandedGridView1.CustomDrawCell += BandedGridView1_CustomDrawCell;

        bindSrcPrognose.OnAsyncListChanged(BindSrcPrognose_ListChangedAsync);
        btnPrint.OnAsyncItemClick(BtnPrint_ItemClickAsync);

        // Each radio click and each status change re-runs the filter from the cache without
        // fetching again.
        radioSelected.ItemClick += (_, _) =>{FilterPrognosis(_selectedChapter); };
        radioAll.ItemClick += (_, _) => { FilterPrognosis(_selectedChapter); };
        radioBudget.ItemClick += (_, _) => { FilterPrognosis(_selectedChapter); };
        radioAdditions.ItemClick += (_, _) => { FilterPrognosis(_selectedChapter); };
        editAddStatus.EditValueChanged += (_, _) => { FilterPrognosis(_selectedChapter); };
    }

    protected override async Task ViewReadyAsync()
    {
        _budgetComparer = await _command.GetBudgetComparerAsync();
    }

    /// <summary>
    /// Only ItemChanged leads to a save; other list change types are ignored.
    /// </summary>
    private async Task BindSrcPrognose_ListChangedAsync(object sender, ListChangedEventArgs e)
    {
        var source = (System.Windows.Forms.BindingSource)sender;

        if (e.ListChangedType == ListChangedType.ItemChanged)
        {
            // List-changed events are muted while the save runs and switched back on in the
            // finally block, even if the save throws.
            bindSrcPrognose.RaiseListChangedEvents = false;

            // The `as` cast gives null if the current item is not a Prognosis, and that null is
            // passed on to SavePrognosisAsync.
            var prognosis = source.Current as Domain.Custom.Prognosis;
            try
            {
                await _command.SavePrognosisAsync(prognosis);
            }
            finally
            {
                bindSrcPrognose.RaiseListChangedEvents = true;
            }
        }
    }

    private Task BtnPrint_ItemClickAsync(object sender, ItemClickEventArgs e)
    {
        // DataSource is only a List once FilterPrognosis has run. Before that it holds the type,
        // and nothing is printed. The in-place sort reorders the freshly built list the grid is
        // bound to, not the cache.
        if (bindSrcPrognose.DataSource is List<Domain.Custom.Prognosis> prognosis)
        {
            prognosis.Sort(PrognosisComparer);
            return _command.PrintPrognosisAsync(prognosis);
        }

        return Task.CompletedTask;
    }

    private void BandedGridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
    {
        // Greys the two editable prognosis cells when the row's budget has its measurement
        // completed; ShowingEditor blocks editing on the same condition.
        if (e.Column == colPrognosedPercent || e.Column == colPrognosedQuantity)
        {
            var current = bandedGridView1.GetRow(e.RowHandle) as Domain.Custom.Prognosis;
            if (current != null && current.Budget is { IsMeasurementCompleted: true })
            {
                e.Appearance.BackColor = SystemColors.Control;
            }
        }
    }

    private void BandedGridView1_ShowingEditor(object sender, CancelEventArgs e)
    {
        if (bandedGridView1.FocusedColumn == colPrognosedPercent || bandedGridView1.FocusedColumn == colPrognosedQuantity)
        {
            var current = bindSrcPrognose.GetCurrent<Domain.Custom.Prognosis>();
            // If the current row or its budget is null, the pattern fails, e.Cancel stays false
            // and editing is allowed.
            e.Cancel = current?.Budget is { IsMeasurementCompleted: true };
        }
    }

    private void BandedGridView1_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
    {
        if (e.Column == colAdditionName && string.IsNullOrEmpty(e.DisplayText))
        {
            e.DisplayText = Invoicing.Properties.Resources.Contract;
        }
    }

    private void bandedGridView1_CustomSummaryCalculate(object sender, DevExpress.Data.CustomSummaryEventArgs e)
    {
        // Only GridSummaryItem summaries are handled.
        if (e.Item is not DevExpress.XtraGrid.GridSummaryItem item)
        {
            return;
        }

        // Percent columns cannot simply be summed, so at the Finalize stage each percent is
        // recomputed as a ratio of that group's amount sums. Example: original post price 2,000
        // and total post price 500 give 25. A zero original total gives 0 instead of dividing by
        // zero.
        if (e.IsGroupSummary && e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Finalize)
        {
            // Finds the sibling group summary items by field name so their computed values for
            // this group can be read.
            var totalPostPrice = bandedGridView1.GroupSummary.FirstOrDefault(p => p.FieldName == nameof(Domain.Custom.Prognosis.TotalPostPrice));
            var prognosedAmount = bandedGridView1.GroupSummary.FirstOrDefault(p => p.FieldName == nameof(Domain.Custom.Prognosis.PrognosedAmount));
            var originalPostPrice = bandedGridView1.GroupSummary.FirstOrDefault(p => p.FieldName == nameof(Domain.Custom.Prognosis.OriginalPostPrice));

            if (item.FieldName == nameof(Domain.Custom.Prognosis.TotalPercent))
            {
                var totalPostPrice2 = (e.GetGroupSummary(e.GroupRowHandle, totalPostPrice) as decimal?).GetValueOrDefault();
                var originalPostPrice2 = (e.GetGroupSummary(e.GroupRowHandle, originalPostPrice) as decimal?).GetValueOrDefault();
                e.TotalValue = originalPostPrice2 == 0 ? 0 : (totalPostPrice2 / originalPostPrice2) * 100;
            }
            else if (item.FieldName == nameof(Domain.Custom.Prognosis.PrognosedPercent))
            {
                var prognosedAmount2 = (e.GetGroupSummary(e.GroupRowHandle, prognosedAmount) as decimal?).GetValueOrDefault();
                var originalPostPrice2 = (e.GetGroupSummary(e.GroupRowHandle, originalPostPrice) as decimal?).GetValueOrDefault();
                e.TotalValue = originalPostPrice2 == 0 ? 0 : (prognosedAmount2 / originalPostPrice2) * 100;
            }
        }
        else if (e.IsTotalSummary && e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Finalize)
        {
            if (item.FieldName == nameof(Domain.Custom.Prognosis.TotalPercent))
            {
                // The footer reads the first summary item of each amount column. Example:
                // prognosed amount 1,500 over original 2,000 gives a prognosed percent of 75.
                var totalPostPrice = (colTotalPostPrice2.Summary[0].SummaryValue as decimal?).GetValueOrDefault();
                var originalPostPrice = (colOriginalPostPrice2.Summary[0].SummaryValue as decimal?).GetValueOrDefault();
                e.TotalValue = originalPostPrice == 0 ? 0 : (totalPostPrice / originalPostPrice) * 100;
            }
            else if (item.FieldName == nameof(Domain.Custom.Prognosis.PrognosedPercent))
            {
                var prognosedAmount = (colPrognosedAmount.Summary[0].SummaryValue as decimal?).GetValueOrDefault();
                var originalPostPrice = (colOriginalPostPrice2.Summary[0].SummaryValue as decimal?).GetValueOrDefault();
                e.TotalValue = originalPostPrice == 0 ? 0 : (prognosedAmount / originalPostPrice) * 100;
            }
        }
    }

    private void BandedGridView1_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
    {
        var row1 = (Domain.Custom.Prognosis)e.RowObject1;
        var row2 = (Domain.Custom.Prognosis)e.RowObject2;

        // colPostNr1 has a Custom sort mode, so sorting it comes here. In ascending order, rows
        // without a budget sort first. Other columns leave Handled false and keep the grid's own
        // sort.
        if (e.Column.Name == colPostNr1.Name)
        {
            e.Handled = true;

            if (row1.Budget != null && row2.Budget != null)
            {
                e.Result = _budgetComparer.Compare(row1.Budget, row2.Budget);
            }
            else if (row1.Budget == null && row2.Budget == null)
            {
                e.Result = 0;
            }
            else if (row1.Budget == null && row2.Budget != null)
            {
                e.Result = -1;
            }
            else if (row1.Budget != null && row2.Budget == null)
            {
                e.Result = 1;
            }
        }
    }

    /// <summary>
    /// Replaces the selected keys and re-filters with the stored chapter.
    /// </summary>
    public void SetAdditionKeys(Guid[] keys)
    {
        _selectedAdditionKeys = keys;
        FilterPrognosis(_selectedChapter);
    }

    /// <summary>
    /// Fetches behind the progress bar, then filters. Later filter changes reuse this cache.
    /// </summary>
    public async Task LoadPrognosisAsync(SelectedChapterArgs chapter)
    {
        _allPrognosis = await WithProgressBarAsync(() => _command.GetPrognosisAsync());
        
        FilterPrognosis(chapter);
    }

    /// <summary>
    /// Filters a previously fetched prognosis
    /// </summary>
    public void FilterPrognosis(SelectedChapterArgs chapter = null)
    {
        // The chapter is stored before the null check, so the toolbar handlers reuse it after a
        // later load.
        _selectedChapter = chapter;

        if (_allPrognosis == null)
        {
            return;
        }

        var filtered = _allPrognosis.AsEnumerable();
        var statuses = (System.Collections.IList)editAddStatus.EditValue;
        // The status filter applies only to rows that have an addition; rows with no budget or no
        // addition id always pass it.
        filtered = filtered.Where(p => p.Budget?.AdditionId == null || statuses.Contains(p.AdditionStatus));

        // Selected mode shows the rows of the chosen additions, or only rows without an addition
        // when none are chosen. Budget mode keeps rows without an addition, Additions mode keeps
        // rows with one, and All adds no filter here.
        if (radioSelected.Checked)
        {
            filtered = _selectedAdditionKeys is { Length: > 0 }
                ? filtered.Where(p => p.Budget?.AdditionId is Guid additionId && _selectedAdditionKeys.Contains(additionId))
                : filtered.Where(p => p.Budget?.AdditionId == null);
        }
        else if (radioBudget.Checked)
        {
            filtered = filtered.Where(p => p.Budget?.AdditionId == null);
        }
        else if (radioAdditions.Checked)
        {
            filtered = filtered.Where(p => p.Budget?.AdditionId != null);
        }

        if (chapter != null)
        {
            // WithoutChapterId keeps rows that have no chapter. A chapter with children keeps rows
            // whose chapter id is among those children. Any other chapter adds no chapter filter.
            if (chapter.ChapterId == PostnrChapter.WithoutChapterId)
            {
                filtered = filtered.Where(p => !p.PostnrChapterId.HasValue);
            }
            else if (chapter.Children?.Length > 0)
            {
                filtered = filtered.Where(c => c.PostnrChapterId != null && chapter.Children.Contains(c.PostnrChapterId.Value));
            }

        }

        // The binding source is cleared and given a new list on each call, so the print sort never
        // changes the order of the cache.
        bindSrcPrognose.Clear();
        bindSrcPrognose.DataSource = filtered.ToList();

        // Groups are expanded in every mode except All.
        if (!radioAll.Checked)
        {
            bandedGridView1.ExpandAllGroups();
        }
    }

    public void SetPermission(bool canWrite)
    {
        // Columns with AllowEdit false stay read-only whatever this flag is set to.
        bandedGridView1.OptionsBehavior.Editable = canWrite;
    }

    /// <summary>
    /// Uses the same order as the post-number column sort: rows without a budget come before rows
    /// with one, and two rows without a budget compare equal.
    /// </summary>
    private int PrognosisComparer(Domain.Custom.Prognosis item1, Domain.Custom.Prognosis item2)
    {
        if (item1.Budget != null && item2.Budget != null)
        {
            return _budgetComparer.Compare(item1.Budget, item2.Budget);
        }
        else if (item1.Budget == null && item2.Budget != null)
        {
            return -1;
        }
        else if (item1.Budget != null && item2.Budget == null)
        {
            return 1;
        }

        return 0;
    }

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.BindingSource bindSrcPrognose;
    private DevExpress.XtraBars.BarManager barManager1;
    private DevExpress.XtraBars.Bar bar1;
    private DevExpress.XtraBars.BarButtonItem btnPrint;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private DevExpress.XtraGrid.GridControl gridControl1;
    private Misazo.MeldeVan.Controls.BandedGridView bandedGridView1;
    private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandBudget;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPostNr1;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBudgetDescription1;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOriginalQuantity2;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colUnitName;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOriginalUnitPrice2;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOriginalPostPrice2;
    private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandInvoiced;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTotalQuantity3;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTotalPostPrice2;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTotalPercent1;
    private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandPrognosedQuantity;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPrognosedPercent;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPrognosedQuantity;
    private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandPrognosed;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPrognosedAmount;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDifference;
    private DevExpress.XtraBars.BarCheckItem radioSelected;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAdditionName;
    private DevExpress.XtraBars.BarCheckItem radioAll;
    private DevExpress.XtraBars.BarCheckItem radioBudget;
    private DevExpress.XtraBars.BarCheckItem radioAdditions;
    private DevExpress.XtraBars.BarStaticItem barStaticItem1;
    private DevExpress.XtraBars.BarEditItem editAddStatus;
    private DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit repositoryItemCheckedComboBoxEdit1;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// colPostNr1's Custom sort mode and its ascending SortInfo send the initial sort through
    /// CustomColumnSort. The group summary items set here are the ones CustomSummaryCalculate looks
    /// up by field name. Only colPrognosedPercent and colPrognosedQuantity leave AllowEdit on.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new LocalizedComponentResourceManager(typeof(PrognosisView));
        bindSrcPrognose = new System.Windows.Forms.BindingSource(components);
        barManager1 = new DevExpress.XtraBars.BarManager(components);
        bar1 = new DevExpress.XtraBars.Bar();
        btnPrint = new DevExpress.XtraBars.BarButtonItem();
        barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
        radioSelected = new DevExpress.XtraBars.BarCheckItem();
        radioAll = new DevExpress.XtraBars.BarCheckItem();
        radioBudget = new DevExpress.XtraBars.BarCheckItem();
        radioAdditions = new DevExpress.XtraBars.BarCheckItem();
        editAddStatus = new DevExpress.XtraBars.BarEditItem();
        repositoryItemCheckedComboBoxEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit();
        barDockControlTop = new DevExpress.XtraBars.BarDockControl();
        barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
        barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
        barDockControlRight = new DevExpress.XtraBars.BarDockControl();
        gridControl1 = new DevExpress.XtraGrid.GridControl();
        bandedGridView1 = new Misazo.MeldeVan.Controls.BandedGridView();
        bandBudget = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
        colPostNr1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
        colBudgetDescription1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
        colOriginalQuantity2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
        colUnitName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
        colOriginalUnitPrice2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
        colOriginalPostPrice2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
        bandInvoiced = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
        colTotalQuantity3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
        colTotalPostPrice2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
        colTotalPercent1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
        bandPrognosedQuantity = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
        colPrognosedPercent = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
        colPrognosedQuantity = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
        bandPrognosed = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
        colPrognosedAmount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
        colDifference = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
        colAdditionName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
        ((System.ComponentModel.ISupportInitialize)bindSrcPrognose).BeginInit();
        ((System.ComponentModel.ISupportInitialize)barManager1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemCheckedComboBoxEdit1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)gridControl1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bandedGridView1).BeginInit();
        SuspendLayout();
        // 
        // bindSrcPrognose
        // 
        bindSrcPrognose.DataSource = typeof(Domain.Custom.Prognosis);
        // 
        // barManager1
        // 
        barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] { bar1 });
        barManager1.DockControls.Add(barDockControlTop);
        barManager1.DockControls.Add(barDockControlBottom);
        barManager1.DockControls.Add(barDockControlLeft);
        barManager1.DockControls.Add(barDockControlRight);
        barManager1.Form = this;
        barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { btnPrint, radioSelected, radioAll, radioBudget, radioAdditions, barStaticItem1, editAddStatus });
        barManager1.MaxItemId = 7;
        barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemCheckedComboBoxEdit1 });
        // 
        // bar1
        // 
        bar1.BarName = "Tools";
        bar1.DockCol = 0;
        bar1.DockRow = 0;
        bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(btnPrint),
            new DevExpress.XtraBars.LinkPersistInfo(barStaticItem1),
            new DevExpress.XtraBars.LinkPersistInfo(radioSelected),
            new DevExpress.XtraBars.LinkPersistInfo(radioAll),
            new DevExpress.XtraBars.LinkPersistInfo(radioBudget),
            new DevExpress.XtraBars.LinkPersistInfo(radioAdditions),
            new DevExpress.XtraBars.LinkPersistInfo(editAddStatus) });
        bar1.OptionsBar.AllowQuickCustomization = false;
        bar1.OptionsBar.DisableClose = true;
        bar1.OptionsBar.DisableCustomization = true;
        bar1.OptionsBar.DrawDragBorder = false;
        bar1.OptionsBar.UseWholeRow = true;
        resources.ApplyResources(bar1, "bar1");
        // 
        // btnPrint
        // 
        resources.ApplyResources(btnPrint, "btnPrint");
        btnPrint.Id = 0;
        btnPrint.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnPrint.ImageOptions.Image");
        btnPrint.Name = "btnPrint";
        btnPrint.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
        // 
        // barStaticItem1
        // 
        barStaticItem1.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        resources.ApplyResources(barStaticItem1, "barStaticItem1");
        barStaticItem1.Id = 5;
        barStaticItem1.Name = "barStaticItem1";
        // 
        // radioSelected
        // 
        radioSelected.BindableChecked = true;
        resources.ApplyResources(radioSelected, "radioSelected");
        radioSelected.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
        radioSelected.Checked = true;
        radioSelected.CheckStyle = DevExpress.XtraBars.BarCheckStyles.Radio;
        radioSelected.GroupIndex = 1;
        radioSelected.Id = 1;
        radioSelected.Name = "radioSelected";
        // 
        // radioAll
        // 
        resources.ApplyResources(radioAll, "radioAll");
        radioAll.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
        radioAll.CheckStyle = DevExpress.XtraBars.BarCheckStyles.Radio;
        radioAll.GroupIndex = 1;
        radioAll.Id = 2;
        radioAll.Name = "radioAll";
        // 
        // radioBudget
        // 
        resources.ApplyResources(radioBudget, "radioBudget");
        radioBudget.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
        radioBudget.CheckStyle = DevExpress.XtraBars.BarCheckStyles.Radio;
        radioBudget.GroupIndex = 1;
        radioBudget.Id = 3;
        radioBudget.Name = "radioBudget";
        // 
        // radioAdditions
        // 
        resources.ApplyResources(radioAdditions, "radioAdditions");
        radioAdditions.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
        radioAdditions.CheckStyle = DevExpress.XtraBars.BarCheckStyles.Radio;
        radioAdditions.GroupIndex = 1;
        radioAdditions.Id = 4;
        radioAdditions.Name = "radioAdditions";
        // 
        // editAddStatus
        // 
        resources.ApplyResources(editAddStatus, "editAddStatus");
        editAddStatus.Edit = repositoryItemCheckedComboBoxEdit1;
        editAddStatus.Id = 6;
        editAddStatus.Name = "editAddStatus";
        editAddStatus.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
        // 
        // repositoryItemCheckedComboBoxEdit1
        // 
        resources.ApplyResources(repositoryItemCheckedComboBoxEdit1, "repositoryItemCheckedComboBoxEdit1");
        repositoryItemCheckedComboBoxEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryItemCheckedComboBoxEdit1.Buttons")) });
        repositoryItemCheckedComboBoxEdit1.DisplayMember = "Text";
        repositoryItemCheckedComboBoxEdit1.Name = "repositoryItemCheckedComboBoxEdit1";
        repositoryItemCheckedComboBoxEdit1.ValueMember = "Value";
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
        gridControl1.DataSource = bindSrcPrognose;
        resources.ApplyResources(gridControl1, "gridControl1");
        gridControl1.MainView = bandedGridView1;
        gridControl1.MenuManager = barManager1;
        gridControl1.Name = "gridControl1";
        gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { bandedGridView1 });
        // 
        // bandedGridView1
        // 
        bandedGridView1.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] { bandBudget, bandInvoiced, bandPrognosedQuantity, bandPrognosed });
        bandedGridView1.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            colBudgetDescription1,
            colDifference,
            colOriginalPostPrice2,
            colOriginalQuantity2,
            colOriginalUnitPrice2,
            colPostNr1,
            colPrognosedAmount,
            colPrognosedPercent,
            colPrognosedQuantity,
            colTotalPercent1,
            colTotalPostPrice2,
            colTotalQuantity3,
            colUnitName,
            colAdditionName });
        bandedGridView1.GridControl = gridControl1;
        resources.ApplyResources(bandedGridView1, "bandedGridView1");
        bandedGridView1.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem((DevExpress.Data.SummaryItemType)resources.GetObject("bandedGridView1.GroupSummary"), resources.GetString("bandedGridView1.GroupSummary1"), colOriginalPostPrice2, resources.GetString("bandedGridView1.GroupSummary2")),
            new DevExpress.XtraGrid.GridGroupSummaryItem((DevExpress.Data.SummaryItemType)resources.GetObject("bandedGridView1.GroupSummary3"), resources.GetString("bandedGridView1.GroupSummary4"), colDifference, resources.GetString("bandedGridView1.GroupSummary5")),
            new DevExpress.XtraGrid.GridGroupSummaryItem((DevExpress.Data.SummaryItemType)resources.GetObject("bandedGridView1.GroupSummary6"), resources.GetString("bandedGridView1.GroupSummary7"), colPrognosedAmount, resources.GetString("bandedGridView1.GroupSummary8")),
            new DevExpress.XtraGrid.GridGroupSummaryItem((DevExpress.Data.SummaryItemType)resources.GetObject("bandedGridView1.GroupSummary9"), resources.GetString("bandedGridView1.GroupSummary10"), colPrognosedQuantity, resources.GetString("bandedGridView1.GroupSummary11")),
            new DevExpress.XtraGrid.GridGroupSummaryItem((DevExpress.Data.SummaryItemType)resources.GetObject("bandedGridView1.GroupSummary12"), resources.GetString("bandedGridView1.GroupSummary13"), colTotalPostPrice2, resources.GetString("bandedGridView1.GroupSummary14")),
            new DevExpress.XtraGrid.GridGroupSummaryItem((DevExpress.Data.SummaryItemType)resources.GetObject("bandedGridView1.GroupSummary15"), resources.GetString("bandedGridView1.GroupSummary16"), colTotalQuantity3, resources.GetString("bandedGridView1.GroupSummary17")),
            new DevExpress.XtraGrid.GridGroupSummaryItem((DevExpress.Data.SummaryItemType)resources.GetObject("bandedGridView1.GroupSummary18"), resources.GetString("bandedGridView1.GroupSummary19"), colPrognosedPercent, resources.GetString("bandedGridView1.GroupSummary20")),
            new DevExpress.XtraGrid.GridGroupSummaryItem((DevExpress.Data.SummaryItemType)resources.GetObject("bandedGridView1.GroupSummary21"), resources.GetString("bandedGridView1.GroupSummary22"), colTotalPercent1, resources.GetString("bandedGridView1.GroupSummary23")) });
        bandedGridView1.Name = "bandedGridView1";
        bandedGridView1.OptionsDetail.EnableMasterViewMode = false;
        bandedGridView1.OptionsView.ShowFooter = true;
        bandedGridView1.OptionsView.ShowGroupPanel = false;
        bandedGridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(colPostNr1, DevExpress.Data.ColumnSortOrder.Ascending) });
        // 
        // bandBudget
        // 
        resources.ApplyResources(bandBudget, "bandBudget");
        bandBudget.Columns.Add(colPostNr1);
        bandBudget.Columns.Add(colBudgetDescription1);
        bandBudget.Columns.Add(colOriginalQuantity2);
        bandBudget.Columns.Add(colUnitName);
        bandBudget.Columns.Add(colOriginalUnitPrice2);
        bandBudget.Columns.Add(colOriginalPostPrice2);
        bandBudget.VisibleIndex = 0;
        // 
        // colPostNr1
        // 
        colPostNr1.AppearanceCell.BackColor = (System.Drawing.Color)resources.GetObject("colPostNr1.AppearanceCell.BackColor");
        colPostNr1.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(colPostNr1, "colPostNr1");
        colPostNr1.FieldName = "PostNr";
        colPostNr1.Name = "colPostNr1";
        colPostNr1.OptionsColumn.AllowEdit = false;
        colPostNr1.OptionsColumn.AllowFocus = false;
        colPostNr1.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
        // 
        // colBudgetDescription1
        // 
        colBudgetDescription1.AppearanceCell.BackColor = (System.Drawing.Color)resources.GetObject("colBudgetDescription1.AppearanceCell.BackColor");
        colBudgetDescription1.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(colBudgetDescription1, "colBudgetDescription1");
        colBudgetDescription1.FieldName = "BudgetDescription";
        colBudgetDescription1.Name = "colBudgetDescription1";
        colBudgetDescription1.OptionsColumn.AllowEdit = false;
        colBudgetDescription1.OptionsColumn.AllowFocus = false;
        // 
        // colOriginalQuantity2
        // 
        colOriginalQuantity2.AppearanceCell.BackColor = (System.Drawing.Color)resources.GetObject("colOriginalQuantity2.AppearanceCell.BackColor");
        colOriginalQuantity2.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(colOriginalQuantity2, "colOriginalQuantity2");
        colOriginalQuantity2.DisplayFormat.FormatString = "n2";
        colOriginalQuantity2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        colOriginalQuantity2.FieldName = "OriginalQuantity";
        colOriginalQuantity2.Name = "colOriginalQuantity2";
        colOriginalQuantity2.OptionsColumn.AllowEdit = false;
        colOriginalQuantity2.OptionsColumn.AllowFocus = false;
        // 
        // colUnitName
        // 
        colUnitName.AppearanceCell.BackColor = (System.Drawing.Color)resources.GetObject("colUnitName.AppearanceCell.BackColor");
        colUnitName.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(colUnitName, "colUnitName");
        colUnitName.FieldName = "UnitName";
        colUnitName.Name = "colUnitName";
        colUnitName.OptionsColumn.AllowEdit = false;
        colUnitName.OptionsColumn.AllowFocus = false;
        // 
        // colOriginalUnitPrice2
        // 
        colOriginalUnitPrice2.AppearanceCell.BackColor = (System.Drawing.Color)resources.GetObject("colOriginalUnitPrice2.AppearanceCell.BackColor");
        colOriginalUnitPrice2.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(colOriginalUnitPrice2, "colOriginalUnitPrice2");
        colOriginalUnitPrice2.DisplayFormat.FormatString = "n2";
        colOriginalUnitPrice2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        colOriginalUnitPrice2.FieldName = "OriginalUnitPrice";
        colOriginalUnitPrice2.Name = "colOriginalUnitPrice2";
        colOriginalUnitPrice2.OptionsColumn.AllowEdit = false;
        colOriginalUnitPrice2.OptionsColumn.AllowFocus = false;
        // 
        // colOriginalPostPrice2
        // 
        colOriginalPostPrice2.AppearanceCell.BackColor = (System.Drawing.Color)resources.GetObject("colOriginalPostPrice2.AppearanceCell.BackColor");
        colOriginalPostPrice2.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(colOriginalPostPrice2, "colOriginalPostPrice2");
        colOriginalPostPrice2.DisplayFormat.FormatString = "n2";
        colOriginalPostPrice2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        colOriginalPostPrice2.FieldName = "OriginalPostPrice";
        colOriginalPostPrice2.Name = "colOriginalPostPrice2";
        colOriginalPostPrice2.OptionsColumn.AllowEdit = false;
        colOriginalPostPrice2.OptionsColumn.AllowFocus = false;
        colOriginalPostPrice2.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem((DevExpress.Data.SummaryItemType)resources.GetObject("colOriginalPostPrice2.Summary"), resources.GetString("colOriginalPostPrice2.Summary1"), resources.GetString("colOriginalPostPrice2.Summary2")) });
        // 
        // bandInvoiced
        // 
        resources.ApplyResources(bandInvoiced, "bandInvoiced");
        bandInvoiced.Columns.Add(colTotalQuantity3);
        bandInvoiced.Columns.Add(colTotalPostPrice2);
        bandInvoiced.Columns.Add(colTotalPercent1);
        bandInvoiced.VisibleIndex = 1;
        // 
        // colTotalQuantity3
        // 
        colTotalQuantity3.AppearanceCell.BackColor = (System.Drawing.Color)resources.GetObject("colTotalQuantity3.AppearanceCell.BackColor");
        colTotalQuantity3.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(colTotalQuantity3, "colTotalQuantity3");
        colTotalQuantity3.DisplayFormat.FormatString = "n2";
        colTotalQuantity3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        colTotalQuantity3.FieldName = "TotalQuantity";
        colTotalQuantity3.Name = "colTotalQuantity3";
        colTotalQuantity3.OptionsColumn.AllowEdit = false;
        colTotalQuantity3.OptionsColumn.AllowFocus = false;
        colTotalQuantity3.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem((DevExpress.Data.SummaryItemType)resources.GetObject("colTotalQuantity3.Summary"), resources.GetString("colTotalQuantity3.Summary1"), resources.GetString("colTotalQuantity3.Summary2")) });
        // 
        // colTotalPostPrice2
        // 
        colTotalPostPrice2.AppearanceCell.BackColor = (System.Drawing.Color)resources.GetObject("colTotalPostPrice2.AppearanceCell.BackColor");
        colTotalPostPrice2.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(colTotalPostPrice2, "colTotalPostPrice2");
        colTotalPostPrice2.DisplayFormat.FormatString = "n2";
        colTotalPostPrice2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        colTotalPostPrice2.FieldName = "TotalPostPrice";
        colTotalPostPrice2.Name = "colTotalPostPrice2";
        colTotalPostPrice2.OptionsColumn.AllowEdit = false;
        colTotalPostPrice2.OptionsColumn.AllowFocus = false;
        colTotalPostPrice2.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem((DevExpress.Data.SummaryItemType)resources.GetObject("colTotalPostPrice2.Summary"), resources.GetString("colTotalPostPrice2.Summary1"), resources.GetString("colTotalPostPrice2.Summary2")) });
        // 
        // colTotalPercent1
        // 
        colTotalPercent1.AppearanceCell.BackColor = (System.Drawing.Color)resources.GetObject("colTotalPercent1.AppearanceCell.BackColor");
        colTotalPercent1.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(colTotalPercent1, "colTotalPercent1");
        colTotalPercent1.DisplayFormat.FormatString = "n2";
        colTotalPercent1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        colTotalPercent1.FieldName = "TotalPercent";
        colTotalPercent1.Name = "colTotalPercent1";
        colTotalPercent1.OptionsColumn.AllowEdit = false;
        colTotalPercent1.OptionsColumn.AllowFocus = false;
        colTotalPercent1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem((DevExpress.Data.SummaryItemType)resources.GetObject("colTotalPercent1.Summary"), resources.GetString("colTotalPercent1.Summary1"), resources.GetString("colTotalPercent1.Summary2")) });
        // 
        // bandPrognosedQuantity
        // 
        resources.ApplyResources(bandPrognosedQuantity, "bandPrognosedQuantity");
        bandPrognosedQuantity.Columns.Add(colPrognosedPercent);
        bandPrognosedQuantity.Columns.Add(colPrognosedQuantity);
        bandPrognosedQuantity.VisibleIndex = 2;
        // 
        // colPrognosedPercent
        // 
        resources.ApplyResources(colPrognosedPercent, "colPrognosedPercent");
        colPrognosedPercent.DisplayFormat.FormatString = "n2";
        colPrognosedPercent.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        colPrognosedPercent.FieldName = "PrognosedPercent";
        colPrognosedPercent.Name = "colPrognosedPercent";
        colPrognosedPercent.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem((DevExpress.Data.SummaryItemType)resources.GetObject("colPrognosedPercent.Summary"), resources.GetString("colPrognosedPercent.Summary1"), resources.GetString("colPrognosedPercent.Summary2")) });
        // 
        // colPrognosedQuantity
        // 
        resources.ApplyResources(colPrognosedQuantity, "colPrognosedQuantity");
        colPrognosedQuantity.DisplayFormat.FormatString = "n2";
        colPrognosedQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        colPrognosedQuantity.FieldName = "PrognosedQuantity";
        colPrognosedQuantity.Name = "colPrognosedQuantity";
        colPrognosedQuantity.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem((DevExpress.Data.SummaryItemType)resources.GetObject("colPrognosedQuantity.Summary"), resources.GetString("colPrognosedQuantity.Summary1"), resources.GetString("colPrognosedQuantity.Summary2")) });
        // 
        // bandPrognosed
        // 
        resources.ApplyResources(bandPrognosed, "bandPrognosed");
        bandPrognosed.Columns.Add(colPrognosedAmount);
        bandPrognosed.Columns.Add(colDifference);
        bandPrognosed.VisibleIndex = 3;
        // 
        // colPrognosedAmount
        // 
        colPrognosedAmount.AppearanceCell.BackColor = (System.Drawing.Color)resources.GetObject("colPrognosedAmount.AppearanceCell.BackColor");
        colPrognosedAmount.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(colPrognosedAmount, "colPrognosedAmount");
        colPrognosedAmount.DisplayFormat.FormatString = "n2";
        colPrognosedAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        colPrognosedAmount.FieldName = "PrognosedAmount";
        colPrognosedAmount.Name = "colPrognosedAmount";
        colPrognosedAmount.OptionsColumn.AllowEdit = false;
        colPrognosedAmount.OptionsColumn.AllowFocus = false;
        colPrognosedAmount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem((DevExpress.Data.SummaryItemType)resources.GetObject("colPrognosedAmount.Summary"), resources.GetString("colPrognosedAmount.Summary1"), resources.GetString("colPrognosedAmount.Summary2")) });
        // 
        // colDifference
        // 
        colDifference.AppearanceCell.BackColor = (System.Drawing.Color)resources.GetObject("colDifference.AppearanceCell.BackColor");
        colDifference.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(colDifference, "colDifference");
        colDifference.DisplayFormat.FormatString = "n2";
        colDifference.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        colDifference.FieldName = "Difference";
        colDifference.Name = "colDifference";
        colDifference.OptionsColumn.AllowEdit = false;
        colDifference.OptionsColumn.AllowFocus = false;
        colDifference.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem((DevExpress.Data.SummaryItemType)resources.GetObject("colDifference.Summary"), resources.GetString("colDifference.Summary1"), resources.GetString("colDifference.Summary2")) });
        // 
        // colAdditionName
        // 
        colAdditionName.AppearanceCell.BackColor = (System.Drawing.Color)resources.GetObject("colAdditionName.AppearanceCell.BackColor");
        colAdditionName.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(colAdditionName, "colAdditionName");
        colAdditionName.FieldName = "AdditionName";
        colAdditionName.Name = "colAdditionName";
        colAdditionName.OptionsColumn.AllowEdit = false;
        colAdditionName.OptionsColumn.AllowFocus = false;
        // 
        // PrognosisView
        // 
        resources.ApplyResources(this, "$this");
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(gridControl1);
        Controls.Add(barDockControlLeft);
        Controls.Add(barDockControlRight);
        Controls.Add(barDockControlBottom);
        Controls.Add(barDockControlTop);
        Name = "PrognosisView";
        ((System.ComponentModel.ISupportInitialize)bindSrcPrognose).EndInit();
        ((System.ComponentModel.ISupportInitialize)barManager1).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemCheckedComboBoxEdit1).EndInit();
        ((System.ComponentModel.ISupportInitialize)gridControl1).EndInit();
        ((System.ComponentModel.ISupportInitialize)bandedGridView1).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
