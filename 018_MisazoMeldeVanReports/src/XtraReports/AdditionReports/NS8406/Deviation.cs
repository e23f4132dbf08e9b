/*
 * Builds a DevExpress single-detail report for an addition. Layout and static texts come from
 * localized resources in InitializeComponent, and field values come from expression bindings
 * evaluated before print. The constructor first creates the controls, then Init prunes them using
 * flags on the model's Addition, and finally points the object data source at the model. Unchanged
 * sections keep their place but lose their heading text or bindings, and the warning row is
 * hidden, so only the relevant parts carry content.
 */
using System.ComponentModel;

using DevExpress.XtraReports.UI;

using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Localization;

namespace Misazo.MeldeVan.Reports.XtraReports.AdditionReports.NS8406;

[Localization("cfda5004-77b8-4ce9-8304-655fd976c971")]
public class Deviation : XtraReport
{
	private IContainer components;
	private DetailBand Detail;
	private TopMarginBand TopMargin;
	private BottomMarginBand BottomMargin;
	private XRLabel xrLabel1;
	private XRTable xrTable1;
	private XRTableRow xrTableRow1;
	private XRTableCell xrTableCell1;
	private XRTableCell xrTableCell2;
	private XRTableRow xrTableRow2;
	private XRTableCell xrTableCell3;
	private XRTableCell xrTableCell4;
	private XRTableRow xrTableRow3;
	private XRTableCell xrTableCell5;
	private XRTableCell xrTableCell6;
	private XRTableRow xrTableRow4;
	private XRTableCell xrTableCell7;
	private XRTableCell xrTableCell8;
	/// <summary>
	/// At design time the schema is the AdditionReport type. Init swaps in the actual instance,
	/// which the [Addition].[...] bindings and the [CustomerName], [Project].[Name] and [Name]
	/// bindings read from.
	/// </summary>
	private DevExpress.DataAccess.ObjectBinding.ObjectDataSource bindSrcAddition;
	private XRLabel xrLabel2;
	private XRLabel xrLabel3;
	private XRLabel textDeviation;
	private XRLabel textDelay;
	private XRLabel xrLabel4;
	private XRPanel xrPanel1;
	private XRRichText xrRichText1;
	private XRLabel xrLabel6;
	private XRTable xrTable2;
	private XRTableRow xrTableRow5;
	private XRTableCell cellPriceText;
	private XRTableRow xrTableRow6;
	private XRTableCell cellDeadlineText;
	private XRTableRow xrTableRow9;
	private XRTableCell cellUnitPriceText;
	private XRTableRow xrTableRow10;
	private XRTableCell cellUnknownText;
	private XRTableRow xrTableRow11;
	private XRTableCell cellPriceChange;
	private XRTableRow xrTableRow12;
	private XRTableCell xrTableCell9;
	private XRTableRow xrTableRow13;
	private XRTableCell xrTableCell10;
	private XRTableRow xrTableRow14;
	private XRTableCell xrTableCell11;
	private XRTableRow xrTableRow15;
	private XRTableCell xrTableCell14;
	private XRTableCell xrTableCell13;
	private XRTableCell xrTableCell12;
	private XRTableRow xrTableRow16;
	private XRTableCell xrTableCell15;
	private XRTableCell xrTableCell16;
	private XRTableCell xrTableCell17;
	private XRTableRow xrTableRow17;
	private XRTableCell cellDeadlineText1;
	private XRTableRow xrTableRow18;
	private XRTableCell cellDeadlineText2;
	private XRTableCell xrTableCell18;
	private XRTableRow rowIsWarned;
	private XRTableCell xrTableCell20;
	private XRLabel xrLabel5;
	private XRLabel xrLabel7;
	private XRTableRow xrTableRow7;
	private XRTableCell xrTableCell19;
	private XRTableCell xrTableCell21;
	private XRTableCell xrTableCell22;
	private XRTableRow xrTableRow8;
	private XRTableCell xrTableCell23;
	private XRTableCell xrTableCell24;
	private XRTableCell xrTableCell25;

	/// <summary>
	///     Creates a new deviation report.
	/// </summary>
	/// <param name="model">Addition report model.</param>
	#region -- Constructor(s) --
	public Deviation(AdditionReport model)
	{
		// Must run first, because Init touches fields that stay null until InitializeComponent
		// creates them.
		InitializeComponent();
		Init(model);
	}
	#endregion

	/// <summary>
	///     Init values.
	/// </summary>
	/// <param name="model">Addition report model.</param>
	private void Init(AdditionReport model)
	{
		// Both tests cannot be true at once, so at most one of the two labels shows; any other
		// reason hides both.
		bool isReasonDelay     = model.Addition.AdditionReason is AdditionReason.DelayNs8406;
		bool isReasonDeviation = model.Addition.AdditionReason is AdditionReason.DeviationNs8406;

		textDeviation.Visible = isReasonDeviation;
		textDelay.Visible     = isReasonDelay;


		if (!model.Addition.IsPriceChanged)
		{
			cellPriceText.Text = null;
			// The binding is removed as well as the text because a BeforePrint binding would
			// otherwise refill the cell at print time.
			cellPriceChange.ExpressionBindings.Clear();
		}

		if (!model.Addition.IsDeadlineChanged)
		{
			cellDeadlineText.Text = null;
			cellDeadlineText1.ExpressionBindings.Clear();
			cellDeadlineText2.ExpressionBindings.Clear();
		}

		// This also clears cellDeadlineText2 when the deadline did change. For example, with
		// IsDeadlineChanged true and an empty OfferActualPeriod, the delay reason cell stays bound
		// but the period cell prints blank.
		if (string.IsNullOrEmpty(model.Addition.OfferActualPeriod))
		{
			cellDeadlineText2.ExpressionBindings.Clear();
		}

		if (!model.Addition.IsUnitPriceChanged)
		{
			cellUnitPriceText.Text = null;
		}

		if (!model.Addition.IsUnknownChanged)
		{
			cellUnknownText.Text = null;
		}

		if (!model.Addition.IsWarned)
		{
			// Hides the whole row, including the two labels inside its cell, instead of blanking
			// its text.
			rowIsWarned.Visible = false;
		}

		bindSrcAddition.DataSource = model;
	}

	/// <summary>
	///     Clean up any resources being used.
	/// </summary>
	/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components is not null)
		{
			// The container also holds bindSrcAddition, which was constructed with it, so the data
			// source is disposed here.
			components.Dispose();
		}

		base.Dispose(disposing);
	}

	#region Designer generated code
	/// <summary>
	///     Required method for Designer support - do not modify
	///     the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		components = new Container();
		var resources = new LocalizedComponentResourceManager(typeof(Deviation));
			Detail = new DetailBand();
			textDelay = new XRLabel();
			xrTable2 = new XRTable();
			xrTableRow5 = new XRTableRow();
			cellPriceText = new XRTableCell();
			xrTableRow11 = new XRTableRow();
			cellPriceChange = new XRTableCell();
			xrTableRow6 = new XRTableRow();
			cellDeadlineText = new XRTableCell();
			xrTableRow17 = new XRTableRow();
			cellDeadlineText1 = new XRTableCell();
			xrTableRow18 = new XRTableRow();
			cellDeadlineText2 = new XRTableCell();
			xrTableRow9 = new XRTableRow();
			cellUnitPriceText = new XRTableCell();
			xrTableRow10 = new XRTableRow();
			cellUnknownText = new XRTableCell();
			xrTableRow12 = new XRTableRow();
			xrTableCell9 = new XRTableCell();
			xrTableRow13 = new XRTableRow();
			xrTableCell10 = new XRTableCell();
			xrTableRow14 = new XRTableRow();
			xrTableCell18 = new XRTableCell();
			xrTableCell11 = new XRTableCell();
			rowIsWarned = new XRTableRow();
			xrTableCell20 = new XRTableCell();
			xrLabel7 = new XRLabel();
			xrLabel5 = new XRLabel();
			xrTableRow15 = new XRTableRow();
			xrTableCell14 = new XRTableCell();
			xrTableCell13 = new XRTableCell();
			xrTableCell12 = new XRTableCell();
			xrTableRow16 = new XRTableRow();
			xrTableCell15 = new XRTableCell();
			xrTableCell16 = new XRTableCell();
			xrTableCell17 = new XRTableCell();
			xrTableRow7 = new XRTableRow();
			xrTableCell19 = new XRTableCell();
			xrTableCell21 = new XRTableCell();
			xrTableCell22 = new XRTableCell();
			xrTableRow8 = new XRTableRow();
			xrTableCell23 = new XRTableCell();
			xrTableCell24 = new XRTableCell();
			xrTableCell25 = new XRTableCell();
			xrLabel6 = new XRLabel();
			xrPanel1 = new XRPanel();
			xrRichText1 = new XRRichText();
			xrLabel4 = new XRLabel();
			textDeviation = new XRLabel();
			xrLabel3 = new XRLabel();
			xrLabel2 = new XRLabel();
			xrTable1 = new XRTable();
			xrTableRow1 = new XRTableRow();
			xrTableCell1 = new XRTableCell();
			xrTableCell2 = new XRTableCell();
			xrTableRow2 = new XRTableRow();
			xrTableCell3 = new XRTableCell();
			xrTableCell4 = new XRTableCell();
			xrTableRow3 = new XRTableRow();
			xrTableCell5 = new XRTableCell();
			xrTableCell6 = new XRTableCell();
			xrTableRow4 = new XRTableRow();
			xrTableCell7 = new XRTableCell();
			xrTableCell8 = new XRTableCell();
			xrLabel1 = new XRLabel();
			bindSrcAddition = new DevExpress.DataAccess.ObjectBinding.ObjectDataSource(components);
			TopMargin = new TopMarginBand();
			BottomMargin = new BottomMarginBand();
			((ISupportInitialize)xrTable2).BeginInit();
			((ISupportInitialize)xrRichText1).BeginInit();
			((ISupportInitialize)xrTable1).BeginInit();
			((ISupportInitialize)bindSrcAddition).BeginInit();
			((ISupportInitialize)this).BeginInit();
			// 
			// Detail
			// 
			Detail.Controls.AddRange(new XRControl[] { textDelay, xrTable2, xrLabel6, xrPanel1, xrLabel4, textDeviation, xrLabel3, xrLabel2, xrTable1, xrLabel1 });
			resources.ApplyResources(Detail, "Detail");
			Detail.Name = "Detail";
			Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			Detail.PageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBandExceptFirstEntry;
			// 
			// textDelay
			// 
			resources.ApplyResources(textDelay, "textDelay");
			textDelay.Name = "textDelay";
			textDelay.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 10, 0, 0, 100F);
			textDelay.StylePriority.UsePadding = false;
			// 
			// xrTable2
			// 
			resources.ApplyResources(xrTable2, "xrTable2");
			xrTable2.Name = "xrTable2";
			xrTable2.Rows.AddRange(new XRTableRow[] { xrTableRow5, xrTableRow11, xrTableRow6, xrTableRow17, xrTableRow18, xrTableRow9, xrTableRow10, xrTableRow12, xrTableRow13, xrTableRow14, rowIsWarned, xrTableRow15, xrTableRow16, xrTableRow7, xrTableRow8 });
			// 
			// xrTableRow5
			// 
			xrTableRow5.Cells.AddRange(new XRTableCell[] { cellPriceText });
			xrTableRow5.Name = "xrTableRow5";
			resources.ApplyResources(xrTableRow5, "xrTableRow5");
			// 
			// cellPriceText
			// 
			cellPriceText.CanShrink = true;
			cellPriceText.Name = "cellPriceText";
			cellPriceText.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 0, 0, 10, 100F);
			cellPriceText.StylePriority.UsePadding = false;
			resources.ApplyResources(cellPriceText, "cellPriceText");
			// 
			// xrTableRow11
			// 
			xrTableRow11.Cells.AddRange(new XRTableCell[] { cellPriceChange });
			xrTableRow11.Name = "xrTableRow11";
			resources.ApplyResources(xrTableRow11, "xrTableRow11");
			// 
			// cellPriceChange
			// 
			cellPriceChange.CanShrink = true;
			cellPriceChange.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[Addition].[AdditionPriceChangeName]") });
			cellPriceChange.Name = "cellPriceChange";
			cellPriceChange.Padding = new DevExpress.XtraPrinting.PaddingInfo(30, 0, 0, 10, 100F);
			cellPriceChange.StylePriority.UsePadding = false;
			resources.ApplyResources(cellPriceChange, "cellPriceChange");
			// 
			// xrTableRow6
			// 
			xrTableRow6.Cells.AddRange(new XRTableCell[] { cellDeadlineText });
			xrTableRow6.Name = "xrTableRow6";
			resources.ApplyResources(xrTableRow6, "xrTableRow6");
			// 
			// cellDeadlineText
			// 
			cellDeadlineText.CanShrink = true;
			cellDeadlineText.Name = "cellDeadlineText";
			cellDeadlineText.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 0, 0, 10, 100F);
			cellDeadlineText.StylePriority.UsePadding = false;
			resources.ApplyResources(cellDeadlineText, "cellDeadlineText");
			// 
			// xrTableRow17
			// 
			xrTableRow17.Cells.AddRange(new XRTableCell[] { cellDeadlineText1 });
			xrTableRow17.Name = "xrTableRow17";
			resources.ApplyResources(xrTableRow17, "xrTableRow17");
			// 
			// cellDeadlineText1
			// 
			cellDeadlineText1.CanShrink = true;
			cellDeadlineText1.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[Addition].[DeadlineDelayReason]") });
			cellDeadlineText1.Name = "cellDeadlineText1";
			cellDeadlineText1.Padding = new DevExpress.XtraPrinting.PaddingInfo(30, 0, 0, 10, 100F);
			cellDeadlineText1.StylePriority.UsePadding = false;
			resources.ApplyResources(cellDeadlineText1, "cellDeadlineText1");
			// 
			// xrTableRow18
			// 
			xrTableRow18.Cells.AddRange(new XRTableCell[] { cellDeadlineText2 });
			xrTableRow18.Name = "xrTableRow18";
			resources.ApplyResources(xrTableRow18, "xrTableRow18");
			// 
			// cellDeadlineText2
			// 
			cellDeadlineText2.CanShrink = true;
			cellDeadlineText2.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[Addition].[OfferActualPeriod]") });
			cellDeadlineText2.Name = "cellDeadlineText2";
			cellDeadlineText2.Padding = new DevExpress.XtraPrinting.PaddingInfo(30, 0, 0, 10, 100F);
			cellDeadlineText2.StylePriority.UsePadding = false;
			resources.ApplyResources(cellDeadlineText2, "cellDeadlineText2");
			// 
			// xrTableRow9
			// 
			xrTableRow9.Cells.AddRange(new XRTableCell[] { cellUnitPriceText });
			xrTableRow9.Name = "xrTableRow9";
			resources.ApplyResources(xrTableRow9, "xrTableRow9");
			// 
			// cellUnitPriceText
			// 
			cellUnitPriceText.CanShrink = true;
			cellUnitPriceText.Name = "cellUnitPriceText";
			cellUnitPriceText.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 0, 0, 10, 100F);
			cellUnitPriceText.StylePriority.UsePadding = false;
			resources.ApplyResources(cellUnitPriceText, "cellUnitPriceText");
			// 
			// xrTableRow10
			// 
			xrTableRow10.Cells.AddRange(new XRTableCell[] { cellUnknownText });
			xrTableRow10.Name = "xrTableRow10";
			resources.ApplyResources(xrTableRow10, "xrTableRow10");
			// 
			// cellUnknownText
			// 
			cellUnknownText.CanShrink = true;
			cellUnknownText.Name = "cellUnknownText";
			cellUnknownText.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 0, 0, 10, 100F);
			cellUnknownText.StylePriority.UsePadding = false;
			resources.ApplyResources(cellUnknownText, "cellUnknownText");
			// 
			// xrTableRow12
			// 
			xrTableRow12.Cells.AddRange(new XRTableCell[] { xrTableCell9 });
			xrTableRow12.Name = "xrTableRow12";
			resources.ApplyResources(xrTableRow12, "xrTableRow12");
			// 
			// xrTableCell9
			// 
			xrTableCell9.Borders = DevExpress.XtraPrinting.BorderSide.Top;
			xrTableCell9.BorderWidth = 2F;
			resources.ApplyResources(xrTableCell9, "xrTableCell9");
			xrTableCell9.Name = "xrTableCell9";
			xrTableCell9.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 0, 5, 0, 100F);
			xrTableCell9.StylePriority.UseBorders = false;
			xrTableCell9.StylePriority.UseBorderWidth = false;
			xrTableCell9.StylePriority.UseFont = false;
			xrTableCell9.StylePriority.UsePadding = false;
			// 
			// xrTableRow13
			// 
			xrTableRow13.Cells.AddRange(new XRTableCell[] { xrTableCell10 });
			xrTableRow13.Name = "xrTableRow13";
			resources.ApplyResources(xrTableRow13, "xrTableRow13");
			// 
			// xrTableCell10
			// 
			xrTableCell10.CanShrink = true;
			xrTableCell10.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[Addition].[AdditionCostSpecificationName]") });
			xrTableCell10.Name = "xrTableCell10";
			xrTableCell10.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 0, 0, 10, 100F);
			xrTableCell10.StylePriority.UsePadding = false;
			resources.ApplyResources(xrTableCell10, "xrTableCell10");
			// 
			// xrTableRow14
			// 
			xrTableRow14.Cells.AddRange(new XRTableCell[] { xrTableCell18, xrTableCell11 });
			xrTableRow14.Name = "xrTableRow14";
			resources.ApplyResources(xrTableRow14, "xrTableRow14");
			// 
			// xrTableCell18
			// 
			xrTableCell18.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
			xrTableCell18.BorderWidth = 2F;
			resources.ApplyResources(xrTableCell18, "xrTableCell18");
			xrTableCell18.Name = "xrTableCell18";
			xrTableCell18.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 0, 4, 0, 100F);
			xrTableCell18.StylePriority.UseBorders = false;
			xrTableCell18.StylePriority.UseBorderWidth = false;
			xrTableCell18.StylePriority.UseFont = false;
			xrTableCell18.StylePriority.UsePadding = false;
			// 
			// xrTableCell11
			// 
			xrTableCell11.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
			xrTableCell11.BorderWidth = 2F;
			xrTableCell11.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[Addition].[AnswerDeadlineDate]") });
			resources.ApplyResources(xrTableCell11, "xrTableCell11");
			xrTableCell11.Name = "xrTableCell11";
			xrTableCell11.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 5, 0, 100F);
			xrTableCell11.StylePriority.UseBorders = false;
			xrTableCell11.StylePriority.UseBorderWidth = false;
			xrTableCell11.StylePriority.UseFont = false;
			xrTableCell11.StylePriority.UsePadding = false;
			// 
			// rowIsWarned
			// 
			rowIsWarned.Cells.AddRange(new XRTableCell[] { xrTableCell20 });
			rowIsWarned.Name = "rowIsWarned";
			resources.ApplyResources(rowIsWarned, "rowIsWarned");
			// 
			// xrTableCell20
			// 
			xrTableCell20.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
			xrTableCell20.BorderWidth = 2F;
			xrTableCell20.Controls.AddRange(new XRControl[] { xrLabel7, xrLabel5 });
			resources.ApplyResources(xrTableCell20, "xrTableCell20");
			xrTableCell20.Multiline = true;
			xrTableCell20.Name = "xrTableCell20";
			xrTableCell20.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 5, 0, 100F);
			xrTableCell20.StylePriority.UseBorders = false;
			xrTableCell20.StylePriority.UseBorderWidth = false;
			xrTableCell20.StylePriority.UseFont = false;
			xrTableCell20.StylePriority.UsePadding = false;
			// 
			// xrLabel7
			// 
			xrLabel7.Borders = DevExpress.XtraPrinting.BorderSide.None;
			resources.ApplyResources(xrLabel7, "xrLabel7");
			xrLabel7.Multiline = true;
			xrLabel7.Name = "xrLabel7";
			xrLabel7.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 0, 0, 0, 100F);
			xrLabel7.StylePriority.UseBorders = false;
			xrLabel7.StylePriority.UsePadding = false;
			// 
			// xrLabel5
			// 
			xrLabel5.Borders = DevExpress.XtraPrinting.BorderSide.None;
			resources.ApplyResources(xrLabel5, "xrLabel5");
			xrLabel5.Multiline = true;
			xrLabel5.Name = "xrLabel5";
			xrLabel5.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 0, 5, 0, 100F);
			xrLabel5.StylePriority.UseBorders = false;
			xrLabel5.StylePriority.UseFont = false;
			xrLabel5.StylePriority.UsePadding = false;
			// 
			// xrTableRow15
			// 
			xrTableRow15.Cells.AddRange(new XRTableCell[] { xrTableCell14, xrTableCell13, xrTableCell12 });
			xrTableRow15.Name = "xrTableRow15";
			resources.ApplyResources(xrTableRow15, "xrTableRow15");
			// 
			// xrTableCell14
			// 
			xrTableCell14.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
			xrTableCell14.Name = "xrTableCell14";
			xrTableCell14.StylePriority.UseBorders = false;
			resources.ApplyResources(xrTableCell14, "xrTableCell14");
			// 
			// xrTableCell13
			// 
			xrTableCell13.Name = "xrTableCell13";
			resources.ApplyResources(xrTableCell13, "xrTableCell13");
			// 
			// xrTableCell12
			// 
			xrTableCell12.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
			xrTableCell12.Name = "xrTableCell12";
			xrTableCell12.StylePriority.UseBorders = false;
			resources.ApplyResources(xrTableCell12, "xrTableCell12");
			// 
			// xrTableRow16
			// 
			xrTableRow16.Cells.AddRange(new XRTableCell[] { xrTableCell15, xrTableCell16, xrTableCell17 });
			xrTableRow16.Name = "xrTableRow16";
			resources.ApplyResources(xrTableRow16, "xrTableRow16");
			// 
			// xrTableCell15
			// 
			xrTableCell15.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
			resources.ApplyResources(xrTableCell15, "xrTableCell15");
			xrTableCell15.Name = "xrTableCell15";
			xrTableCell15.StylePriority.UseBorders = false;
			xrTableCell15.StylePriority.UseFont = false;
			xrTableCell15.StylePriority.UseTextAlignment = false;
			// 
			// xrTableCell16
			// 
			xrTableCell16.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
			xrTableCell16.Name = "xrTableCell16";
			xrTableCell16.StylePriority.UseBorders = false;
			resources.ApplyResources(xrTableCell16, "xrTableCell16");
			// 
			// xrTableCell17
			// 
			xrTableCell17.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
			resources.ApplyResources(xrTableCell17, "xrTableCell17");
			xrTableCell17.Name = "xrTableCell17";
			xrTableCell17.StylePriority.UseBorders = false;
			xrTableCell17.StylePriority.UseFont = false;
			xrTableCell17.StylePriority.UseTextAlignment = false;
			// 
			// xrTableRow7
			// 
			xrTableRow7.Cells.AddRange(new XRTableCell[] { xrTableCell19, xrTableCell21, xrTableCell22 });
			xrTableRow7.Name = "xrTableRow7";
			resources.ApplyResources(xrTableRow7, "xrTableRow7");
			// 
			// xrTableCell19
			// 
			xrTableCell19.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
			resources.ApplyResources(xrTableCell19, "xrTableCell19");
			xrTableCell19.Multiline = true;
			xrTableCell19.Name = "xrTableCell19";
			xrTableCell19.StylePriority.UseBorders = false;
			xrTableCell19.StylePriority.UseFont = false;
			xrTableCell19.StylePriority.UseTextAlignment = false;
			// 
			// xrTableCell21
			// 
			xrTableCell21.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
			xrTableCell21.Multiline = true;
			xrTableCell21.Name = "xrTableCell21";
			xrTableCell21.StylePriority.UseBorders = false;
			resources.ApplyResources(xrTableCell21, "xrTableCell21");
			// 
			// xrTableCell22
			// 
			xrTableCell22.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
			resources.ApplyResources(xrTableCell22, "xrTableCell22");
			xrTableCell22.Multiline = true;
			xrTableCell22.Name = "xrTableCell22";
			xrTableCell22.StylePriority.UseBorders = false;
			xrTableCell22.StylePriority.UseFont = false;
			xrTableCell22.StylePriority.UseTextAlignment = false;
			// 
			// xrTableRow8
			// 
			xrTableRow8.Cells.AddRange(new XRTableCell[] { xrTableCell23, xrTableCell24, xrTableCell25 });
			xrTableRow8.Name = "xrTableRow8";
			resources.ApplyResources(xrTableRow8, "xrTableRow8");
			// 
			// xrTableCell23
			// 
			resources.ApplyResources(xrTableCell23, "xrTableCell23");
			xrTableCell23.Multiline = true;
			xrTableCell23.Name = "xrTableCell23";
			xrTableCell23.StylePriority.UseFont = false;
			xrTableCell23.StylePriority.UseTextAlignment = false;
			// 
			// xrTableCell24
			// 
			resources.ApplyResources(xrTableCell24, "xrTableCell24");
			xrTableCell24.Multiline = true;
			xrTableCell24.Name = "xrTableCell24";
			xrTableCell24.StylePriority.UseFont = false;
			xrTableCell24.StylePriority.UseTextAlignment = false;
			// 
			// xrTableCell25
			// 
			resources.ApplyResources(xrTableCell25, "xrTableCell25");
			xrTableCell25.Multiline = true;
			xrTableCell25.Name = "xrTableCell25";
			xrTableCell25.StylePriority.UseFont = false;
			xrTableCell25.StylePriority.UseTextAlignment = false;
			// 
			// xrLabel6
			// 
			xrLabel6.Borders = DevExpress.XtraPrinting.BorderSide.Top;
			xrLabel6.BorderWidth = 1F;
			resources.ApplyResources(xrLabel6, "xrLabel6");
			xrLabel6.Name = "xrLabel6";
			xrLabel6.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 0, 5, 0, 100F);
			xrLabel6.StylePriority.UseBorders = false;
			xrLabel6.StylePriority.UseBorderWidth = false;
			xrLabel6.StylePriority.UseFont = false;
			xrLabel6.StylePriority.UsePadding = false;
			xrLabel6.StylePriority.UseTextAlignment = false;
			// 
			// xrPanel1
			// 
			xrPanel1.Borders = DevExpress.XtraPrinting.BorderSide.All;
			xrPanel1.Controls.AddRange(new XRControl[] { xrRichText1 });
			xrPanel1.KeepTogether = false;
			resources.ApplyResources(xrPanel1, "xrPanel1");
			xrPanel1.Name = "xrPanel1";
			xrPanel1.StylePriority.UseBorders = false;
			// 
			// xrRichText1
			// 
			xrRichText1.Borders = DevExpress.XtraPrinting.BorderSide.None;
			xrRichText1.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Rtf", "[Addition].[DescriptionRtf]") });
			resources.ApplyResources(xrRichText1, "xrRichText1");
			xrRichText1.Name = "xrRichText1";
			xrRichText1.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 2, 2, 100F);
			xrRichText1.SerializableRtfString = resources.GetString("xrRichText1.SerializableRtfString");
			xrRichText1.StylePriority.UseBorders = false;
			xrRichText1.StylePriority.UsePadding = false;
			// 
			// xrLabel4
			// 
			xrLabel4.Borders = DevExpress.XtraPrinting.BorderSide.Top;
			xrLabel4.BorderWidth = 2F;
			resources.ApplyResources(xrLabel4, "xrLabel4");
			xrLabel4.Name = "xrLabel4";
			xrLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 0, 5, 0, 100F);
			xrLabel4.StylePriority.UseBorders = false;
			xrLabel4.StylePriority.UseBorderWidth = false;
			xrLabel4.StylePriority.UseFont = false;
			xrLabel4.StylePriority.UsePadding = false;
			xrLabel4.StylePriority.UseTextAlignment = false;
			// 
			// textDeviation
			// 
			resources.ApplyResources(textDeviation, "textDeviation");
			textDeviation.Name = "textDeviation";
			textDeviation.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 10, 0, 0, 100F);
			textDeviation.StylePriority.UsePadding = false;
			// 
			// xrLabel3
			// 
			xrLabel3.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[Addition].[AdditionReasonName]") });
			resources.ApplyResources(xrLabel3, "xrLabel3");
			xrLabel3.Name = "xrLabel3";
			xrLabel3.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 0, 0, 0, 100F);
			xrLabel3.StylePriority.UseFont = false;
			xrLabel3.StylePriority.UsePadding = false;
			xrLabel3.StylePriority.UseTextAlignment = false;
			// 
			// xrLabel2
			// 
			xrLabel2.Borders = DevExpress.XtraPrinting.BorderSide.Top;
			xrLabel2.BorderWidth = 2F;
			xrLabel2.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[Addition].[AdditionTypeNameUpper]") });
			resources.ApplyResources(xrLabel2, "xrLabel2");
			xrLabel2.Name = "xrLabel2";
			xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 0, 5, 0, 100F);
			xrLabel2.StylePriority.UseBorders = false;
			xrLabel2.StylePriority.UseBorderWidth = false;
			xrLabel2.StylePriority.UseFont = false;
			xrLabel2.StylePriority.UsePadding = false;
			xrLabel2.StylePriority.UseTextAlignment = false;
			// 
			// xrTable1
			// 
			xrTable1.Borders = DevExpress.XtraPrinting.BorderSide.None;
			resources.ApplyResources(xrTable1, "xrTable1");
			xrTable1.Name = "xrTable1";
			xrTable1.Rows.AddRange(new XRTableRow[] { xrTableRow1, xrTableRow2, xrTableRow3, xrTableRow4 });
			xrTable1.StylePriority.UseBorders = false;
			// 
			// xrTableRow1
			// 
			xrTableRow1.Cells.AddRange(new XRTableCell[] { xrTableCell1, xrTableCell2 });
			xrTableRow1.Name = "xrTableRow1";
			resources.ApplyResources(xrTableRow1, "xrTableRow1");
			// 
			// xrTableCell1
			// 
			xrTableCell1.Borders = DevExpress.XtraPrinting.BorderSide.All;
			xrTableCell1.Name = "xrTableCell1";
			xrTableCell1.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 100F);
			xrTableCell1.StylePriority.UseBorders = false;
			xrTableCell1.StylePriority.UsePadding = false;
			xrTableCell1.StylePriority.UseTextAlignment = false;
			resources.ApplyResources(xrTableCell1, "xrTableCell1");
			// 
			// xrTableCell2
			// 
			xrTableCell2.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
			xrTableCell2.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[CustomerName]") });
			xrTableCell2.Name = "xrTableCell2";
			xrTableCell2.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 100F);
			xrTableCell2.StylePriority.UseBorders = false;
			xrTableCell2.StylePriority.UsePadding = false;
			xrTableCell2.StylePriority.UseTextAlignment = false;
			resources.ApplyResources(xrTableCell2, "xrTableCell2");
			// 
			// xrTableRow2
			// 
			xrTableRow2.Cells.AddRange(new XRTableCell[] { xrTableCell3, xrTableCell4 });
			xrTableRow2.Name = "xrTableRow2";
			resources.ApplyResources(xrTableRow2, "xrTableRow2");
			// 
			// xrTableCell3
			// 
			xrTableCell3.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
			xrTableCell3.Name = "xrTableCell3";
			xrTableCell3.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 100F);
			xrTableCell3.StylePriority.UseBorders = false;
			xrTableCell3.StylePriority.UsePadding = false;
			xrTableCell3.StylePriority.UseTextAlignment = false;
			resources.ApplyResources(xrTableCell3, "xrTableCell3");
			// 
			// xrTableCell4
			// 
			xrTableCell4.Borders = DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Right;
			xrTableCell4.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[Project].[Name]") });
			xrTableCell4.Name = "xrTableCell4";
			xrTableCell4.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 100F);
			xrTableCell4.StylePriority.UseBorders = false;
			xrTableCell4.StylePriority.UsePadding = false;
			xrTableCell4.StylePriority.UseTextAlignment = false;
			resources.ApplyResources(xrTableCell4, "xrTableCell4");
			// 
			// xrTableRow3
			// 
			xrTableRow3.Cells.AddRange(new XRTableCell[] { xrTableCell5, xrTableCell6 });
			xrTableRow3.Name = "xrTableRow3";
			resources.ApplyResources(xrTableRow3, "xrTableRow3");
			// 
			// xrTableCell5
			// 
			xrTableCell5.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
			xrTableCell5.Name = "xrTableCell5";
			xrTableCell5.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 100F);
			xrTableCell5.StylePriority.UseBorders = false;
			xrTableCell5.StylePriority.UsePadding = false;
			xrTableCell5.StylePriority.UseTextAlignment = false;
			resources.ApplyResources(xrTableCell5, "xrTableCell5");
			// 
			// xrTableCell6
			// 
			xrTableCell6.Borders = DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Right;
			xrTableCell6.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[Addition].[WorkerName]") });
			xrTableCell6.Name = "xrTableCell6";
			xrTableCell6.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 100F);
			xrTableCell6.StylePriority.UseBorders = false;
			xrTableCell6.StylePriority.UsePadding = false;
			xrTableCell6.StylePriority.UseTextAlignment = false;
			resources.ApplyResources(xrTableCell6, "xrTableCell6");
			// 
			// xrTableRow4
			// 
			xrTableRow4.Cells.AddRange(new XRTableCell[] { xrTableCell7, xrTableCell8 });
			xrTableRow4.Name = "xrTableRow4";
			resources.ApplyResources(xrTableRow4, "xrTableRow4");
			// 
			// xrTableCell7
			// 
			xrTableCell7.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
			xrTableCell7.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[Addition].[AdditionTypeNameUpper]") });
			xrTableCell7.Name = "xrTableCell7";
			xrTableCell7.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 100F);
			xrTableCell7.StylePriority.UseBorders = false;
			xrTableCell7.StylePriority.UsePadding = false;
			xrTableCell7.StylePriority.UseTextAlignment = false;
			resources.ApplyResources(xrTableCell7, "xrTableCell7");
			// 
			// xrTableCell8
			// 
			xrTableCell8.Borders = DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Right;
			xrTableCell8.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[Name]") });
			xrTableCell8.Name = "xrTableCell8";
			xrTableCell8.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 100F);
			xrTableCell8.StylePriority.UseBorders = false;
			xrTableCell8.StylePriority.UsePadding = false;
			xrTableCell8.StylePriority.UseTextAlignment = false;
			resources.ApplyResources(xrTableCell8, "xrTableCell8");
			// 
			// xrLabel1
			// 
			xrLabel1.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[Addition].[AdditionTypeNameUpper]") });
			resources.ApplyResources(xrLabel1, "xrLabel1");
			xrLabel1.Name = "xrLabel1";
			xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			xrLabel1.StylePriority.UseFont = false;
			xrLabel1.StylePriority.UseTextAlignment = false;
			// 
			// bindSrcAddition
			// 
			bindSrcAddition.DataSource = typeof(AdditionReport);
			bindSrcAddition.Name = "bindSrcAddition";
			// 
			// TopMargin
			// 
			resources.ApplyResources(TopMargin, "TopMargin");
			TopMargin.Name = "TopMargin";
			TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			// 
			// BottomMargin
			// 
			resources.ApplyResources(BottomMargin, "BottomMargin");
			BottomMargin.Name = "BottomMargin";
			BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			// 
			// Deviation
			// 
			Bands.AddRange(new Band[] { Detail, TopMargin, BottomMargin });
			DataSource = bindSrcAddition;
			resources.ApplyResources(this, "$this");
			Version = "24.1";
			((ISupportInitialize)xrTable2).EndInit();
			((ISupportInitialize)xrRichText1).EndInit();
			((ISupportInitialize)xrTable1).EndInit();
			((ISupportInitialize)bindSrcAddition).EndInit();
			((ISupportInitialize)this).EndInit();
	}
	#endregion
}
