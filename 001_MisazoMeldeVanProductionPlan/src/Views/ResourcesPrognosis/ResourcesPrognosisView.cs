/*
 * Shows a resource forecast in a DevExpress pivot grid, with year and period as columns and
 * resource group, resource and activity as rows. Each toolbar filter (date range, interval,
 * activity scope, quantity source, group, type, calculated total) leads to LoadDataAsync, which
 * fetches plan calculations through the command and turns them into ResourcePrognosis rows using
 * the current filter values. Production plans come from the GetProductionPlans event. A period
 * value of -1 marks a calculated-total column: its header is relabelled and it is left out of row
 * totals. Printing and XLSX export both use the same grid, and the export rewrites header, row and
 * data cells as they are written.
 */
using System.ComponentModel;
using System.Globalization;
using DevExpress.Drawing.Printing;
using DevExpress.Export;
using DevExpress.Printing.ExportHelpers;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPrinting;
using Misazo.MeldeVan.Application.ProductionPlan.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Shared.Extensions;

namespace Misazo.MeldeVan.ProductionPlan.Views.ResourcesPrognosis;

[Localization("621585b6-6641-4101-b1e5-0268971e3206")]
public class ResourcesPrognosisView : UserControlWithProgressBar, IResourcesPrognosisView
{ 
    /// <summary>
    /// Set by the constructor and replaceable through WithCommand; used for calculations, printing
    /// and the project name and number.
    /// </summary>
    private IResourcesPrognosisViewCommand _command;

    public void WithCommand(IResourcesPrognosisViewCommand command) => _command = command;

    /// <summary>
    /// The default handler returns an empty list, so the plan properties work before any subscriber
    /// is attached. FilteredProductionPlans passes showSelected.Checked here, and
    /// AllProductionPlans passes false.
    /// </summary>
    public event Func<bool, List<Domain.Entities.ProductionPlan>> GetProductionPlans = _ => [];

    public ResourcesPrognosisView(IResourcesPrognosisViewCommand command)
    {
        _command = command;

        InitializeComponent();

        btnExportXlsx.SuperTip = new SuperToolTip();
        btnExportXlsx.SuperTip.Items.Add(new ToolTipItem { Text = Properties.Resources.ExportToXlsx });

        btnPrint.OnAsyncItemClick(btnPrint_ItemClickAsync);

        // Each submenu starts with the caption of its initially checked item; the click handlers
        // keep the caption in step with the item chosen afterwards.
        menuInterval.Caption = byMonth.Caption;
        menuActivities.Caption = showAll.Caption;
        menuQuantity.Caption = showOriginal.Caption;
    }

    /// <summary>
    /// SetDates runs before the date handlers are attached, so filling the initial range does not
    /// start a load of its own. The first load passes true, which also fills the group list. The
    /// remaining handlers are attached only after that load.
    /// </summary>
    protected override async Task ViewReadyAsync()
    {
        SetDates();

        dateStart.OnAsyncEditValueChanged(FilterChangedAsync);
        dateEnd.OnAsyncEditValueChanged(FilterChangedAsync);

        ToggleGrid(pivotGridControl1, EventArgs.Empty);

        await LoadDataAsync(true);

        // Lists the ResourceType values without the default entry; a cleared lookup falls back to
        // Material through the Type property.
        repositoryLookupType.DataSource = ResourceType.Material.ToListItem(includeDefaultValue: false);
        repositoryLookupType.AddClearButton();
        repositoryComboGroup.AddClearButton();

        comboGroup.OnAsyncEditValueChanged(FilterChangedAsync);
        lookupType.OnAsyncEditValueChanged(FilterChangedAsync);

        byMonth.OnAsyncItemClick(Interval_ItemClickAsync);
        byWeek.OnAsyncItemClick(Interval_ItemClickAsync);

        withResources.CheckedChanged += ToggleGrid;
        withActivities.CheckedChanged += ToggleGrid;
        showQuantity.CheckedChanged += ToggleGrid;
        showCost.CheckedChanged += ToggleGrid;

        // ReSharper disable once MethodSupportsCancellation
        showCalcTotal.OnAsyncCheckedChanged(FilterChangedAsync);

        showAll.OnAsyncItemClick(ShowActivities_ItemClickAsync);
        showSelected.OnAsyncItemClick(ShowActivities_ItemClickAsync);

        showOriginal.OnAsyncItemClick(ShowQuantity_ItemClickAsync);
        showPrognosed.OnAsyncItemClick(ShowQuantity_ItemClickAsync);
    }

    /// <summary>
    /// Rows whose group name equals this bracketed name show their values in brackets, both in the
    /// grid and in the export.
    /// </summary>
    private static string DirectCostGroupName =>
        "[" + new ResourceGroup { Id = ResourceGroup.DirectCostResourceGroupId }.NativeName + "]";

    /// <summary>
    /// Keeps only plans with both a start and a deadline, ignoring the selection and the date
    /// filter; used for the default dates and for budget ids.
    /// </summary>
    private List<Domain.Entities.ProductionPlan> AllProductionPlans =>
        GetProductionPlans(false).Where(p => p.StartDate.HasValue && p.DeadlineDate.HasValue).ToList();

    /// <summary>
    /// A plan is kept when its span overlaps the range. For a range of 1–31 March, a plan running
    /// 15 Feb–5 Mar is kept and one running 1–30 April is dropped. An empty bound imposes no limit
    /// on that side.
    /// </summary>
    private List<Domain.Entities.ProductionPlan> FilteredProductionPlans
    {
        get
        {
            var plans = GetProductionPlans(showSelected.Checked)
                .Where(p => p.StartDate.HasValue && p.DeadlineDate.HasValue);

            var end = dateEnd.EditValue as DateTime?;

            if (dateStart.EditValue is DateTime start)
                plans = plans.Where(p => p.DeadlineDate >= start);

            if (end != null)
                plans = plans.Where(p => p.StartDate <= end);

            return plans.ToList();
        }
    }

    /// <summary>
    /// Write-only; after rebinding, BestFit resizes the columns to the new data.
    /// </summary>
    private List<ResourcePrognosis> ResourcePrognosis
    {
        set
        {
            bindSrcResourcePrognose.DataSource = value;
            pivotGridControl1.BestFit();
        }
    }
    
    /// <summary>
    /// Replaces every item of the group combo; the strings are boxed to object to suit AddRange.
    /// </summary>
    private string[] Groups
    {
        set
        {
            repositoryComboGroup.Items.Clear();
            repositoryComboGroup.Items.AddRange(value.Cast<object>().ToArray());
        }
    }
    
    private DateTime? DateStart => dateStart.EditValue as DateTime?;

    private DateTime? DateEnd => dateEnd.EditValue as DateTime?;

    private bool ByMonth => byMonth.Checked;

    private bool ShowTotal => showCalcTotal.Checked;

    private bool Original => showOriginal.Checked;

    private string Group => comboGroup.EditValue as string;
    
    private ResourceType Type => lookupType.EditValue as ResourceType? ?? ResourceType.Material;
    
    #region Event hadlers

    /// <summary>
    /// Only int values of the year and period fields are relabelled. For -1, the year header is
    /// blank and the period header shows the calculated-total text. In month mode a period such as
    /// 3 becomes the current culture's month name; in week mode the number stays as it is.
    /// </summary>
    private void pivotGridControl1_FieldValueDisplayText(object sender, PivotFieldDisplayTextEventArgs e)
    {
        if (e.Value is not int value)
            return;

        if (e.Field != fieldYear && e.Field != fieldPeriod)
            return;
        
        if (value == -1)
        {
            e.DisplayText = e.Field == fieldYear ? string.Empty : Properties.Resources.CalculatedTotal;
            return;
        }

        if (e.Field == fieldPeriod && ByMonth)
            e.DisplayText = CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(value);
    }

    /// <summary>
    /// Applies only to cells with no column field, which are the total cells across all periods. It
    /// sums the drill-down rows except period -1, so the calculated-total column is not counted
    /// twice. For example, periods holding 10 and 5 plus a -1 column holding 15 give 15, not 30.
    /// </summary>
    private void pivotGridControl1_CustomCellValue(object sender, PivotCellValueEventArgs e)
    {
        if (e.ColumnField != null) return;

        var dataSource = e.CreateDrillDownDataSource();
        decimal total = 0;

        foreach (PivotDrillDownDataRow row in dataSource)
        {
            if ((int)row[fieldPeriod] != -1)
            {
                total += (decimal)row[e.DataField];
            }
        }

        e.Value = total;
    }

    /// <summary>
    /// For direct-cost rows, a value of 1234.5 is shown as "[1,234.50]" under an en-US culture.
    /// </summary>
    private void pivotGridControl1_CustomCellDisplayText(object sender, PivotCellDisplayTextEventArgs e)
    {
        if (e.Value == null || (string)e.GetFieldValue(fieldResourceGroupName) != DirectCostGroupName)
            return;

        e.DisplayText = "[" + ((decimal)e.Value).ToString("n2") + "]";
    }

    /// <summary>
    /// Copies the clicked item's caption onto its submenu, then reloads with false.
    /// </summary>
    private Task Interval_ItemClickAsync(object sender, ItemClickEventArgs e)
    {
        menuInterval.Caption = e.Item.Caption;
        
        return LoadDataAsync(false);
    }
    
    private Task ShowActivities_ItemClickAsync(object sender, ItemClickEventArgs e)
    {
        menuActivities.Caption = e.Item.Caption;
        
        return LoadDataAsync(false);
    }

    private Task ShowQuantity_ItemClickAsync(object sender, ItemClickEventArgs e)
    {
        menuQuantity.Caption = e.Item.Caption;
        
        return LoadDataAsync(false);
    }

    private Task FilterChangedAsync(object sender, EventArgs e) => LoadDataAsync(false);
   
    /// <summary>
    /// Changes only field visibility, without reloading, and then refits the columns.
    /// </summary>
    private void ToggleGrid(object sender, EventArgs e)
    {
        fieldResourceName.Visible = withResources.Checked;
        fieldActivityName.Visible = withActivities.Checked;
        fieldQuantity.Visible = showQuantity.Checked;
        fieldCost.Visible = showCost.Checked;
        pivotGridControl1.BestFit();
    }

    /// <summary>
    /// The printing system and link are disposed once PrintAsync has completed; the paper is A3
    /// when chkA3 is checked, otherwise A4.
    /// </summary>
    private async Task btnPrint_ItemClickAsync(object sender, ItemClickEventArgs e)
    {
        using var printingSystem = new PrintingSystem();
        using var printableComponentLink = new PrintableComponentLink(printingSystem)
        {
            Component = pivotGridControl1
        };
        await _command.PrintAsync(printableComponentLink, chkA3.Checked ? DXPaperKind.A3 : DXPaperKind.A4);
    }

    /// <summary>
    /// _rowFieldIndex is reset here because Options_CustomizeCell uses it as state across one
    /// export run. If the dialog is cancelled, nothing is exported. Errors from exporting or
    /// opening the file are shown as a message.
    /// </summary>
    private void btnExportXlsx_ItemClick(object sender, ItemClickEventArgs e)
    {
        _rowFieldIndex = -1;
        var options = new PivotXlsxExportOptions { AllowGrouping = DefaultBoolean.False };
        options.CustomizeCell += Options_CustomizeCell;
        options.CustomizeSheetHeader += Options_CustomizeSheetHeader;

        using var dialog = new SaveFileDialog();
        dialog.FileName = (Properties.Resources.ResourcesPrognose + " " + _command.GetProjectNumber()).Trim()
            .ReplaceFileNameInvalidChars() + ".xlsx";
        
        if (dialog.ShowDialog() != DialogResult.OK)
            return;

        try
        {
            pivotGridControl1.ExportToXlsx(dialog.FileName, options);
            
            if (ShowYesNoQuestion(Misazo.MeldeVan.Controls.Properties.Resources.DoYouWantOpenFile)) 
                OpenLink(dialog.FileName);
        }
        catch (Exception x)
        {
            this.ShowError(string.Format(Properties.Resources.SaveFileSystemError, x.Message));
        }
    }

    /// <summary>
    /// Adds a project-name row and, when any filtered plan exists, a row running from the earliest
    /// start to the latest deadline.
    /// </summary>
    private void Options_CustomizeSheetHeader(ContextEventArgs e)
    {
        e.ExportContext.AddRow(new object[] { Properties.Resources.Project + ": " + _command.GetProjectName() });

        var projects = FilteredProductionPlans;

        if (projects.Any())
            e.ExportContext.AddRow(new object[]
            {
                projects.Min(p => p.StartDate)?.ToString("d") + " - " +
                projects.Max(p => p.DeadlineDate)?.ToString("d")
            });
    }

    /// <summary>
    /// Export state: -1 before the first non-header cell, 0 or more while captioning header cells,
    /// -2 once that is done.
    /// </summary>
    private int _rowFieldIndex = -1;

    /// <summary>
    /// Trace with two visible row fields: the first non-header cell moves -1 to 0. The next two
    /// header cells get the group caption and then the resource caption, and the index reaches 2.
    /// The next non-header cell moves it to -2, so later headers are left alone. An index of 0
    /// stays 0 until a header has been captioned.
    /// </summary>
    private void Options_CustomizeCell(CustomizePivotCellEventArgs e)
    {
        if (e.ExportArea != PivotExportArea.Header)
        {
            _rowFieldIndex = _rowFieldIndex switch
            {
                > 0 => -2,
                -1 => 0,
                _ => _rowFieldIndex
            };
        }

        switch (e.ExportArea)
        {
            case PivotExportArea.Header when _rowFieldIndex >= 0:
            {
                var rowFields = pivotGridControl1.GetFieldsByArea(PivotArea.RowArea);
                if (rowFields.Count > _rowFieldIndex)
                {
                    e.Value = rowFields[_rowFieldIndex].Caption;
                    e.Handled = true;
                }
                _rowFieldIndex++;
                break;
            }
            // A row value cell with no exported value but a field value gets that field's display
            // text.
            case PivotExportArea.Row when e.ValueItemInfo.ValueType == PivotGridValueType.Value && e.ValueItemInfo.Field != null && e.Value == null && e.ValueItemInfo.Value != null:
            {
                e.Value = e.ValueItemInfo.Field.GetValueText(e.ValueItemInfo.Value);
                e.Handled = true;
                break;
            }
            // Empty data cells are exported as 0, and direct-cost values as bracketed text rather
            // than numbers; every data cell is marked handled.
            case PivotExportArea.Data:
            {
                if (e.Value == null)
                {
                    e.Value = 0;
                }
                else if ((string)e.CellItemInfo.GetFieldValue(fieldResourceGroupName) == DirectCostGroupName)
                {
                    e.Value = "[" + ((decimal)e.Value).ToString("n2") + "]";
                }
                
                e.Handled = true;
                break;
            }
        }
    }

    #endregion

    /// <summary>
    /// Loads first and then resets the date range to the full span of all dated plans.
    /// </summary>
    public async Task ReloadDataAsync(bool withCalculations)
    {
        await LoadDataAsync(withCalculations);
        SetDates();
    }

    /// <summary>
    /// Filter values are read after the awaited fetch, so they reflect the controls at that point.
    /// Groups are refilled only when reload is true.
    /// </summary>
    private async Task LoadDataAsync(bool reload)
    {
        var calculations = await WithProgressBarAsync(async () => await _command.GetPlanCalculationsAsync(reload));

        ResourcePrognosis = calculations.GetResourcePrognosis(
            FilteredProductionPlans,
            DateStart,
            DateEnd,
            ByMonth,
            Group,
            Type,
            ShowTotal,
            Original);

        if (reload)
            Groups = calculations.GetGroups();
    }

    /// <summary>
    /// Distinct budget ids from the items of every dated plan, regardless of the selection or the
    /// date filter.
    /// </summary>
    public Guid[] GetBudgetIds() =>
        AllProductionPlans.SelectMany(p => p.ProductionPlanItem.Select(w => w.BudgetId)).Distinct().ToArray();

    /// <summary>
    /// With no dated plans, the date editors keep their current values.
    /// </summary>
    private void SetDates()
    {
        var plans = AllProductionPlans;
        
        if (plans.Count > 0)
        {
            dateStart.EditValue = plans.Min(p => p.StartDate);
            dateEnd.EditValue = plans.Max(p => p.DeadlineDate);
        }
    }

    #region Code generated by designer

    private IContainer components;
    private BarManager barManager1;
    private Bar bar2;
    private BarDockControl barDockControlTop;
    private BarDockControl barDockControlBottom;
    private BarDockControl barDockControlLeft;
    private BarDockControl barDockControlRight;
    private BarEditItem dateStart;
    private RepositoryItemDateEdit repositoryDateStart;
    private BarEditItem dateEnd;
    private RepositoryItemDateEdit repositoryDateEnd;
    private PivotGridControl pivotGridControl1;
    private BindingSource bindSrcResourcePrognose;
    private PivotGridField fieldResourceGroupName;
    private PivotGridField fieldResourceName;
    private PivotGridField fieldActivityName;
    private PivotGridField fieldQuantity;
    private PivotGridField fieldCost;
    private PivotGridField fieldYear;
    private BarEditItem comboGroup;
    private RepositoryItemComboBox repositoryComboGroup;
    private RepositoryItemComboBox repositoryComboType;
    private BarEditItem lookupType;
    private RepositoryItemLookUpEdit repositoryLookupType;
    private RepositoryItemTextEdit repositoryItemTextEdit1;
    private RepositoryItemTextEdit repositoryItemTextEdit2;
    private PivotGridField fieldPeriod;
    /// <summary>
    /// The total fields bind the same Quantity and Cost columns but hide their values, totals and
    /// grand totals.
    /// </summary>
    private PivotGridField fieldTotalQuantity;
    private PivotGridField fieldTotalCost;
    private BarButtonItem btnPrint;
    private BarCheckItem chkA3;
    private BarButtonItem btnExportXlsx;
    private BarSubItem menuInterval;
    private BarCheckItem byMonth;
    private BarCheckItem byWeek;
    private BarSubItem menuWith;
    private BarCheckItem withResources;
    private BarCheckItem withActivities;
    private BarSubItem menuShow;
    private BarCheckItem showQuantity;
    private BarCheckItem showCost;
    private BarCheckItem showCalcTotal;
    private BarSubItem menuActivities;
    private BarCheckItem showAll;
    private BarCheckItem showSelected;
    private BarSubItem menuQuantity;
    private BarCheckItem showOriginal;
    private BarCheckItem showPrognosed;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }
    
    /// <summary>
    /// byMonth, withResources, showQuantity, showAll and showOriginal start checked. GroupIndex 1,
    /// 2 and 3 make month/week, all/selected and original/prognosed mutually exclusive pairs.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        LocalizedComponentResourceManager resources = new(typeof(ResourcesPrognosisView));
        barManager1 = new BarManager(components);
        bar2 = new Bar();
        btnPrint = new BarButtonItem();
        chkA3 = new BarCheckItem();
        btnExportXlsx = new BarButtonItem();
        dateStart = new BarEditItem();
        repositoryDateStart = new RepositoryItemDateEdit();
        dateEnd = new BarEditItem();
        repositoryDateEnd = new RepositoryItemDateEdit();
        menuInterval = new BarSubItem();
        byMonth = new BarCheckItem();
        byWeek = new BarCheckItem();
        menuWith = new BarSubItem();
        withResources = new BarCheckItem();
        withActivities = new BarCheckItem();
        menuShow = new BarSubItem();
        showQuantity = new BarCheckItem();
        showCost = new BarCheckItem();
        showCalcTotal = new BarCheckItem();
        menuActivities = new BarSubItem();
        showAll = new BarCheckItem();
        showSelected = new BarCheckItem();
        comboGroup = new BarEditItem();
        repositoryComboGroup = new RepositoryItemComboBox();
        lookupType = new BarEditItem();
        repositoryLookupType = new RepositoryItemLookUpEdit();
        barDockControlTop = new BarDockControl();
        barDockControlBottom = new BarDockControl();
        barDockControlLeft = new BarDockControl();
        barDockControlRight = new BarDockControl();
        repositoryComboType = new RepositoryItemComboBox();
        repositoryItemTextEdit1 = new RepositoryItemTextEdit();
        repositoryItemTextEdit2 = new RepositoryItemTextEdit();
        pivotGridControl1 = new PivotGridControl();
        bindSrcResourcePrognose = new BindingSource(components);
        fieldResourceGroupName = new PivotGridField();
        fieldResourceName = new PivotGridField();
        fieldActivityName = new PivotGridField();
        fieldQuantity = new PivotGridField();
        fieldCost = new PivotGridField();
        fieldTotalQuantity = new PivotGridField();
        fieldTotalCost = new PivotGridField();
        fieldYear = new PivotGridField();
        fieldPeriod = new PivotGridField();
        menuQuantity = new BarSubItem();
        showOriginal = new BarCheckItem();
        showPrognosed = new BarCheckItem();
        ((ISupportInitialize)barManager1).BeginInit();
        ((ISupportInitialize)repositoryDateStart).BeginInit();
        ((ISupportInitialize)repositoryDateStart.CalendarTimeProperties).BeginInit();
        ((ISupportInitialize)repositoryDateEnd).BeginInit();
        ((ISupportInitialize)repositoryDateEnd.CalendarTimeProperties).BeginInit();
        ((ISupportInitialize)repositoryComboGroup).BeginInit();
        ((ISupportInitialize)repositoryLookupType).BeginInit();
        ((ISupportInitialize)repositoryComboType).BeginInit();
        ((ISupportInitialize)repositoryItemTextEdit1).BeginInit();
        ((ISupportInitialize)repositoryItemTextEdit2).BeginInit();
        ((ISupportInitialize)pivotGridControl1).BeginInit();
        ((ISupportInitialize)bindSrcResourcePrognose).BeginInit();
        SuspendLayout();
        // 
        // barManager1
        // 
        barManager1.Bars.AddRange([bar2]);
        barManager1.DockControls.Add(barDockControlTop);
        barManager1.DockControls.Add(barDockControlBottom);
        barManager1.DockControls.Add(barDockControlLeft);
        barManager1.DockControls.Add(barDockControlRight);
        barManager1.Form = this;
        barManager1.Items.AddRange([dateStart, dateEnd, comboGroup, lookupType, btnPrint, chkA3, btnExportXlsx, menuInterval, byMonth, byWeek, menuWith, withResources, withActivities, menuShow, showQuantity, showCost, showCalcTotal, menuActivities, showAll, showSelected, menuQuantity, showOriginal, showPrognosed]);
        barManager1.MaxItemId = 43;
        barManager1.RepositoryItems.AddRange([repositoryDateStart, repositoryDateEnd, repositoryComboGroup, repositoryComboType, repositoryItemTextEdit1, repositoryItemTextEdit2, repositoryLookupType]);
        // 
        // bar2
        // 
        bar2.BarName = "Main menu";
        bar2.DockCol = 0;
        bar2.DockRow = 0;
        bar2.DockStyle = BarDockStyle.Top;
        bar2.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new(btnPrint), new(chkA3), new(btnExportXlsx), new(dateStart), new(dateEnd), new(menuInterval), new(menuWith), new(menuShow), new(menuActivities), new(menuQuantity), new(comboGroup), new(lookupType) });
        bar2.OptionsBar.AllowQuickCustomization = false;
        bar2.OptionsBar.DisableClose = true;
        bar2.OptionsBar.DisableCustomization = true;
        bar2.OptionsBar.DrawDragBorder = false;
        bar2.OptionsBar.MultiLine = true;
        bar2.OptionsBar.UseWholeRow = true;
        resources.ApplyResources(bar2, "bar2");
        // 
        // btnPrint
        // 
        resources.ApplyResources(btnPrint, "btnPrint");
        btnPrint.Id = 24;
        btnPrint.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnPrint.ImageOptions.Image");
        btnPrint.Name = "btnPrint";
        btnPrint.PaintStyle = BarItemPaintStyle.CaptionGlyph;
        // 
        // chkA3
        // 
        resources.ApplyResources(chkA3, "chkA3");
        chkA3.CheckBoxVisibility = CheckBoxVisibility.BeforeText;
        chkA3.Id = 25;
        chkA3.Name = "chkA3";
        // 
        // btnExportXlsx
        // 
        resources.ApplyResources(btnExportXlsx, "btnExportXlsx");
        btnExportXlsx.Id = 26;
        btnExportXlsx.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnExportXlsx.ImageOptions.Image");
        btnExportXlsx.Name = "btnExportXlsx";
        btnExportXlsx.PaintStyle = BarItemPaintStyle.CaptionGlyph;
        btnExportXlsx.ItemClick += btnExportXlsx_ItemClick;
        // 
        // dateStart
        // 
        resources.ApplyResources(dateStart, "dateStart");
        dateStart.Edit = repositoryDateStart;
        dateStart.Id = 0;
        dateStart.Name = "dateStart";
        dateStart.PaintStyle = BarItemPaintStyle.Caption;
        // 
        // repositoryDateStart
        // 
        resources.ApplyResources(repositoryDateStart, "repositoryDateStart");
        repositoryDateStart.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryDateStart.Buttons")) });
        repositoryDateStart.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryDateStart.CalendarTimeProperties.Buttons")) });
        repositoryDateStart.Name = "repositoryDateStart";
        // 
        // dateEnd
        // 
        resources.ApplyResources(dateEnd, "dateEnd");
        dateEnd.Edit = repositoryDateEnd;
        dateEnd.Id = 1;
        dateEnd.Name = "dateEnd";
        dateEnd.PaintStyle = BarItemPaintStyle.Caption;
        // 
        // repositoryDateEnd
        // 
        resources.ApplyResources(repositoryDateEnd, "repositoryDateEnd");
        repositoryDateEnd.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryDateEnd.Buttons")) });
        repositoryDateEnd.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryDateEnd.CalendarTimeProperties.Buttons")) });
        repositoryDateEnd.Name = "repositoryDateEnd";
        // 
        // menuInterval
        // 
        resources.ApplyResources(menuInterval, "menuInterval");
        menuInterval.Id = 27;
        menuInterval.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new(byMonth), new(byWeek) });
        menuInterval.Name = "menuInterval";
        // 
        // byMonth
        // 
        resources.ApplyResources(byMonth, "byMonth");
        byMonth.BindableChecked = true;
        byMonth.Checked = true;
        byMonth.GroupIndex = 1;
        byMonth.Id = 28;
        byMonth.Name = "byMonth";
        // 
        // byWeek
        // 
        resources.ApplyResources(byWeek, "byWeek");
        byWeek.GroupIndex = 1;
        byWeek.Id = 29;
        byWeek.Name = "byWeek";
        // 
        // menuWith
        // 
        resources.ApplyResources(menuWith, "menuWith");
        menuWith.Id = 30;
        menuWith.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new(withResources), new(withActivities) });
        menuWith.Name = "menuWith";
        // 
        // withResources
        // 
        resources.ApplyResources(withResources, "withResources");
        withResources.BindableChecked = true;
        withResources.Checked = true;
        withResources.Id = 31;
        withResources.Name = "withResources";
        // 
        // withActivities
        // 
        resources.ApplyResources(withActivities, "withActivities");
        withActivities.Id = 32;
        withActivities.Name = "withActivities";
        // 
        // menuShow
        // 
        resources.ApplyResources(menuShow, "menuShow");
        menuShow.Id = 33;
        menuShow.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new(showQuantity), new(showCost), new(showCalcTotal) });
        menuShow.Name = "menuShow";
        // 
        // showQuantity
        // 
        resources.ApplyResources(showQuantity, "showQuantity");
        showQuantity.BindableChecked = true;
        showQuantity.Checked = true;
        showQuantity.Id = 34;
        showQuantity.Name = "showQuantity";
        // 
        // showCost
        // 
        resources.ApplyResources(showCost, "showCost");
        showCost.Id = 35;
        showCost.Name = "showCost";
        // 
        // showCalcTotal
        // 
        resources.ApplyResources(showCalcTotal, "showCalcTotal");
        showCalcTotal.Id = 36;
        showCalcTotal.Name = "showCalcTotal";
        // 
        // menuActivities
        // 
        resources.ApplyResources(menuActivities, "menuActivities");
        menuActivities.Id = 37;
        menuActivities.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new(showAll), new(showSelected) });
        menuActivities.Name = "menuActivities";
        // 
        // showAll
        // 
        resources.ApplyResources(showAll, "showAll");
        showAll.BindableChecked = true;
        showAll.Checked = true;
        showAll.GroupIndex = 2;
        showAll.Id = 38;
        showAll.Name = "showAll";
        // 
        // showSelected
        // 
        resources.ApplyResources(showSelected, "showSelected");
        showSelected.GroupIndex = 2;
        showSelected.Id = 39;
        showSelected.Name = "showSelected";
        // 
        // comboGroup
        // 
        resources.ApplyResources(comboGroup, "comboGroup");
        comboGroup.Edit = repositoryComboGroup;
        comboGroup.Id = 18;
        comboGroup.Name = "comboGroup";
        comboGroup.PaintStyle = BarItemPaintStyle.Caption;
        // 
        // repositoryComboGroup
        // 
        resources.ApplyResources(repositoryComboGroup, "repositoryComboGroup");
        repositoryComboGroup.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryComboGroup.Buttons")) });
        repositoryComboGroup.Name = "repositoryComboGroup";
        repositoryComboGroup.PopupSizeable = true;
        // 
        // lookupType
        // 
        resources.ApplyResources(lookupType, "lookupType");
        lookupType.Edit = repositoryLookupType;
        lookupType.Id = 22;
        lookupType.Name = "lookupType";
        lookupType.PaintStyle = BarItemPaintStyle.Caption;
        // 
        // repositoryLookupType
        // 
        resources.ApplyResources(repositoryLookupType, "repositoryLookupType");
        repositoryLookupType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryLookupType.Buttons")) });
        repositoryLookupType.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new(resources.GetString("repositoryLookupType.Columns"), resources.GetString("repositoryLookupType.Columns1")) });
        repositoryLookupType.DisplayMember = "Text";
        repositoryLookupType.Name = "repositoryLookupType";
        repositoryLookupType.ShowFooter = false;
        repositoryLookupType.ShowHeader = false;
        repositoryLookupType.ValueMember = "Value";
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
        // repositoryComboType
        // 
        resources.ApplyResources(repositoryComboType, "repositoryComboType");
        repositoryComboType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryComboType.Buttons")) });
        repositoryComboType.Name = "repositoryComboType";
        repositoryComboType.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        // 
        // repositoryItemTextEdit1
        // 
        resources.ApplyResources(repositoryItemTextEdit1, "repositoryItemTextEdit1");
        repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
        // 
        // repositoryItemTextEdit2
        // 
        resources.ApplyResources(repositoryItemTextEdit2, "repositoryItemTextEdit2");
        repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
        // 
        // pivotGridControl1
        // 
        pivotGridControl1.DataSource = bindSrcResourcePrognose;
        resources.ApplyResources(pivotGridControl1, "pivotGridControl1");
        pivotGridControl1.Fields.AddRange(new PivotGridField[] { fieldResourceGroupName, fieldResourceName, fieldActivityName, fieldQuantity, fieldCost, fieldTotalQuantity, fieldTotalCost, fieldYear, fieldPeriod });
        pivotGridControl1.Name = "pivotGridControl1";
        pivotGridControl1.OptionsView.ShowColumnHeaders = false;
        pivotGridControl1.OptionsView.ShowDataHeaders = false;
        pivotGridControl1.OptionsView.ShowFilterHeaders = false;
        pivotGridControl1.CustomCellDisplayText += pivotGridControl1_CustomCellDisplayText;
        pivotGridControl1.CustomCellValue += pivotGridControl1_CustomCellValue;
        pivotGridControl1.FieldValueDisplayText += pivotGridControl1_FieldValueDisplayText;
        // 
        // bindSrcResourcePrognose
        // 
        bindSrcResourcePrognose.DataSource = typeof(ResourcePrognosis);
        // 
        // fieldResourceGroupName
        // 
        fieldResourceGroupName.Area = PivotArea.RowArea;
        fieldResourceGroupName.AreaIndex = 0;
        resources.ApplyResources(fieldResourceGroupName, "fieldResourceGroupName");
        fieldResourceGroupName.FieldName = "ResourceGroupName";
        fieldResourceGroupName.Name = "fieldResourceGroupName";
        // 
        // fieldResourceName
        // 
        fieldResourceName.Area = PivotArea.RowArea;
        fieldResourceName.AreaIndex = 1;
        resources.ApplyResources(fieldResourceName, "fieldResourceName");
        fieldResourceName.FieldName = "ResourceName";
        fieldResourceName.Name = "fieldResourceName";
        // 
        // fieldActivityName
        // 
        fieldActivityName.Area = PivotArea.RowArea;
        fieldActivityName.AreaIndex = 2;
        resources.ApplyResources(fieldActivityName, "fieldActivityName");
        fieldActivityName.FieldName = "ActivityName";
        fieldActivityName.Name = "fieldActivityName";
        // 
        // fieldQuantity
        // 
        fieldQuantity.Area = PivotArea.DataArea;
        fieldQuantity.AreaIndex = 0;
        resources.ApplyResources(fieldQuantity, "fieldQuantity");
        fieldQuantity.CellFormat.FormatString = "n2";
        fieldQuantity.CellFormat.FormatType = FormatType.Numeric;
        fieldQuantity.FieldName = "Quantity";
        fieldQuantity.Name = "fieldQuantity";
        // 
        // fieldCost
        // 
        fieldCost.Area = PivotArea.DataArea;
        fieldCost.AreaIndex = 1;
        resources.ApplyResources(fieldCost, "fieldCost");
        fieldCost.CellFormat.FormatString = "n2";
        fieldCost.CellFormat.FormatType = FormatType.Numeric;
        fieldCost.FieldName = "Cost";
        fieldCost.Name = "fieldCost";
        // 
        // fieldTotalQuantity
        // 
        fieldTotalQuantity.Area = PivotArea.DataArea;
        fieldTotalQuantity.AreaIndex = 2;
        resources.ApplyResources(fieldTotalQuantity, "fieldTotalQuantity");
        fieldTotalQuantity.CellFormat.FormatString = "n2";
        fieldTotalQuantity.CellFormat.FormatType = FormatType.Numeric;
        fieldTotalQuantity.FieldName = "Quantity";
        fieldTotalQuantity.Name = "fieldTotalQuantity";
        fieldTotalQuantity.Options.ShowGrandTotal = false;
        fieldTotalQuantity.Options.ShowTotals = false;
        fieldTotalQuantity.Options.ShowValues = false;
        // 
        // fieldTotalCost
        // 
        fieldTotalCost.Area = PivotArea.DataArea;
        fieldTotalCost.AreaIndex = 3;
        resources.ApplyResources(fieldTotalCost, "fieldTotalCost");
        fieldTotalCost.CellFormat.FormatString = "n2";
        fieldTotalCost.CellFormat.FormatType = FormatType.Numeric;
        fieldTotalCost.FieldName = "Cost";
        fieldTotalCost.Name = "fieldTotalCost";
        fieldTotalCost.Options.ShowGrandTotal = false;
        fieldTotalCost.Options.ShowTotals = false;
        fieldTotalCost.Options.ShowValues = false;
        // 
        // fieldYear
        // 
        fieldYear.Area = PivotArea.ColumnArea;
        fieldYear.AreaIndex = 0;
        resources.ApplyResources(fieldYear, "fieldYear");
        fieldYear.FieldName = "Year";
        fieldYear.Name = "fieldYear";
        // 
        // fieldPeriod
        // 
        fieldPeriod.Area = PivotArea.ColumnArea;
        fieldPeriod.AreaIndex = 1;
        resources.ApplyResources(fieldPeriod, "fieldPeriod");
        fieldPeriod.FieldName = "Period";
        fieldPeriod.Name = "fieldPeriod";
        // 
        // menuQuantity
        // 
        resources.ApplyResources(menuQuantity, "menuQuantity");
        menuQuantity.Id = 40;
        menuQuantity.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new(showOriginal), new(showPrognosed) });
        menuQuantity.Name = "menuQuantity";
        // 
        // showOriginal
        // 
        resources.ApplyResources(showOriginal, "showOriginal");
        showOriginal.BindableChecked = true;
        showOriginal.Checked = true;
        showOriginal.GroupIndex = 3;
        showOriginal.Id = 41;
        showOriginal.Name = "showOriginal";
        // 
        // showPrognosed
        // 
        resources.ApplyResources(showPrognosed, "showPrognosed");
        showPrognosed.GroupIndex = 3;
        showPrognosed.Id = 42;
        showPrognosed.Name = "showPrognosed";
        // 
        // $this
        // 
        resources.ApplyResources(this, "$this");
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(pivotGridControl1);
        Controls.Add(barDockControlLeft);
        Controls.Add(barDockControlRight);
        Controls.Add(barDockControlBottom);
        Controls.Add(barDockControlTop);
        Name = "ResourcesPrognosisView";
        ((ISupportInitialize)barManager1).EndInit();
        ((ISupportInitialize)repositoryDateStart.CalendarTimeProperties).EndInit();
        ((ISupportInitialize)repositoryDateStart).EndInit();
        ((ISupportInitialize)repositoryDateEnd.CalendarTimeProperties).EndInit();
        ((ISupportInitialize)repositoryDateEnd).EndInit();
        ((ISupportInitialize)repositoryComboGroup).EndInit();
        ((ISupportInitialize)repositoryLookupType).EndInit();
        ((ISupportInitialize)repositoryComboType).EndInit();
        ((ISupportInitialize)repositoryItemTextEdit1).EndInit();
        ((ISupportInitialize)repositoryItemTextEdit2).EndInit();
        ((ISupportInitialize)pivotGridControl1).EndInit();
        ((ISupportInitialize)bindSrcResourcePrognose).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion
}
