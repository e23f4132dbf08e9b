using DevExpress.XtraReports.UI;

namespace Misazo.MeldeVan.Reports.XtraReportsSub
{
    partial class XrPost
    {
        private System.ComponentModel.IContainer components;
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private XRTable xrTable1;
        private XRTableRow xrTableRow1;
        private XRTableCell colPostNr;
        private XRTableCell colUnitName;
        private XRTableCell colUnitPrice;
        private XRTableCell colDescription;
        private XRTableCell colQuantity;
        private XRTableCell colPostPrice;
        private DevExpress.DataAccess.ObjectBinding.ObjectDataSource bindSrcBudget;
        private XRLabel isAlternativeText;
        private XRLabel labelPostNr;
        private XRLabel labelWorkCode;
        private XRRichText richDesxription;
        private XRLabel labelExtNotes;
        private XRRichText richExtNotes;
        private XRLabel labelIntNotes;
        private XRLabel labelNotes;
        private XRLabel xrLabel2;
        private XRLabel xrLabel3;
        private XRTableCell colVatIncluded;
        private XRLabel labelDescription;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new Misazo.MeldeVan.Localization.LocalizedComponentResourceManager(typeof(XrPost));
            this.Detail = new DetailBand();
            this.xrTable1 = new XRTable();
            this.xrTableRow1 = new XRTableRow();
            this.colPostNr = new XRTableCell();
            this.isAlternativeText = new XRLabel();
            this.labelPostNr = new XRLabel();
            this.colDescription = new XRTableCell();
            this.labelDescription = new XRLabel();
            this.labelWorkCode = new XRLabel();
            this.richDesxription = new XRRichText();
            this.labelExtNotes = new XRLabel();
            this.richExtNotes = new XRRichText();
            this.labelIntNotes = new XRLabel();
            this.labelNotes = new XRLabel();
            this.colUnitName = new XRTableCell();
            this.colQuantity = new XRTableCell();
            this.colUnitPrice = new XRTableCell();
            this.colPostPrice = new XRTableCell();
            this.xrLabel3 = new XRLabel();
            this.xrLabel2 = new XRLabel();
            this.colVatIncluded = new XRTableCell();
            this.TopMargin = new TopMarginBand();
            this.BottomMargin = new BottomMarginBand();
            this.bindSrcBudget = new DevExpress.DataAccess.ObjectBinding.ObjectDataSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.richDesxription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.richExtNotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcBudget)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new XRControl[] {
            this.xrTable1});
            resources.ApplyResources(this.Detail, "Detail");
            this.Detail.Name = "Detail";
            // 
            // xrTable1
            // 
            resources.ApplyResources(this.xrTable1, "xrTable1");
            this.xrTable1.Name = "xrTable1";
            this.xrTable1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 96F);
            this.xrTable1.Rows.AddRange(new XRTableRow[] {
            this.xrTableRow1});
            this.xrTable1.BeforePrint += new BeforePrintEventHandler(this.xrTable1_BeforePrint);
            // 
            // xrTableRow1
            // 
            this.xrTableRow1.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableRow1.Cells.AddRange(new XRTableCell[] {
            this.colPostNr,
            this.colDescription,
            this.colUnitName,
            this.colQuantity,
            this.colUnitPrice,
            this.colPostPrice,
            this.colVatIncluded});
            this.xrTableRow1.Name = "xrTableRow1";
            this.xrTableRow1.StylePriority.UseBorders = false;
            resources.ApplyResources(this.xrTableRow1, "xrTableRow1");
            // 
            // colPostNr
            // 
            this.colPostNr.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)));
            this.colPostNr.CanShrink = true;
            this.colPostNr.Controls.AddRange(new XRControl[] {
            this.isAlternativeText,
            this.labelPostNr});
            this.colPostNr.Multiline = true;
            this.colPostNr.Name = "colPostNr";
            this.colPostNr.StylePriority.UseBorders = false;
            resources.ApplyResources(this.colPostNr, "colPostNr");
            // 
            // isAlternativeText
            // 
            this.isAlternativeText.AnchorHorizontal = ((HorizontalAnchorStyles)((HorizontalAnchorStyles.Left | HorizontalAnchorStyles.Right)));
            this.isAlternativeText.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.isAlternativeText.CanShrink = true;
            resources.ApplyResources(this.isAlternativeText, "isAlternativeText");
            this.isAlternativeText.Multiline = true;
            this.isAlternativeText.Name = "isAlternativeText";
            this.isAlternativeText.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
            this.isAlternativeText.StylePriority.UseBorders = false;
            this.isAlternativeText.StylePriority.UseFont = false;
            this.isAlternativeText.StylePriority.UseForeColor = false;
            this.isAlternativeText.BeforePrint += new BeforePrintEventHandler(this.isAlternativeText_BeforePrint);
            // 
            // labelPostNr
            // 
            this.labelPostNr.AnchorHorizontal = ((HorizontalAnchorStyles)((HorizontalAnchorStyles.Left | HorizontalAnchorStyles.Right)));
            this.labelPostNr.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.labelPostNr.CanShrink = true;
            this.labelPostNr.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "[PostNr]")});
            resources.ApplyResources(this.labelPostNr, "labelPostNr");
            this.labelPostNr.Multiline = true;
            this.labelPostNr.Name = "labelPostNr";
            this.labelPostNr.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
            this.labelPostNr.StylePriority.UseBorders = false;
            // 
            // colDescription
            // 
            this.colDescription.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)));
            this.colDescription.CanShrink = true;
            this.colDescription.Controls.AddRange(new XRControl[] {
            this.labelDescription,
            this.labelWorkCode,
            this.richDesxription,
            this.labelExtNotes,
            this.richExtNotes,
            this.labelIntNotes,
            this.labelNotes});
            this.colDescription.Multiline = true;
            this.colDescription.Name = "colDescription";
            this.colDescription.StylePriority.UseBorders = false;
            resources.ApplyResources(this.colDescription, "colDescription");
            // 
            // labelDescription
            // 
            this.labelDescription.AnchorHorizontal = ((HorizontalAnchorStyles)((HorizontalAnchorStyles.Left | HorizontalAnchorStyles.Right)));
            this.labelDescription.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.labelDescription.CanGrow = false;
            this.labelDescription.CanShrink = true;
            this.labelDescription.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "[DescriptionPlain]")});
            resources.ApplyResources(this.labelDescription, "labelDescription");
            this.labelDescription.Multiline = true;
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 96F);
            this.labelDescription.ProcessNullValues = ValueSuppressType.SuppressAndShrink;
            this.labelDescription.StylePriority.UseBorders = false;
            // 
            // labelWorkCode
            // 
            this.labelWorkCode.AnchorHorizontal = ((HorizontalAnchorStyles)((HorizontalAnchorStyles.Left | HorizontalAnchorStyles.Right)));
            this.labelWorkCode.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.labelWorkCode.CanShrink = true;
            this.labelWorkCode.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "[WorkCode]")});
            resources.ApplyResources(this.labelWorkCode, "labelWorkCode");
            this.labelWorkCode.Multiline = true;
            this.labelWorkCode.Name = "labelWorkCode";
            this.labelWorkCode.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
            this.labelWorkCode.ProcessNullValues = ValueSuppressType.SuppressAndShrink;
            this.labelWorkCode.StylePriority.UseBorders = false;
            this.labelWorkCode.StylePriority.UseFont = false;
            this.labelWorkCode.StylePriority.UsePadding = false;
            // 
            // richDesxription
            // 
            this.richDesxription.AnchorHorizontal = ((HorizontalAnchorStyles)((HorizontalAnchorStyles.Left | HorizontalAnchorStyles.Right)));
            this.richDesxription.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.richDesxription.CanShrink = true;
            this.richDesxription.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Rtf", "[DescriptionRtf]")});
            resources.ApplyResources(this.richDesxription, "richDesxription");
            this.richDesxription.Name = "richDesxription";
            this.richDesxription.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
            this.richDesxription.ProcessNullValues = ValueSuppressType.SuppressAndShrink;
            this.richDesxription.SerializableRtfString = resources.GetString("richDesxription.SerializableRtfString");
            this.richDesxription.StylePriority.UseBorders = false;
            this.richDesxription.StylePriority.UseFont = false;
            this.richDesxription.StylePriority.UsePadding = false;
            // 
            // labelExtNotes
            // 
            this.labelExtNotes.AnchorHorizontal = ((HorizontalAnchorStyles)((HorizontalAnchorStyles.Left | HorizontalAnchorStyles.Right)));
            this.labelExtNotes.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.labelExtNotes.CanShrink = true;
            resources.ApplyResources(this.labelExtNotes, "labelExtNotes");
            this.labelExtNotes.Multiline = true;
            this.labelExtNotes.Name = "labelExtNotes";
            this.labelExtNotes.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
            this.labelExtNotes.ProcessNullValues = ValueSuppressType.SuppressAndShrink;
            this.labelExtNotes.StylePriority.UseBorders = false;
            this.labelExtNotes.StylePriority.UseFont = false;
            this.labelExtNotes.StylePriority.UseForeColor = false;
            this.labelExtNotes.StylePriority.UsePadding = false;
            this.labelExtNotes.StylePriority.UseTextAlignment = false;
            // 
            // richExtNotes
            // 
            this.richExtNotes.AnchorHorizontal = ((HorizontalAnchorStyles)((HorizontalAnchorStyles.Left | HorizontalAnchorStyles.Right)));
            this.richExtNotes.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.richExtNotes.CanShrink = true;
            this.richExtNotes.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Rtf", "[ExternalNoteRtf]")});
            resources.ApplyResources(this.richExtNotes, "richExtNotes");
            this.richExtNotes.Name = "richExtNotes";
            this.richExtNotes.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
            this.richExtNotes.ProcessNullValues = ValueSuppressType.SuppressAndShrink;
            this.richExtNotes.SerializableRtfString = resources.GetString("richExtNotes.SerializableRtfString");
            this.richExtNotes.StylePriority.UseBorders = false;
            this.richExtNotes.StylePriority.UseFont = false;
            this.richExtNotes.StylePriority.UsePadding = false;
            // 
            // labelIntNotes
            // 
            this.labelIntNotes.AnchorHorizontal = ((HorizontalAnchorStyles)((HorizontalAnchorStyles.Left | HorizontalAnchorStyles.Right)));
            this.labelIntNotes.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.labelIntNotes.CanShrink = true;
            resources.ApplyResources(this.labelIntNotes, "labelIntNotes");
            this.labelIntNotes.Multiline = true;
            this.labelIntNotes.Name = "labelIntNotes";
            this.labelIntNotes.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
            this.labelIntNotes.ProcessNullValues = ValueSuppressType.SuppressAndShrink;
            this.labelIntNotes.StylePriority.UseBorders = false;
            this.labelIntNotes.StylePriority.UseFont = false;
            this.labelIntNotes.StylePriority.UseForeColor = false;
            this.labelIntNotes.StylePriority.UsePadding = false;
            this.labelIntNotes.StylePriority.UseTextAlignment = false;
            // 
            // labelNotes
            // 
            this.labelNotes.AnchorHorizontal = ((HorizontalAnchorStyles)((HorizontalAnchorStyles.Left | HorizontalAnchorStyles.Right)));
            this.labelNotes.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.labelNotes.CanShrink = true;
            this.labelNotes.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "[Notes]")});
            resources.ApplyResources(this.labelNotes, "labelNotes");
            this.labelNotes.Multiline = true;
            this.labelNotes.Name = "labelNotes";
            this.labelNotes.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
            this.labelNotes.ProcessNullValues = ValueSuppressType.SuppressAndShrink;
            this.labelNotes.StylePriority.UseBorders = false;
            this.labelNotes.StylePriority.UsePadding = false;
            // 
            // colUnitName
            // 
            this.colUnitName.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)));
            this.colUnitName.CanShrink = true;
            this.colUnitName.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "[UnitName]")});
            this.colUnitName.Multiline = true;
            this.colUnitName.Name = "colUnitName";
            this.colUnitName.StylePriority.UseBorders = false;
            resources.ApplyResources(this.colUnitName, "colUnitName");
            // 
            // colQuantity
            // 
            this.colQuantity.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)));
            this.colQuantity.CanShrink = true;
            this.colQuantity.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "[Quantity]")});
            this.colQuantity.Multiline = true;
            this.colQuantity.Name = "colQuantity";
            this.colQuantity.StylePriority.UseBorders = false;
            this.colQuantity.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(this.colQuantity, "colQuantity");
            // 
            // colUnitPrice
            // 
            this.colUnitPrice.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)));
            this.colUnitPrice.CanShrink = true;
            this.colUnitPrice.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "[UnitPrice]")});
            this.colUnitPrice.Multiline = true;
            this.colUnitPrice.Name = "colUnitPrice";
            this.colUnitPrice.StylePriority.UseBorders = false;
            this.colUnitPrice.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(this.colUnitPrice, "colUnitPrice");
            // 
            // colPostPrice
            // 
            this.colPostPrice.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)));
            this.colPostPrice.CanShrink = true;
            this.colPostPrice.Controls.AddRange(new XRControl[] {
            this.xrLabel3,
            this.xrLabel2});
            this.colPostPrice.Multiline = true;
            this.colPostPrice.Name = "colPostPrice";
            this.colPostPrice.StylePriority.UseBorders = false;
            resources.ApplyResources(this.colPostPrice, "colPostPrice");
            // 
            // xrLabel3
            // 
            this.xrLabel3.AnchorHorizontal = ((HorizontalAnchorStyles)((HorizontalAnchorStyles.Left | HorizontalAnchorStyles.Right)));
            this.xrLabel3.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel3.CanShrink = true;
            this.xrLabel3.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "[VatAmount]")});
            resources.ApplyResources(this.xrLabel3, "xrLabel3");
            this.xrLabel3.Multiline = true;
            this.xrLabel3.Name = "xrLabel3";
            this.xrLabel3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
            this.xrLabel3.StylePriority.UseBorders = false;
            this.xrLabel3.StylePriority.UseFont = false;
            this.xrLabel3.StylePriority.UseTextAlignment = false;
            this.xrLabel3.BeforePrint += new BeforePrintEventHandler(this.IsAlternative_BeforePrint);
            // 
            // xrLabel2
            // 
            this.xrLabel2.AnchorHorizontal = ((HorizontalAnchorStyles)((HorizontalAnchorStyles.Left | HorizontalAnchorStyles.Right)));
            this.xrLabel2.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel2.CanShrink = true;
            this.xrLabel2.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "[PostPrice]")});
            resources.ApplyResources(this.xrLabel2, "xrLabel2");
            this.xrLabel2.Multiline = true;
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
            this.xrLabel2.StylePriority.UseBorders = false;
            this.xrLabel2.StylePriority.UseTextAlignment = false;
            this.xrLabel2.BeforePrint += new BeforePrintEventHandler(this.IsAlternative_BeforePrint);
            this.xrLabel2.PrintOnPage += new PrintOnPageEventHandler(this.xrLabel2_PrintOnPage);
            // 
            // colVatIncluded
            // 
            this.colVatIncluded.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)));
            this.colVatIncluded.CanShrink = true;
            this.colVatIncluded.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "[VatIncluded]")});
            this.colVatIncluded.Multiline = true;
            this.colVatIncluded.Name = "colVatIncluded";
            this.colVatIncluded.StylePriority.UseBorders = false;
            this.colVatIncluded.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(this.colVatIncluded, "colVatIncluded");
            // 
            // TopMargin
            // 
            resources.ApplyResources(this.TopMargin, "TopMargin");
            this.TopMargin.Name = "TopMargin";
            // 
            // BottomMargin
            // 
            resources.ApplyResources(this.BottomMargin, "BottomMargin");
            this.BottomMargin.Name = "BottomMargin";
            // 
            // bindSrcBudget
            // 
            this.bindSrcBudget.DataSource = typeof(Misazo.MeldeVan.Application.Reports.Models.Budget);
            this.bindSrcBudget.Name = "bindSrcBudget";
            // 
            // XrPost
            // 
            this.Bands.AddRange(new Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin});
            this.ComponentStorage.AddRange(new System.ComponentModel.IComponent[] {
            this.bindSrcBudget});
            this.DataSource = this.bindSrcBudget;
            resources.ApplyResources(this, "$this");
            this.Version = "23.1";
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.richDesxription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.richExtNotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcBudget)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
