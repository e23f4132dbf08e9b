/*
 * A DevExpress user control that turns production plans into a chart of contract and addition
 * prices per month or ISO week. CalculatePrognosis pulls plans through the GetProductionPlans
 * event and spreads each plan item's value evenly over its plan's days. It clips those days to the
 * chosen start and end dates, sums them per day, groups the days into periods and binds the result
 * to the chart through bindSrcPrognosis. The date edits and the period and price menus trigger a
 * recalculation, while the source menu only changes which series are visible. Print hands the
 * bound list and the visible-series flags to the command.
 */
using DevExpress.XtraEditors.Repository;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Localization;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;

namespace Misazo.MeldeVan.ProductionPlan.Views.Prognosis
{
    /// <summary>
    /// view
    /// </summary>
    [Localization("01977775-2496-77c2-9543-4502fcc79e4c")]
    public class PrognosisView : UserControlWithProgressBar, IPrognosisView
    {
        /// <summary>
        /// Set by the constructor or by WithCommand, and used only when printing.
        /// </summary>
        private IPrognosisViewCommand _command;

        private DevExpress.XtraBars.BarManager barManager1;
        private IContainer components;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem btnPrint;
        private DevExpress.XtraBars.BarEditItem prognoseStart;
        private RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraBars.BarEditItem prognoseEnd;
        private RepositoryItemDateEdit repositoryItemDateEdit2;
        private System.Windows.Forms.BindingSource bindSrcPrognosis;
        private DevExpress.XtraCharts.ChartControl prognoseChart;
        private DevExpress.XtraBars.BarSubItem menuPeriod;
        private DevExpress.XtraBars.BarCheckItem radioMonths;
        private DevExpress.XtraBars.BarCheckItem radioWeeks;
        private DevExpress.XtraBars.BarSubItem menuFrom;
        private DevExpress.XtraBars.BarCheckItem radioContract;
        private DevExpress.XtraBars.BarCheckItem radioAddition;
        private DevExpress.XtraBars.BarCheckItem radioAll;
        private DevExpress.XtraBars.BarSubItem menuPrice;
        private DevExpress.XtraBars.BarCheckItem radioOriginal;
        private DevExpress.XtraBars.BarCheckItem radioCorrected;

        /// <summary>
        /// With no subscriber the default yields an empty list, which gives an empty chart; a null
        /// result instead disables printing and leaves the chart as it was.
        /// </summary>
        public event Func<List<Domain.Entities.ProductionPlan>?> GetProductionPlans = () => [];

        public void WithCommand(IPrognosisViewCommand command)
        {
            _command = command;
        }

        public PrognosisView(IPrognosisViewCommand command)
        {
            _command = command;

            InitializeComponent();

            // Legend Values
            prognoseChart.Series[1].Name = radioContract.Caption;
            // Series are indexed in SeriesSerializable order: 0 is TotalPrice and stays out of the
            // legend, 1 is ContractPrice and 2 is AdditionPrice.
            prognoseChart.Series[2].Name = radioAddition.Caption;

            // Action
            btnPrint.OnAsyncItemClick(btnPrint_ClickAsync);
            // Setting prognoseStart.EditValue inside CalculatePrognosis also fires this handler,
            // which recalculates with reset false.
            prognoseStart.EditValueChanged += (_, _) => CalculatePrognosis();
            prognoseEnd.EditValueChanged += (_, _) => CalculatePrognosis();

            radioMonths.ItemClick += Period_ItemClick;
            radioWeeks.ItemClick += Period_ItemClick;

            radioContract.ItemClick += From_ItemClick;
            radioAddition.ItemClick += From_ItemClick;
            radioAll.ItemClick += From_ItemClick;

            radioOriginal.ItemClick += Price_ItemClick;
            radioCorrected.ItemClick += Price_ItemClick;

            // Initialize the menu items
            menuPeriod.Caption = radioMonths.Caption;
            // These captions match the items checked by default in InitializeComponent.
            menuFrom.Caption = radioAll.Caption;
            menuPrice.Caption = radioCorrected.Caption;
        }

        private void Price_ItemClick(object? sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            menuPrice.Caption = e.Item.Caption;

            CalculatePrognosis();
        }

        private void From_ItemClick(object? sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            menuFrom.Caption = e.Item.Caption;

            // Both prices are always calculated, so changing the source only shows or hides series
            // and needs no recalculation.
            ToggleSeries();
        }

        private void Period_ItemClick(object? sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            menuPeriod.Caption = e.Item.Caption;

            CalculatePrognosis();
        }

        private void ToggleSeries()
        {
            prognoseChart.Series[1].Visible = radioAll.Checked || radioContract.Checked;
            prognoseChart.Series[2].Visible = radioAll.Checked || radioAddition.Checked;
            prognoseChart.Series[0].Visible = radioAll.Checked;
        }

        /// <summary>
        /// With reset, a start date that differs from the earliest plan start is replaced and the
        /// method returns; the EditValueChanged handler then does the calculation. If the start
        /// already matches, the calculation runs here.
        /// </summary>
        public void CalculatePrognosis(bool reset = false)
        {
            var plans = GetProductionPlans();

            if (plans is null)
            {
                btnPrint.Enabled = false;
                return;
            }

            // Min over nullable dates gives null when no plan has a start date.
            var minDate = plans.Where(c => c.StartDate != null).Min(c => c.StartDate);

            var start = (DateTime?)prognoseStart.EditValue;
            var end = (DateTime?)prognoseEnd.EditValue;

            if (reset && start != minDate)
            {
                prognoseStart.EditValue = minDate;

                return;
            }

            var daily = new Dictionary<DateTime, (decimal C, decimal A)>();

            // Keeps only plans whose date span overlaps the selected range, and treats a missing
            // bound as open.
            var items = plans.Where(p => p.StartDate != null && p.DeadlineDate != null)
                .Where(p => (start == null) || (p.DeadlineDate >= start))
                .Where(p => (end == null) || (p.StartDate <= end))
                .SelectMany(p => p.ProductionPlanItem)
                .Select(p =>
                {
                    var totalQuantity = radioOriginal.Checked ? p.OriginalTaskQuantity : p.TaskQuantity;

                    // The item's value is divided over the plan's days, counting both ends.
                    // Example: quantity 10 at unit price 30 over a three-day plan gives 300 / 3 =
                    // 100 a day. A budget with no AdditionId counts as contract, any other as
                    // addition.
                    var dailyPriceC = totalQuantity * (p.Budget.AdditionId is null ? p.Budget.UnitPrice : 0) / ((decimal)((p.ProductionPlan.DeadlineDate ?? DateTime.MinValue) - (p.ProductionPlan.StartDate ?? DateTime.MinValue)).TotalDays + 1);
                    var dailyPriceA = (radioOriginal.Checked ? p.OriginalTaskQuantity : p.TaskQuantity) * (p.Budget.AdditionId is null ? 0 : p.Budget.UnitPrice) / ((decimal)((p.ProductionPlan.DeadlineDate ?? DateTime.MinValue) - (p.ProductionPlan.StartDate ?? DateTime.MinValue)).TotalDays + 1);

                    // The item's span is clipped to the selected range so that no day outside it
                    // is counted.
                    var from = start is not null && !(p.ProductionPlan.StartDate >= start) ? start.Value : p.ProductionPlan.StartDate ?? DateTime.MinValue;
                    var to = end is not null && !(p.ProductionPlan.DeadlineDate <= end) ? end.Value : p.ProductionPlan.DeadlineDate ?? DateTime.MinValue;

                    return new
                    {
                        DailyPriceC = dailyPriceC,
                        DailyPriceA = dailyPriceA,
                        From = from,
                        To = to,
                    };
                }).ToArray();

            if (items.Any())
            {
                // Every day from the first to the last is entered, so days that no item covers are
                // stored as (0, 0).
                var from = start ?? items.Min(p => p.From);
                var to = end ?? items.Max(p => p.To);

                for (var i = from; i <= to; i = i.AddDays(1))
                {
                    // Each day adds up the daily prices of every item whose clipped span contains
                    // it.
                    var item = items.Where(p => p.From <= i && p.To >= i);

                    daily.Add(i, (item.Sum(p => p.DailyPriceC), item.Sum(p => p.DailyPriceA)));
                }
            }

            // GroupBy keeps the order of first occurrence, so periods come out in date order. Week
            // keys use the ISO year, so a late-December day that falls in week 1 gets the next
            // year's key.
            var prognoses = (radioMonths.Checked ? daily.GroupBy(p => p.Key.ToString("yyyy-MM")) : daily.GroupBy(p => $"{ISOWeek.GetYear(p.Key)}-{ISOWeek.GetWeekOfYear(p.Key)}")).Select(p => new ProductionPlanPrognosis
            {
                Period = p.Key,
                ContractPrice = p.Sum(q => q.Value.C),
                AdditionPrice = p.Sum(q => q.Value.A),
            }).ToList();

            bindSrcPrognosis.DataSource = prognoses;

            // Printing needs at least one period.
            btnPrint.Enabled = prognoses.Count > 0;
        }

        private Task btnPrint_ClickAsync(object? sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The two flags follow the same rule that ToggleSeries uses for the contract and
            // addition series.
            return _command.PrintPrognosisAsync(bindSrcPrognosis.DataSource as List<ProductionPlanPrognosis>, radioAll.Checked || radioContract.Checked, radioAll.Checked || radioAddition.Checked);
        }

        /// <summary>
        /// Builds the designer layout. Each radio menu shares one GroupIndex so its items exclude
        /// each other. The order of the series array fixes the indices that the rest of the class
        /// relies on.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new LocalizedComponentResourceManager(typeof(PrognosisView));
            var xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            var series4 = new DevExpress.XtraCharts.Series();
            var sideBySideBarSeriesLabel2 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            var series5 = new DevExpress.XtraCharts.Series();
            var stackedBarSeriesLabel1 = new DevExpress.XtraCharts.StackedBarSeriesLabel();
            var stackedBarSeriesView1 = new DevExpress.XtraCharts.StackedBarSeriesView();
            var series6 = new DevExpress.XtraCharts.Series();
            var stackedBarSeriesLabel2 = new DevExpress.XtraCharts.StackedBarSeriesLabel();
            var stackedBarSeriesView2 = new DevExpress.XtraCharts.StackedBarSeriesView();
            barManager1 = new DevExpress.XtraBars.BarManager(components);
            bar2 = new DevExpress.XtraBars.Bar();
            btnPrint = new DevExpress.XtraBars.BarButtonItem();
            prognoseStart = new DevExpress.XtraBars.BarEditItem();
            repositoryItemDateEdit1 = new RepositoryItemDateEdit();
            prognoseEnd = new DevExpress.XtraBars.BarEditItem();
            repositoryItemDateEdit2 = new RepositoryItemDateEdit();
            menuPeriod = new DevExpress.XtraBars.BarSubItem();
            radioMonths = new DevExpress.XtraBars.BarCheckItem();
            radioWeeks = new DevExpress.XtraBars.BarCheckItem();
            menuFrom = new DevExpress.XtraBars.BarSubItem();
            radioContract = new DevExpress.XtraBars.BarCheckItem();
            radioAddition = new DevExpress.XtraBars.BarCheckItem();
            radioAll = new DevExpress.XtraBars.BarCheckItem();
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            bindSrcPrognosis = new System.Windows.Forms.BindingSource(components);
            prognoseChart = new DevExpress.XtraCharts.ChartControl();
            menuPrice = new DevExpress.XtraBars.BarSubItem();
            radioOriginal = new DevExpress.XtraBars.BarCheckItem();
            radioCorrected = new DevExpress.XtraBars.BarCheckItem();
            ((ISupportInitialize)barManager1).BeginInit();
            ((ISupportInitialize)repositoryItemDateEdit1).BeginInit();
            ((ISupportInitialize)repositoryItemDateEdit1.CalendarTimeProperties).BeginInit();
            ((ISupportInitialize)repositoryItemDateEdit2).BeginInit();
            ((ISupportInitialize)repositoryItemDateEdit2.CalendarTimeProperties).BeginInit();
            ((ISupportInitialize)bindSrcPrognosis).BeginInit();
            ((ISupportInitialize)prognoseChart).BeginInit();
            ((ISupportInitialize)xyDiagram1).BeginInit();
            ((ISupportInitialize)series4).BeginInit();
            ((ISupportInitialize)sideBySideBarSeriesLabel2).BeginInit();
            ((ISupportInitialize)series5).BeginInit();
            ((ISupportInitialize)stackedBarSeriesLabel1).BeginInit();
            ((ISupportInitialize)stackedBarSeriesView1).BeginInit();
            ((ISupportInitialize)series6).BeginInit();
            ((ISupportInitialize)stackedBarSeriesLabel2).BeginInit();
            ((ISupportInitialize)stackedBarSeriesView2).BeginInit();
            SuspendLayout();
            // 
            // barManager1
            // 
            barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] { bar2 });
            barManager1.DockControls.Add(barDockControlTop);
            barManager1.DockControls.Add(barDockControlBottom);
            barManager1.DockControls.Add(barDockControlLeft);
            barManager1.DockControls.Add(barDockControlRight);
            barManager1.Form = this;
            barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { btnPrint, prognoseStart, prognoseEnd, menuPeriod, radioMonths, radioWeeks, menuFrom, radioContract, radioAddition, radioAll, menuPrice, radioOriginal, radioCorrected });
            barManager1.MaxItemId = 23;
            barManager1.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemDateEdit1, repositoryItemDateEdit2 });
            // 
            // bar2
            // 
            bar2.BarName = "Main menu";
            bar2.DockCol = 0;
            bar2.DockRow = 0;
            bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[]
            {
                new DevExpress.XtraBars.LinkPersistInfo(btnPrint),
                new DevExpress.XtraBars.LinkPersistInfo(prognoseStart),
                new DevExpress.XtraBars.LinkPersistInfo(prognoseEnd),
                new DevExpress.XtraBars.LinkPersistInfo(menuPeriod),
                new DevExpress.XtraBars.LinkPersistInfo(menuFrom),
                new DevExpress.XtraBars.LinkPersistInfo(menuPrice),
            });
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
            btnPrint.Id = 0;
            btnPrint.ImageOptions.Image = (Image)resources.GetObject("btnPrint.ImageOptions.Image");
            btnPrint.Name = "btnPrint";
            btnPrint.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // prognoseStart
            // 
            resources.ApplyResources(prognoseStart, "prognoseStart");
            prognoseStart.Edit = repositoryItemDateEdit1;
            prognoseStart.Id = 1;
            prognoseStart.Name = "prognoseStart";
            prognoseStart.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
            // 
            // repositoryItemDateEdit1
            // 
            resources.ApplyResources(repositoryItemDateEdit1, "repositoryItemDateEdit1");
            repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryItemDateEdit1.Buttons")) });
            repositoryItemDateEdit1.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryItemDateEdit1.CalendarTimeProperties.Buttons")) });
            repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
            // 
            // prognoseEnd
            // 
            resources.ApplyResources(prognoseEnd, "prognoseEnd");
            prognoseEnd.Edit = repositoryItemDateEdit2;
            prognoseEnd.Id = 2;
            prognoseEnd.Name = "prognoseEnd";
            prognoseEnd.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
            // 
            // repositoryItemDateEdit2
            // 
            resources.ApplyResources(repositoryItemDateEdit2, "repositoryItemDateEdit2");
            repositoryItemDateEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryItemDateEdit2.Buttons")) });
            repositoryItemDateEdit2.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryItemDateEdit2.CalendarTimeProperties.Buttons")) });
            repositoryItemDateEdit2.Name = "repositoryItemDateEdit2";
            // 
            // menuPeriod
            // 
            resources.ApplyResources(menuPeriod, "menuPeriod");
            menuPeriod.Id = 13;
            menuPeriod.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[]
            {
                new DevExpress.XtraBars.LinkPersistInfo(radioMonths),
                new DevExpress.XtraBars.LinkPersistInfo(radioWeeks),
            });
            menuPeriod.Name = "menuPeriod";
            // 
            // radioMonths
            // 
            radioMonths.BindableChecked = true;
            resources.ApplyResources(radioMonths, "radioMonths");
            radioMonths.Checked = true;
            radioMonths.GroupIndex = 1;
            radioMonths.Id = 14;
            radioMonths.Name = "radioMonths";
            // 
            // radioWeeks
            // 
            resources.ApplyResources(radioWeeks, "radioWeeks");
            radioWeeks.GroupIndex = 1;
            radioWeeks.Id = 15;
            radioWeeks.Name = "radioWeeks";
            // 
            // menuFrom
            // 
            resources.ApplyResources(menuFrom, "menuFrom");
            menuFrom.Id = 16;
            menuFrom.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[]
            {
                new DevExpress.XtraBars.LinkPersistInfo(radioContract),
                new DevExpress.XtraBars.LinkPersistInfo(radioAddition),
                new DevExpress.XtraBars.LinkPersistInfo(radioAll),
            });
            menuFrom.Name = "menuFrom";
            // 
            // radioContract
            // 
            resources.ApplyResources(radioContract, "radioContract");
            radioContract.GroupIndex = 2;
            radioContract.Id = 17;
            radioContract.Name = "radioContract";
            // 
            // radioAddition
            // 
            resources.ApplyResources(radioAddition, "radioAddition");
            radioAddition.GroupIndex = 2;
            radioAddition.Id = 18;
            radioAddition.Name = "radioAddition";
            // 
            // radioAll
            // 
            radioAll.BindableChecked = true;
            resources.ApplyResources(radioAll, "radioAll");
            radioAll.Checked = true;
            radioAll.GroupIndex = 2;
            radioAll.Id = 19;
            radioAll.Name = "radioAll";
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
            // bindSrcPrognosis
            // 
            bindSrcPrognosis.DataSource = typeof(ProductionPlanPrognosis);
            // 
            // prognoseChart
            // 
            prognoseChart.DataSource = bindSrcPrognosis;
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            prognoseChart.Diagram = xyDiagram1;
            resources.ApplyResources(prognoseChart, "prognoseChart");
            prognoseChart.Legend.Name = "Default Legend";
            prognoseChart.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
            prognoseChart.Name = "prognoseChart";
            series4.ArgumentDataMember = "Period";
            series4.CrosshairLabelVisibility = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(sideBySideBarSeriesLabel2, "sideBySideBarSeriesLabel2");
            sideBySideBarSeriesLabel2.Position = DevExpress.XtraCharts.BarSeriesLabelPosition.Center;
            sideBySideBarSeriesLabel2.TextPattern = "{V:n2}";
            series4.Label = sideBySideBarSeriesLabel2;
            series4.LabelsVisibility = DevExpress.Utils.DefaultBoolean.True;
            series4.LegendName = "Default Legend";
            resources.ApplyResources(series4, "series4");
            series4.SeriesID = 3;
            series4.ShowInLegend = false;
            series4.ValueDataMembersSerializable = "TotalPrice";
            series5.ArgumentDataMember = "Period";
            series5.CrosshairLabelVisibility = DevExpress.Utils.DefaultBoolean.False;
            stackedBarSeriesLabel1.TextPattern = "{V:n2}";
            series5.Label = stackedBarSeriesLabel1;
            series5.LabelsVisibility = DevExpress.Utils.DefaultBoolean.True;
            series5.LegendName = "Default Legend";
            resources.ApplyResources(series5, "series5");
            series5.SeriesID = 0;
            series5.ValueDataMembersSerializable = "ContractPrice";
            stackedBarSeriesView1.Color = Color.FromArgb(96, 181, 204);
            series5.View = stackedBarSeriesView1;
            series6.ArgumentDataMember = "Period";
            series6.CrosshairLabelVisibility = DevExpress.Utils.DefaultBoolean.False;
            stackedBarSeriesLabel2.TextPattern = "{V:N2}";
            series6.Label = stackedBarSeriesLabel2;
            series6.LabelsVisibility = DevExpress.Utils.DefaultBoolean.True;
            resources.ApplyResources(series6, "series6");
            series6.SeriesID = 2;
            series6.ValueDataMembersSerializable = "AdditionPrice";
            stackedBarSeriesView2.Color = Color.MediumSeaGreen;
            series6.View = stackedBarSeriesView2;
            prognoseChart.SeriesSerializable = new DevExpress.XtraCharts.Series[] { series4, series5, series6 };
            // 
            // menuPrice
            // 
            resources.ApplyResources(menuPrice, "menuPrice");
            menuPrice.Id = 20;
            menuPrice.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[]
            {
                new DevExpress.XtraBars.LinkPersistInfo(radioOriginal),
                new DevExpress.XtraBars.LinkPersistInfo(radioCorrected),
            });
            menuPrice.Name = "menuPrice";
            // 
            // radioOriginal
            // 
            resources.ApplyResources(radioOriginal, "radioOriginal");
            radioOriginal.GroupIndex = 3;
            radioOriginal.Id = 21;
            radioOriginal.Name = "radioOriginal";
            // 
            // radioCorrected
            // 
            radioCorrected.BindableChecked = true;
            resources.ApplyResources(radioCorrected, "radioCorrected");
            radioCorrected.Checked = true;
            radioCorrected.GroupIndex = 3;
            radioCorrected.Id = 22;
            radioCorrected.Name = "radioCorrected";
            // 
            // PrognosisView
            // 
            resources.ApplyResources(this, "$this");
            Controls.Add(prognoseChart);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "PrognosisView";
            ((ISupportInitialize)barManager1).EndInit();
            ((ISupportInitialize)repositoryItemDateEdit1.CalendarTimeProperties).EndInit();
            ((ISupportInitialize)repositoryItemDateEdit1).EndInit();
            ((ISupportInitialize)repositoryItemDateEdit2.CalendarTimeProperties).EndInit();
            ((ISupportInitialize)repositoryItemDateEdit2).EndInit();
            ((ISupportInitialize)bindSrcPrognosis).EndInit();
            ((ISupportInitialize)xyDiagram1).EndInit();
            ((ISupportInitialize)sideBySideBarSeriesLabel2).EndInit();
            ((ISupportInitialize)series4).EndInit();
            ((ISupportInitialize)stackedBarSeriesLabel1).EndInit();
            ((ISupportInitialize)stackedBarSeriesView1).EndInit();
            ((ISupportInitialize)series5).EndInit();
            ((ISupportInitialize)stackedBarSeriesLabel2).EndInit();
            ((ISupportInitialize)stackedBarSeriesView2).EndInit();
            ((ISupportInitialize)series6).EndInit();
            ((ISupportInitialize)prognoseChart).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
