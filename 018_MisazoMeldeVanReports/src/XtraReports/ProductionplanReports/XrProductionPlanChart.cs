/*
 * Builds a printable Gantt-style chart of production plans. The constructor keeps only plans that
 * have both dates and overlap the requested window, widens the layout for A3 and attaches the
 * company footer subreport. It then hooks chart drawing events that turn plan-Id arguments into
 * per-plan text. InitChart clamps each bar to the visible date range, sets axis labels and grid
 * spacing for the chosen time scale, and sizes the chart. The model is bound last, so the bars
 * read the filtered list with ChartStart and ChartEnd already filled in.
 */
#pragma warning disable 1591

using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Reports.XtraReportsSub;
using Misazo.MeldeVan.Shared.Extensions;

namespace Misazo.MeldeVan.Reports.XtraReports.ProductionplanReports
{
	[LocalizationAttribute("529bd59e-ae37-4501-9fcc-a187697910ba")]
	public class XrProductionPlanChart : DevExpress.XtraReports.UI.XtraReport
	{
		public XrProductionPlanChart(ProductionPlanReport model)
		{			
			InitializeComponent();
			// Plans missing either date are dropped here, so later code can treat both dates as
			// present.
			var plans = model.Plans.Where(p => p.StartDate.HasValue && p.DeadlineDate.HasValue);
			// A plan is kept only if it overlaps the window; a plan whose deadline equals
			// StartDate is excluded.
			if (model.StartDate.HasValue)
				plans = plans.Where(p => p.DeadlineDate > model.StartDate);
			if (model.EndDate.HasValue)
				plans = plans.Where(p => p.StartDate < model.EndDate);

			// Materialising the query puts the filtered list back on the model, which InitChart,
			// the event handlers and the binding all read.
			model.Plans = plans.ToList();

			if (model.A3)
			{
				PaperKind = DevExpress.Drawing.Printing.DXPaperKind.A3;
				// The usable width is the fixed page width minus both margins; the logo is
				// right-aligned in it and the title labels take the remainder.
				float w = 1654 - Margins.Left - Margins.Right;

				picCompanyLogo.LocationF = new(w - picCompanyLogo.WidthF, 0);
				
				xrLabel3.WidthF = w - picCompanyLogo.WidthF;
				xrLabel1.WidthF = w - picCompanyLogo.WidthF;

				xrChart1.WidthF = w;
				xrFooter.WidthF = w;
			}

			xrFooter.ReportSource = new XrFooter
			{
				Company = model.Company,
				Container = xrFooter
			};

			((DevExpress.XtraCharts.XYDiagram)xrChart1.Diagram).SecondaryAxesX[0].Visibility = model.PrintChartDates || model.PrintCorrectionCost ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
			if (!model.PrintPercent) xrChart1.Series["Produced"].LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;

			xrChart1.CustomDrawSeriesPoint += (_, e) =>
			{
				// Only the completed series uses the "%" pattern; its argument is the plan Id, so
				// a CompletedPercent of 42.5 prints as "42.50 %".
				if (e.Series.Label.TextPattern == "%")
					e.LabelText = model.Plans.Find(p => p.Id == new Guid(e.SeriesPoint.Argument.ToString())).CompletedPercent.ToString("n2") + " %";
			};

			xrChart1.CustomDrawAxisLabel += (_, e) =>
			{
				// Because ArgumentDataMember is "Id", the axis value on both X axes is a plan Id
				// string.
				if (e.Item.Axis is DevExpress.XtraCharts.AxisX || e.Item.Axis.Name == "DateAxis")
				{
					ProductionPlan plan = model.Plans.Find(p => p.Id == new Guid(e.Item.AxisValue.ToString()));
					if (plan is not null)
					{
						// The secondary DateAxis shows the task description; the primary axis
						// shows dates and cost when either option is set.
						if (e.Item.Axis.Name == "DateAxis")
						{
							e.Item.Text = plan.TaskDescription ?? string.Empty;
							return;
						}

						if (model.PrintChartDates || model.PrintCorrectionCost)
						{
							var bar_label = new System.Collections.Generic.List<string>();

							if (model.PrintChartDates && plan.StartDate.HasValue && plan.DeadlineDate.HasValue)
								bar_label.Add($"{plan.StartDate.Value:dd.MM.yy} - {plan.DeadlineDate.Value:dd.MM.yy}");

							if (model.PrintCorrectionCost)
								bar_label.Add(plan.CorrectedPostCost.ToString("n2"));

							// With both options set, the label has two lines: the start–deadline
							// range and the corrected cost.
							e.Item.Text = string.Join(Environment.NewLine, bar_label);
						}
						else
							e.Item.Text = plan.TaskDescription ?? string.Empty;
					}
					else
					{
						// Ids with no matching plan get an empty label.
						e.Item.Text = string.Empty;
					}
				}
				else if (model.DateTimeScale == Domain.Enums.DateTimeScale.Week && e.Item.Axis is DevExpress.XtraCharts.AxisY)
				{
					// In week scale, each value-axis label shows the week number, a dash and the
					// year.
					DateTime temp = Convert.ToDateTime((DateTime)e.Item.AxisValue);
					e.Item.Text = temp.WeekNumber().ToString() + "-" + temp.Year;
				}
			};

			// InitChart has to run after filtering and before binding, because it writes
			// ChartStart and ChartEnd on the filtered plans.
			InitChart(model);

			bindSrcProductionPlan.DataSource = model;
		}

		private void InitChart(ProductionPlanReport model)
		{
			// min is the earliest start and max is the latest deadline; with no plans, both are
			// set to the current time.
			DateTime min = model.Plans.Count > 0 ? model.Plans.Min(p => p.StartDate is null ? DateTime.MinValue : p.StartDate.GetValueOrDefault()) : DateTime.Now;
			DateTime max = model.Plans.Count > 0 ? model.Plans.Max(p => p.DeadlineDate is null ? DateTime.MinValue : p.DeadlineDate.GetValueOrDefault()) : DateTime.Now;

			// A window bound replaces min or max only when it lies strictly inside them, so the
			// axis never extends past the data.
			if (model.StartDate.HasValue && model.StartDate.Value < max && model.StartDate.Value > min) min = model.StartDate.Value;
			if (model.EndDate.HasValue && model.EndDate.Value < max && model.EndDate.Value > min) max = model.EndDate.Value;

			model.Plans.ForEach(p =>
			{
				// A start before min moves to min. An end past max is trimmed to max, and an end
				// before min becomes min, which gives a zero-length bar.
				p.ChartStart = p.StartDate < min ? min : p.StartDate.GetValueOrDefault();
				p.ChartEnd = p.DeadlineDate > max ? max : (p.DeadlineDate > min ? p.DeadlineDate.Value : min);
			});

			// range is a whole number of days; each scale case below converts it into that scale's
			// units.
			double range = max.Subtract(min).Days;

			var yAxis = ((DevExpress.XtraCharts.XYDiagram)xrChart1.Diagram).AxisY;
			switch (model.DateTimeScale)
			{
				case DateTimeScale.Day:
					yAxis.Label.TextPattern = "{V:dd.MM}";
					yAxis.DateTimeScaleOptions.GridAlignment = DevExpress.XtraCharts.DateTimeGridAlignment.Day;
					break;
				case DateTimeScale.Week:
					range = Math.Round(range / 7);
					yAxis.DateTimeScaleOptions.GridAlignment = DevExpress.XtraCharts.DateTimeGridAlignment.Week;
					break;
				case DateTimeScale.Month:
					range = Math.Round(range / 30);
					yAxis.Label.TextPattern = "{V:MM.yyyy}";
					yAxis.DateTimeScaleOptions.GridAlignment = DevExpress.XtraCharts.DateTimeGridAlignment.Month;
					break;
				case DateTimeScale.Year:
					range = Math.Round(range / 365);
					yAxis.Label.TextPattern = "{V:yyyy}";
					yAxis.DateTimeScaleOptions.GridAlignment = DevExpress.XtraCharts.DateTimeGridAlignment.Year;
					break;
			}
			if (range > 0)
			{
				// This aims for about 10 gridlines, or 15 on A3. For example, 25 weeks on A4 gives
				// Ceiling(2.5) = 3.
				double grid_spacing = Math.Ceiling(range / (model.A3 ? 15 : 10));
				yAxis.DateTimeScaleOptions.GridSpacing = Math.Abs(grid_spacing) < 1e-10 ? 1 : grid_spacing;
			}
			// Each height band that holds for its paper size is replaced by a fixed height.
			// Otherwise the height is 39 per plan plus 25, so 10 plans give 415.
			xrChart1.HeightF = model.A3 && (xrChart1.HeightF > 989 && xrChart1.HeightF <= 1069)
				? 1070
				: (!model.A3 && (xrChart1.HeightF > 647 && xrChart1.HeightF <= 727) ? 728 : model.Plans.Count * 39 + 25);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// series_Start draws ChartStart–ChartEnd bars on the primary X axis. series_Completed
		/// draws thinner ChartStart–CurrentStatus bars on the reversed DateAxis, and its "%"
		/// pattern is what the point handler checks for.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			var resources = new Localization.LocalizedComponentResourceManager(typeof(XrProductionPlanChart));
			var xyDiagram = new DevExpress.XtraCharts.GanttDiagram();
			var secondaryAxisX = new DevExpress.XtraCharts.SecondaryAxisX();
			var series_Start = new DevExpress.XtraCharts.Series();
			var rangeBarSeriesLabel1 = new DevExpress.XtraCharts.RangeBarSeriesLabel();
			var overlappedGanttSeriesView1 = new DevExpress.XtraCharts.OverlappedGanttSeriesView();
			var series_Completed = new DevExpress.XtraCharts.Series();
			var rangeBarSeriesLabel2 = new DevExpress.XtraCharts.RangeBarSeriesLabel();
			var overlappedGanttSeriesView_Completed = new DevExpress.XtraCharts.OverlappedGanttSeriesView();
			var overlappedGanttSeriesView2 = new DevExpress.XtraCharts.OverlappedGanttSeriesView();
			bindSrcProductionPlan = new DevExpress.DataAccess.ObjectBinding.ObjectDataSource(components);
			Detail = new DetailBand();
			picCompanyLogo = new XRPictureBox();
			xrLabel1 = new XRLabel();
			xrLabel3 = new XRLabel();
			xrChart1 = new XRChart();
			BottomMargin = new BottomMarginBand();
			xrFooter = new XRSubreport();
			TopMargin = new TopMarginBand();
			ReportHeader = new ReportHeaderBand();
			((ISupportInitialize)bindSrcProductionPlan).BeginInit();
			((ISupportInitialize)xrChart1).BeginInit();
			((ISupportInitialize)xyDiagram).BeginInit();
			((ISupportInitialize)secondaryAxisX).BeginInit();
			((ISupportInitialize)series_Start).BeginInit();
			((ISupportInitialize)rangeBarSeriesLabel1).BeginInit();
			((ISupportInitialize)overlappedGanttSeriesView1).BeginInit();
			((ISupportInitialize)series_Completed).BeginInit();
			((ISupportInitialize)rangeBarSeriesLabel2).BeginInit();
			((ISupportInitialize)overlappedGanttSeriesView_Completed).BeginInit();
			((ISupportInitialize)overlappedGanttSeriesView2).BeginInit();
			((ISupportInitialize)(this)).BeginInit();

			// bindSrcProductionPlan
			bindSrcProductionPlan.DataSource = typeof(ProductionPlanReport);
			bindSrcProductionPlan.Name = "bindSrcProductionPlan";

			// Detail
			resources.ApplyResources(Detail, "Detail");
			Detail.KeepTogether = true;
			Detail.Name = "Detail";
			Detail.Padding = new PaddingInfo(0, 0, 0, 0, 100F);

			// picCompanyLogo
			picCompanyLogo.ExpressionBindings.AddRange([new ExpressionBinding("BeforePrint", "ImageSource", "[Company].[Logo]")]);
			resources.ApplyResources(picCompanyLogo, "picCompanyLogo");
			picCompanyLogo.Name = "picCompanyLogo";
			picCompanyLogo.Sizing = ImageSizeMode.Squeeze;

			// xrLabel1
			xrLabel1.ExpressionBindings.AddRange([new ExpressionBinding("BeforePrint", "Text", "[ProjectName]")]);
			xrLabel1.KeepTogether = true;
			resources.ApplyResources(xrLabel1, "xrLabel1");
			xrLabel1.Name = "xrLabel1";
			xrLabel1.Padding = new PaddingInfo(2, 2, 0, 0, 100F);

			// xrLabel3
			resources.ApplyResources(xrLabel3, "xrLabel3");
			xrLabel3.KeepTogether = true;
			xrLabel3.Name = "xrLabel3";
			xrLabel3.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
			xrLabel3.StylePriority.UseFont = false;
			xrLabel3.StylePriority.UseTextAlignment = false;

			// xrChart1
			resources.ApplyResources(xrChart1, "xrChart1");
			xrChart1.Borders = DevExpress.XtraPrinting.BorderSide.None;
			xrChart1.DataMember = "Plans";
			xrChart1.DataSource = bindSrcProductionPlan;

			// xrChart1.Diagram
			((DevExpress.XtraCharts.AxisLabel)xyDiagram.AxisX.Label).MaxLineCount = 5;
			((DevExpress.XtraCharts.AxisLabel)xyDiagram.AxisX.Label).MaxWidth = 150;
			((DevExpress.XtraCharts.AxisLabel)xyDiagram.AxisX.Label).ResolveOverlappingOptions.AllowHide = (bool)resources.GetObject("resource.AllowHide");
			((DevExpress.XtraCharts.AxisLabel)xyDiagram.AxisX.Label).TextAlignment = (System.Drawing.StringAlignment)resources.GetObject("resource.TextAlignment");
			xyDiagram.AxisX.VisibleInPanesSerializable = "-1";
			xyDiagram.AxisY.Alignment = (DevExpress.XtraCharts.AxisAlignment)resources.GetObject("resource.Alignment");
			xyDiagram.AxisY.DateTimeScaleOptions.AutoGrid = false;
			xyDiagram.AxisY.DateTimeScaleOptions.GridAlignment = DevExpress.XtraCharts.DateTimeGridAlignment.Day;
			xyDiagram.AxisY.DateTimeScaleOptions.GridSpacing = 2D;
			xyDiagram.AxisY.GridLines.Color = SystemColors.Control;
			xyDiagram.AxisY.NumericScaleOptions.AutoGrid = false;
			xyDiagram.AxisY.VisibleInPanesSerializable = "-1";
			xyDiagram.AxisY.WholeRange.AutoSideMargins = false;
			xyDiagram.AxisY.WholeRange.EndSideMargin = 0D;
			xyDiagram.AxisY.WholeRange.StartSideMargin = 0D;
			xyDiagram.LabelsResolveOverlappingMinIndent = 1;
			xyDiagram.Margins.Bottom = 0;
			xyDiagram.Margins.Left = 0;
			xyDiagram.Margins.Right = 0;
			xyDiagram.Margins.Top = 0;

			// secondaryAxisX
			resources.ApplyResources(secondaryAxisX, "secondaryAxisX1");
			secondaryAxisX.AxisID = 0;
			((DevExpress.XtraCharts.AxisLabel)secondaryAxisX.Label).MaxLineCount = 5;
			((DevExpress.XtraCharts.AxisLabel)secondaryAxisX.Label).MaxWidth = 150;
			((DevExpress.XtraCharts.AxisLabel)secondaryAxisX.Label).ResolveOverlappingOptions.AllowHide = (bool)resources.GetObject("resource.AllowHide1");
			((DevExpress.XtraCharts.AxisLabel)secondaryAxisX.Label).TextAlignment = (System.Drawing.StringAlignment)resources.GetObject("resource.TextAlignment1");
			secondaryAxisX.Name = "DateAxis";
			secondaryAxisX.Reverse = true;
			secondaryAxisX.VisibleInPanesSerializable = "-1";
			xyDiagram.SecondaryAxesX.AddRange([secondaryAxisX]);
			xrChart1.Diagram = xyDiagram;

			// xrChart1.Legend   
			xrChart1.Legend.LegendID = -1;
			xrChart1.Legend.Name = "Default Legend";
			xrChart1.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
			xrChart1.Name = "xrChart1";
			xrChart1.Padding = new PaddingInfo(0, 0, 0, 0, 96F);
			series_Start.ArgumentDataMember = "Id";
			series_Start.DataSource = bindSrcProductionPlan; 
			rangeBarSeriesLabel1.Kind = DevExpress.XtraCharts.RangeBarLabelKind.TwoLabels;
			rangeBarSeriesLabel1.ResolveOverlappingMode = DevExpress.XtraCharts.ResolveOverlappingMode.Default;
			series_Start.Label = rangeBarSeriesLabel1;
			series_Start.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
			resources.ApplyResources(series_Start, "series1");
			series_Start.SeriesID = 0;
			series_Start.ValueDataMembersSerializable = "ChartStart;ChartEnd";
			series_Start.ValueScaleType = DevExpress.XtraCharts.ScaleType.DateTime; 
			overlappedGanttSeriesView1.BarWidth = 0.3D;
			overlappedGanttSeriesView1.MaxValueMarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
			overlappedGanttSeriesView1.MinValueMarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
			series_Start.View = overlappedGanttSeriesView1;
			series_Completed.ArgumentDataMember = "Id";
			series_Completed.DataSource = bindSrcProductionPlan;
			rangeBarSeriesLabel2.Kind = DevExpress.XtraCharts.RangeBarLabelKind.MinValueLabel;
			rangeBarSeriesLabel2.ResolveOverlappingMode = DevExpress.XtraCharts.ResolveOverlappingMode.Default;
			rangeBarSeriesLabel2.TextPattern = "%";
			series_Completed.Label = rangeBarSeriesLabel2;
			resources.ApplyResources(series_Completed, "series2");
			series_Completed.SeriesID = 1;
			series_Completed.ValueDataMembersSerializable = "ChartStart;CurrentStatus";
			series_Completed.ValueScaleType = DevExpress.XtraCharts.ScaleType.DateTime; 
			overlappedGanttSeriesView_Completed.AxisXName = "DateAxis";
			overlappedGanttSeriesView_Completed.BarWidth = 0.1D;
			overlappedGanttSeriesView_Completed.MaxValueMarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
			overlappedGanttSeriesView_Completed.MinValueMarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
			series_Completed.View = overlappedGanttSeriesView_Completed;
			xrChart1.SeriesSerializable =
			[
				series_Start, 
				series_Completed
			];
			overlappedGanttSeriesView2.MaxValueMarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
			overlappedGanttSeriesView2.MinValueMarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
			xrChart1.SeriesTemplate.View = overlappedGanttSeriesView2;
			xrChart1.StylePriority.UsePadding = false;

			// BottomMargin
			BottomMargin.Controls.AddRange([xrFooter]);
			resources.ApplyResources(BottomMargin, "BottomMargin");
			BottomMargin.Name = "BottomMargin"; 

			// xrFooter
			resources.ApplyResources(xrFooter, "xrFooter");
			xrFooter.Name = "xrFooter"; 
			 
			// TopMargin
			resources.ApplyResources(TopMargin, "TopMargin");
			TopMargin.Name = "TopMargin"; 
			 
			// ReportHeader
			ReportHeader.Controls.AddRange([xrChart1, xrLabel1, picCompanyLogo, xrLabel3]);
			resources.ApplyResources(ReportHeader, "ReportHeader");
			ReportHeader.KeepTogether = true;
			ReportHeader.Name = "ReportHeader";
			 
			// XrProductionPlanChart
			Bands.AddRange([Detail, BottomMargin, TopMargin, ReportHeader]);
			DataSource = bindSrcProductionPlan;
			resources.ApplyResources(this, "$this");
			Version = "23.1";
			((ISupportInitialize)bindSrcProductionPlan).EndInit();
			((ISupportInitialize)secondaryAxisX).EndInit();
			((ISupportInitialize)xyDiagram).EndInit();
			((ISupportInitialize)rangeBarSeriesLabel1).EndInit();
			((ISupportInitialize)overlappedGanttSeriesView1).EndInit();
			((ISupportInitialize)series_Start).EndInit();
			((ISupportInitialize)rangeBarSeriesLabel2).EndInit();
			((ISupportInitialize)overlappedGanttSeriesView_Completed).EndInit();
			((ISupportInitialize)series_Completed).EndInit();
			((ISupportInitialize)overlappedGanttSeriesView2).EndInit();
			((ISupportInitialize)xrChart1).EndInit();
			((ISupportInitialize)this).EndInit();
		}

		#region private fields

		/// <summary>
		/// The chart binds to this source's "Plans" member, and the logo and labels bind to
		/// report-level fields.
		/// </summary>
		private DevExpress.DataAccess.ObjectBinding.ObjectDataSource bindSrcProductionPlan;
		private DevExpress.XtraReports.UI.DetailBand Detail;
		private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
		private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
		private DevExpress.XtraReports.UI.XRLabel xrLabel3;
		private DevExpress.XtraReports.UI.XRSubreport xrFooter;
		private DevExpress.XtraReports.UI.XRChart xrChart1;
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraReports.UI.XRPictureBox picCompanyLogo;
		private DevExpress.XtraReports.UI.XRLabel xrLabel1;
		private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;

		#endregion
	}
}

#pragma warning restore 1591
