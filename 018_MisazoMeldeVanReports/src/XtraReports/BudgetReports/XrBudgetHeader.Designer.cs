using System.ComponentModel;
using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Reports.Properties;

namespace Misazo.MeldeVan.Reports.XtraReports.BudgetReports
{
    partial class XrBudgetHeader
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private XRPictureBox pictureCompany;
        private XRLabel labelCompany;
        private XRLabel labelNumber;
        private XRLabel labelProject;
        private XRLabel labelTitle;
        private XRRichText xrRichText1;
        private XRLabel labelSubTitle;
        private DevExpress.DataAccess.ObjectBinding.ObjectDataSource dsBudgetReport;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var resources = new LocalizedComponentResourceManager(typeof(XrBudgetHeader));
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.labelSubTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.xrRichText1 = new DevExpress.XtraReports.UI.XRRichText();
            this.labelTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.labelProject = new DevExpress.XtraReports.UI.XRLabel();
            this.labelCompany = new DevExpress.XtraReports.UI.XRLabel();
            this.labelNumber = new DevExpress.XtraReports.UI.XRLabel();
            this.pictureCompany = new DevExpress.XtraReports.UI.XRPictureBox();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.dsBudgetReport = new DevExpress.DataAccess.ObjectBinding.ObjectDataSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.xrRichText1)).BeginInit();
            ((ISupportInitialize)(this.dsBudgetReport)).BeginInit();
            ((ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.labelSubTitle,
            this.xrRichText1,
            this.labelTitle,
            this.labelProject,
            this.labelCompany,
            this.labelNumber,
            this.pictureCompany});
            this.Detail.HeightF = 900F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0F, 0F, 0F, 0F, 100F);
            this.Detail.PageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBandExceptFirstEntry;
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // labelSubTitle
            // 
            this.labelSubTitle.AnchorHorizontal = DevExpress.XtraReports.UI.HorizontalAnchorStyles.Both;
            this.labelSubTitle.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[SubTitle]")});
            this.labelSubTitle.Font = new DevExpress.Drawing.DXFont("Arial", 11.25F);
            this.labelSubTitle.LocationFloat = new DevExpress.Utils.PointFloat(100F, 590F);
            this.labelSubTitle.Name = "labelSubTitle";
            this.labelSubTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
            this.labelSubTitle.SizeF = new System.Drawing.SizeF(600F, 49.99994F);
            this.labelSubTitle.StylePriority.UseFont = false;
            this.labelSubTitle.StylePriority.UseTextAlignment = false;
            this.labelSubTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrRichText1
            // 
            this.xrRichText1.AnchorHorizontal = DevExpress.XtraReports.UI.HorizontalAnchorStyles.Both;
            this.xrRichText1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrRichText1.CanShrink = true;
            this.xrRichText1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Rtf", "[ReportText]")});
            this.xrRichText1.Font = new DevExpress.Drawing.DXFont("Times New Roman", 9.75F);
            this.xrRichText1.LocationFloat = new DevExpress.Utils.PointFloat(100F, 639.9999F);
            this.xrRichText1.Name = "xrRichText1";
            this.xrRichText1.Padding = new DevExpress.XtraPrinting.PaddingInfo(5F, 5F, 5F, 5F, 100F);
            this.xrRichText1.SerializableRtfString = resources.GetString("xrRichText1.SerializableRtfString");
            this.xrRichText1.SizeF = new System.Drawing.SizeF(600F, 220F);
            this.xrRichText1.StylePriority.UseBorders = false;
            this.xrRichText1.StylePriority.UsePadding = false;
            // 
            // labelTitle
            // 
            this.labelTitle.AnchorHorizontal = DevExpress.XtraReports.UI.HorizontalAnchorStyles.Both;
            this.labelTitle.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Layout].[Title]")});
            this.labelTitle.Font = new DevExpress.Drawing.DXFont("Arial", 16.2F);
            this.labelTitle.LocationFloat = new DevExpress.Utils.PointFloat(100F, 540F);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
            this.labelTitle.SizeF = new System.Drawing.SizeF(600F, 50F);
            this.labelTitle.StylePriority.UseFont = false;
            this.labelTitle.StylePriority.UseTextAlignment = false;
            this.labelTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // labelProject
            // 
            this.labelProject.AnchorHorizontal = DevExpress.XtraReports.UI.HorizontalAnchorStyles.Both;
            this.labelProject.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Project].[Name]")});
            this.labelProject.Font = new DevExpress.Drawing.DXFont("Arial", 16.2F);
            this.labelProject.LocationFloat = new DevExpress.Utils.PointFloat(100F, 390F);
            this.labelProject.Name = "labelProject";
            this.labelProject.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
            this.labelProject.SizeF = new System.Drawing.SizeF(600F, 150F);
            this.labelProject.StylePriority.UseFont = false;
            this.labelProject.StylePriority.UseTextAlignment = false;
            this.labelProject.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // labelCompany
            // 
            this.labelCompany.AnchorHorizontal = DevExpress.XtraReports.UI.HorizontalAnchorStyles.Both;
            this.labelCompany.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Company].[Name]")});
            this.labelCompany.Font = new DevExpress.Drawing.DXFont("Arial", 16.2F);
            this.labelCompany.LocationFloat = new DevExpress.Utils.PointFloat(100F, 290F);
            this.labelCompany.Name = "labelCompany";
            this.labelCompany.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
            this.labelCompany.SizeF = new System.Drawing.SizeF(600F, 100F);
            this.labelCompany.StylePriority.UseFont = false;
            this.labelCompany.StylePriority.UseTextAlignment = false;
            this.labelCompany.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // labelNumber
            // 
            this.labelNumber.AnchorHorizontal = DevExpress.XtraReports.UI.HorizontalAnchorStyles.Both;
            this.labelNumber.Font = new DevExpress.Drawing.DXFont("Arial", 11.25F);
            this.labelNumber.LocationFloat = new DevExpress.Utils.PointFloat(100F, 240F);
            this.labelNumber.Name = "labelNumber";
            this.labelNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
            this.labelNumber.SizeF = new System.Drawing.SizeF(600F, 50F);
            this.labelNumber.StylePriority.UseFont = false;
            this.labelNumber.StylePriority.UseTextAlignment = false;
            this.labelNumber.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // pictureCompany
            // 
            this.pictureCompany.AnchorHorizontal = DevExpress.XtraReports.UI.HorizontalAnchorStyles.Right;
            this.pictureCompany.AnchorVertical = DevExpress.XtraReports.UI.VerticalAnchorStyles.Top;
            this.pictureCompany.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "ImageSource", "[Company].[Logo]")});
            this.pictureCompany.LocationFloat = new DevExpress.Utils.PointFloat(560F, 0F);
            this.pictureCompany.Name = "pictureCompany";
            this.pictureCompany.SizeF = new System.Drawing.SizeF(240F, 240F);
            this.pictureCompany.Sizing = DevExpress.XtraPrinting.ImageSizeMode.Squeeze;
            // 
            // TopMargin
            // 
            this.TopMargin.HeightF = 0F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0F, 0F, 0F, 0F, 100F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 0F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0F, 0F, 0F, 0F, 100F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // dsBudgetReport
            // 
            this.dsBudgetReport.DataSource = typeof(Misazo.MeldeVan.Application.Reports.Models.BudgetReport);
            this.dsBudgetReport.Name = "dsBudgetReport";
            // 
            // XrBudgetHeader
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin});
            this.ComponentStorage.AddRange(new System.ComponentModel.IComponent[] {
            this.dsBudgetReport});
            this.DataSource = this.dsBudgetReport;
            this.Margins = new DevExpress.Drawing.DXMargins(0F, 0F, 0F, 0F);
            this.PageHeight = 1169;
            this.PageWidth = 800;
            this.PaperKind = DevExpress.Drawing.Printing.DXPaperKind.Custom;
            this.Version = "22.2";
            ((System.ComponentModel.ISupportInitialize)(this.xrRichText1)).EndInit();
            ((ISupportInitialize)(this.dsBudgetReport)).EndInit();
            ((ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }
}
