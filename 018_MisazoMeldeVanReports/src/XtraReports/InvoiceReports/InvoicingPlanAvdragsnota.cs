/*
 * Builds a landscape A4 invoice report from an invoicing plan model by filling four subreport
 * slots. InitializeComponent must run first because it creates those slots; the constructor then
 * attaches a header, a footer, an invoice front and, only when the plan has entries, a produced
 * section.
 */
using Misazo.MeldeVan.Application.Reports.Models;

namespace Misazo.MeldeVan.Reports.XtraReports.InvoiceReports
{
	[Localization.Localization("934b36c7-54b7-428a-982d-e277af5624da")]
	public class InvoicingPlanAvdragsnota : DevExpress.XtraReports.UI.XtraReport
	{
		#region Fields & Private Methods
		#region Components Declaration
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
		private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
		private DevExpress.XtraReports.UI.DetailBand Detail;
		private DevExpress.XtraReports.UI.XRSubreport xrHeader;
		private DevExpress.XtraReports.UI.XRSubreport xrFooter;
		private DevExpress.XtraReports.UI.XRSubreport xrFront;
		private DevExpress.XtraReports.UI.XRSubreport xrProduced;
		#endregion
		#endregion

		#region Public Methods
		public InvoicingPlanAvdragsnota(InvoicingPlanReport model)
		{
			InitializeComponent();
			xrHeader.ReportSource = new Reports.XtraReportsSub.XrHeader { Company = model.Company, Project = model.Project, Container = xrHeader, HideOnFirstPage = true };
			xrFooter.ReportSource = new Reports.XtraReportsSub.XrFooter { Company = model.Company, SpecialFirstPage = true, HidePageNumber = true, Container = xrFooter };

			xrFront.ReportSource = new XrInvoiceFront(new OutgoingInvoiceReport { Invoice = model.Invoice, Project = model.Project, Company = model.Company });
			// With an empty ProducedPlan, xrProduced keeps its designer default of hidden.
			if (model.ProducedPlan.Count > 0)
			{
				xrProduced.Visible = true;
				xrProduced.ReportSource = new InvoicingPlanProduced(model);
			}

		}

		protected override void Dispose(bool disposing)
		{
			// InitializeComponent never assigns components, so it can be null here.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Subreports are 1069 wide because the 1169 page width minus the 50 left and 50 right
		/// margins leaves 1069.
		/// </summary>
		private void InitializeComponent()
		{
			TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
			xrHeader = new DevExpress.XtraReports.UI.XRSubreport();
			BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
			xrFooter = new DevExpress.XtraReports.UI.XRSubreport();
			Detail = new DevExpress.XtraReports.UI.DetailBand();
			xrProduced = new DevExpress.XtraReports.UI.XRSubreport();
			xrFront = new DevExpress.XtraReports.UI.XRSubreport();
			((System.ComponentModel.ISupportInitialize)this).BeginInit();
			// 
			// TopMargin
			// 
			TopMargin.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrHeader });
			TopMargin.Name = "TopMargin";
			// 
			// xrHeader
			// 
			xrHeader.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
			xrHeader.Name = "xrHeader";
			xrHeader.SizeF = new System.Drawing.SizeF(1069F, 100F);
			// 
			// BottomMargin
			// 
			BottomMargin.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrFooter });
			BottomMargin.HeightF = 90F;
			BottomMargin.Name = "BottomMargin";
			// 
			// xrFooter
			// 
			xrFooter.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
			xrFooter.Name = "xrFooter";
			xrFooter.SizeF = new System.Drawing.SizeF(1069F, 89.99999F);
			// 
			// Detail
			// 
			Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrProduced, xrFront });
			Detail.HeightF = 150F;
			Detail.Name = "Detail";
			// 
			// xrProduced
			// 
			xrProduced.CanShrink = true;
			xrProduced.LocationFloat = new DevExpress.Utils.PointFloat(0F, 100F);
			xrProduced.Name = "xrProduced";
			xrProduced.SizeF = new System.Drawing.SizeF(1069F, 50F);
			xrProduced.Visible = false;
			// 
			// xrFront
			// 
			xrFront.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
			xrFront.Name = "xrFront";
			xrFront.SizeF = new System.Drawing.SizeF(1069F, 100F);
			// 
			// InvoicingPlanAvdragsnota
			// 
			Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { TopMargin, BottomMargin, Detail });
			Font = new DevExpress.Drawing.DXFont("Arial", 9.75F);
			Landscape = true;
			Margins = new DevExpress.Drawing.DXMargins(50, 50, 100, 90);
			PageHeight = 827;
			PageWidth = 1169;
			PaperKind = DevExpress.Drawing.Printing.DXPaperKind.A4;
			Version = "22.1";
			((System.ComponentModel.ISupportInitialize)this).EndInit();
		}
		#endregion
	}
}
