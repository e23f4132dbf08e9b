/*
 * Builds a footer subreport that shows, page by page, either a compact strip (logo, print date,
 * contact or custom text, page number), an expanded company block, or a full-width company footer
 * image. The host sets Container to fit the controls to its width, and sets the flag and data
 * properties before printing. Footer_BeforePrint fills texts from Company and User and may swap
 * SpecialFirstPage2 for SpecialFirstPage. Each PrintOnPage handler then reads those flags and the
 * page index to hide or fill its control on that page. Dates are set in BeforePrint handlers, and
 * page numbers in PrintOnPage, where the page count is known.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Drawing;
using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Reports.Properties;
using Misazo.MeldeVan.Shared.Extensions;
using Misazo.MeldeVan.Localization;

namespace Misazo.MeldeVan.Reports.XtraReportsSub;

/// <summary>
/// This class will be instantiated at runtime by an XRSubreport component
/// and provides it with an appropriate parameter.
/// </summary>
[Localization("e2cbbef1-4cf1-461e-b8c6-2c0eec9a7408")]
public class XrFooter : XtraReport
{
    private IContainer components = null;
    /// <summary>
    /// Defaults to true. When false, the date labels keep their designer text and the special page
    /// number moves from lblSpecialPageNr to xrLabel1.
    /// </summary>
    private bool _printDate = true;
    private DetailBand Detail;
    private TopMarginBand TopMargin;
    private BottomMarginBand BottomMargin;
    private XRPanel xrPanel1;
    private XRPanel xrPanel2;
    private XRLabel xrLabel12;
    private XRPictureBox picFooterLogo;    
    private XRLine xrLine1;
    private XRTable xrTable1;
    private XRTableRow xrTableRow1;
    private XRTableCell xrTableCell1;
    private XRTableCell xrTableCell2;
    private XRPictureBox picFooterLogo2;
    private XRLabel xrLabel1;
    private XRLabel xrLabel2;
    private XRLabel xrLabel3;
    private XRLabel lblSpecialPageNr;
    private XRPictureBox picFooter;

    /// <summary>
    /// Both logo boxes get the same embedded image; the footer image and all texts are set later,
    /// during printing.
    /// </summary>
    public XrFooter()
    {
        InitializeComponent();

        picFooterLogo.ImageSource = new ImageSource(Images.Properties.Resources.meldevan_logo_20);
        picFooterLogo2.ImageSource = new ImageSource(Images.Properties.Resources.meldevan_logo_20);
    }
       
    /// <summary>
    /// Value used when instanciating the subreport from file.
    /// </summary>
    public XRSubreport Container
    {
        set
        {
            // Right-aligns the labels and the second logo to the host width; for example, a width
            // of 800 puts xrLabel1 at X 700. lblSpecialPageNr is offset by xrLabel2's width, and
            // both labels are 100 wide in the designer.
            this.xrLabel1.LocationF = new PointF(value.SizeF.Width - this.xrLabel1.SizeF.Width, 0);
            this.xrLabel2.LocationF = new PointF(value.SizeF.Width - this.xrLabel2.SizeF.Width, 10);
            this.lblSpecialPageNr.LocationF = new PointF(value.SizeF.Width - this.xrLabel2.SizeF.Width, 40);
            this.picFooterLogo2.LocationF = new PointF(value.SizeF.Width - this.picFooterLogo2.SizeF.Width, 20);

            // The panels, the line and the footer image are stretched across the full host width.
            this.xrPanel1.WidthF = value.SizeF.Width;
            this.xrPanel2.WidthF = value.SizeF.Width;
            this.xrLine1.WidthF = value.SizeF.Width;
            this.picFooter.WidthF = value.SizeF.Width;
        }
    }

    /// <summary>
    /// Write-only; it is read by the date and page-number handlers.
    /// </summary>
    public bool PrintDate { set => _printDate = value; }

    /// <summary>
    /// Its members are read without a null check in Footer_BeforePrint, so it must be set before
    /// printing.
    /// </summary>
    public Application.Reports.Models.Company? Company { get; set; }

    public bool SpecialFirstPage { get; set; }

    /// <summary>
    /// Requests Company.Footer as an image on the first page only; Footer_BeforePrint falls back to
    /// SpecialFirstPage when the company has no footer image.
    /// </summary>
    public bool SpecialFirstPage2 { get; set; }

    public bool SpecialAllPages { get; set; }

    public bool HidePageNumber { get; set; }
    public bool ShowContactInfo { get; set; }

    public bool ShowSpecialPageNumber { get; set; }

    public string? CustomText { get; set; }

    /// <summary>
    /// A zero-based page index; xrLabel3 is hidden on earlier pages.
    /// </summary>
    public int? CustomTextStartPageIndex { get; set; }

    public Application.Reports.Models.User? User { get; set; }

    /// <summary>
    /// Report-level BeforePrint; it runs before the controls' PrintOnPage handlers, so flag changes
    /// made here decide which controls are shown on each page.
    /// </summary>
    private void Footer_BeforePrint(object sender, System.ComponentModel.CancelEventArgs e)
    {
        // The resource contains literal backslash escape text, which is turned into real line
        // breaks. The result is then used as a format string with four arguments: email, phone,
        // URL and registry number.
        string contactInfo = Resources.EmailPhoneWwwRegnr.Replace(@"\r\n", Environment.NewLine);
        string connectionString = string.Format(contactInfo, Company.Email,
                                                                                   Company.Phone,
                                                                                   Company.Url,
                                                                                   Company.RegistryNumber);
        if (SpecialFirstPage2)
        {
            // Without a footer image, the flags are switched so the page rules treat the report as
            // if SpecialFirstPage had been requested.
            if (Company!.Footer is null)
            {
                this.SpecialFirstPage2 = false;
                this.SpecialFirstPage = true;
            }
            else
            {
                picFooter.ImageSource = new ImageSource(false, Company.Footer);
                picFooter.LocationF = new PointF(0, 0);
            }
        }

        if (this.SpecialFirstPage || this.SpecialAllPages)
        {
            // Moves xrPanel2 to the top of the band, so the expanded block takes the place of
            // xrPanel1, which is cancelled on those pages.
            this.xrPanel2.LocationF = new PointF(0, 0);
            this.xrTableCell1.Text = $"{Company.Name}{Environment.NewLine}{Company.Address}{Environment.NewLine}{Company.ZipAndPlace}";
            this.xrTableCell2.Text = connectionString;
            if (User is not null)
            {
                xrTableCell1.Text += $"{Environment.NewLine}Var kontakt: {User.FullName}{Environment.NewLine}{User.ContactInfo}";
            }
        }

        if (ShowContactInfo)
        {
            xrLabel3.Text = connectionString;
            xrLabel3.LocationF = new PointF(picFooterLogo.WidthF, 10);            
            // Places the print date just left of the page number; with designer widths, X = 827 -
            // 200 - 100 = 527.
            xrLabel12.LocationF = new PointF(xrPanel1.SizeF.Width - xrLabel12.SizeF.Width - xrLabel2.SizeF.Width, 10);
            xrLabel12.TextAlignment = TextAlignment.TopRight;
        }

        // Runs after the contact-info step, so custom text replaces contact info in xrLabel3.
        if (!string.IsNullOrEmpty(CustomText))
        {
            xrLabel3.Text = CustomText;            
        }
    }

    private void xrLabel3_PrintOnPage(object sender, PrintOnPageEventArgs e)
    {
        // For example, a start index of 2 hides the label on pages 0 and 1; a null index shows it
        // on every page.
        e.Cancel = CustomTextStartPageIndex is not null &&
            CustomTextStartPageIndex > e.PageIndex is true;
    }

    private void xrLabel12_BeforePrint(object sender, System.ComponentModel.CancelEventArgs e)
    {
        if (_printDate)
        {
            ((XRLabel)sender).Text = string.Format(Resources.PrintDateX, DateTime.Now.DefaultFormat());
        }
    }

    private void xrLabel1_BeforePrint(object sender, System.ComponentModel.CancelEventArgs e)
    {
        if(_printDate)
        {
            ((XRLabel)sender).Text = DateTime.Now.DefaultFormat();
        }
    }

    

    private void xrPanel1_PrintOnPage(object sender, PrintOnPageEventArgs e)
    {
        // Hides the compact strip on page 0 under either first-page flag, and on every page under
        // SpecialAllPages.
        e.Cancel = ((SpecialFirstPage || SpecialFirstPage2) && e.PageIndex == 0) || SpecialAllPages;
    }


    private void xrPanel2_PrintOnPage(object sender, PrintOnPageEventArgs e)
    {
        // Example: with SpecialFirstPage on page 1, the test is (false || true) && true, so the
        // expanded block is cancelled.
        e.Cancel = (SpecialFirstPage == false || e.PageIndex > 0) && SpecialAllPages == false;
    }

    private void picFooter_PrintOnPage(object sender, PrintOnPageEventArgs e)
    {
        // The footer image appears only on page 0, and only while SpecialFirstPage2 is still set
        // after the fallback.
        e.Cancel = SpecialFirstPage2 == false || e.PageIndex > 0;
    }

    private void xrLabel2_PrintOnPage(object sender, PrintOnPageEventArgs e)
    {
        // PageIndex is zero-based, so index 0 of a 3-page document prints page 1 of 3. When
        // hidden, the label keeps its empty designer text.
        if (HidePageNumber == false)
        {
            ((XRLabel)sender).Text = String.Format(Resources.PageXY, e.PageIndex + 1, e.PageCount);
        }
    }

    private void xrLabel1_PrintOnPage(object sender, PrintOnPageEventArgs e)
    {
        // When no date is printed, the expanded block's date label shows the page number instead
        // of lblSpecialPageNr.
        if (ShowSpecialPageNumber && _printDate == false)
        {
            ((XRLabel)sender).Text = String.Format(Resources.PageXY, e.PageIndex + 1, e.PageCount);
        }
    }

    private void lblSpecialPageNr_PrintOnPage(object sender, PrintOnPageEventArgs e)
    {
        // Also places the label directly under picFooterLogo2; with designer values, Y = 20 + 20 =
        // 40.
        if (ShowSpecialPageNumber && _printDate == true)
        {
            ((XRLabel)sender).Text = String.Format(Resources.PageXY, e.PageIndex + 1, e.PageCount);
            ((XRLabel)sender).LocationF = new PointF(((XRLabel)sender).LocationF.X, picFooterLogo2.LocationF.Y + picFooterLogo2.SizeF.Height);
        }
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        // The designer container is released only on explicit disposal, not on the finalizer path.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary> 
    private void InitializeComponent()
    {
        Detail = new DetailBand();
        picFooter = new XRPictureBox();
        xrPanel1 = new XRPanel();
        xrLabel3 = new XRLabel();
        xrLabel2 = new XRLabel();
        xrLabel12 = new XRLabel();
        picFooterLogo = new XRPictureBox();
        xrLine1 = new XRLine();
        xrPanel2 = new XRPanel();
        lblSpecialPageNr = new XRLabel();
        xrLabel1 = new XRLabel();
        xrTable1 = new XRTable();
        xrTableRow1 = new XRTableRow();
        xrTableCell1 = new XRTableCell();
        xrTableCell2 = new XRTableCell();
        picFooterLogo2 = new XRPictureBox();
        TopMargin = new TopMarginBand();
        BottomMargin = new BottomMarginBand();
        ((System.ComponentModel.ISupportInitialize)xrTable1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this).BeginInit();
        // 
        // Detail
        // 
        Detail.Controls.AddRange(new XRControl[] { picFooter, xrPanel1, xrPanel2 });
        Detail.HeightF = 290F;
        Detail.Name = "Detail";
        Detail.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
        Detail.TextAlignment = TextAlignment.TopLeft;
        // 
        // picFooter
        // 
        picFooter.ImageAlignment = ImageAlignment.MiddleLeft;
        picFooter.LocationFloat = new DevExpress.Utils.PointFloat(0F, 200F);
        picFooter.Name = "picFooter";
        picFooter.SizeF = new SizeF(824F, 90F);
        picFooter.Sizing = ImageSizeMode.ZoomImage;
        picFooter.PrintOnPage += new PrintOnPageEventHandler(this.picFooter_PrintOnPage);
        // 
        // xrPanel1
        // 
        xrPanel1.Controls.AddRange(new XRControl[] { xrLabel3, xrLabel2, xrLabel12, picFooterLogo, xrLine1 });
        xrPanel1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
        xrPanel1.Name = "xrPanel1";
        xrPanel1.SizeF = new SizeF(827F, 100F);
        xrPanel1.PrintOnPage += new PrintOnPageEventHandler(this.xrPanel1_PrintOnPage);
        // 
        // xrLabel3
        // 
        xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(317.7083F, 10.00001F);
        xrLabel3.Multiline = true;
        xrLabel3.Name = "xrLabel3";
        xrLabel3.Padding = new PaddingInfo(10, 10, 0, 0, 100F);
        xrLabel3.SizeF = new SizeF(250F, 90F);
        xrLabel3.StylePriority.UsePadding = false;
        xrLabel3.PrintOnPage += new PrintOnPageEventHandler(this.xrLabel3_PrintOnPage);
        // 
        // xrLabel2
        // 
        xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(727.0001F, 10.00001F);
        xrLabel2.Name = "xrLabel2";
        xrLabel2.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
        xrLabel2.SizeF = new SizeF(100F, 20F);
        xrLabel2.StylePriority.UseTextAlignment = false;
        xrLabel2.TextAlignment = TextAlignment.TopRight;
        xrLabel2.PrintOnPage += new PrintOnPageEventHandler(this.xrLabel2_PrintOnPage);
        // 
        // xrLabel12
        // 
        xrLabel12.Font = new DevExpress.Drawing.DXFont("Arial", 8.25F);
        xrLabel12.LocationFloat = new DevExpress.Utils.PointFloat(117.7083F, 10.00001F);
        xrLabel12.Name = "xrLabel12";
        xrLabel12.Padding = new PaddingInfo(10, 10, 0, 0, 100F);
        xrLabel12.SizeF = new SizeF(200F, 20F);
        xrLabel12.StylePriority.UseFont = false;
        xrLabel12.StylePriority.UsePadding = false;
        xrLabel12.BeforePrint += new BeforePrintEventHandler(this.xrLabel12_BeforePrint);
        // 
        // picFooterLogo
        // 
        picFooterLogo.LocationFloat = new DevExpress.Utils.PointFloat(0F, 10.00001F);
        picFooterLogo.Name = "picFooterLogo";
        picFooterLogo.SizeF = new SizeF(104F, 20F);
        picFooterLogo.Sizing = ImageSizeMode.StretchImage;
        // 
        // xrLine1
        // 
        xrLine1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
        xrLine1.Name = "xrLine1";
        xrLine1.SizeF = new SizeF(827F, 10F);
        // 
        // xrPanel2
        // 
        xrPanel2.Controls.AddRange(new XRControl[] { lblSpecialPageNr, xrLabel1, xrTable1, picFooterLogo2 });
        xrPanel2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 100F);
        xrPanel2.Name = "xrPanel2";
        xrPanel2.SizeF = new SizeF(827F, 100F);
        xrPanel2.PrintOnPage += new PrintOnPageEventHandler(this.xrPanel2_PrintOnPage);
        // 
        // lblSpecialPageNr
        // 
        lblSpecialPageNr.LocationFloat = new DevExpress.Utils.PointFloat(727F, 40.83335F);
        lblSpecialPageNr.Name = "lblSpecialPageNr";
        lblSpecialPageNr.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
        lblSpecialPageNr.SizeF = new SizeF(100F, 20F);
        lblSpecialPageNr.StylePriority.UseTextAlignment = false;
        lblSpecialPageNr.TextAlignment = TextAlignment.BottomRight;
        lblSpecialPageNr.PrintOnPage += new PrintOnPageEventHandler(lblSpecialPageNr_PrintOnPage);
        // 
        // xrLabel1
        // 
        xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(727F, 0F);
        xrLabel1.Name = "xrLabel1";
        xrLabel1.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
        xrLabel1.SizeF = new SizeF(100F, 20F);
        xrLabel1.StylePriority.UseTextAlignment = false;
        xrLabel1.TextAlignment = TextAlignment.TopRight;
        xrLabel1.BeforePrint += new BeforePrintEventHandler(this.xrLabel1_BeforePrint);
        xrLabel1.PrintOnPage += new PrintOnPageEventHandler(this.xrLabel1_PrintOnPage);
        // 
        // xrTable1
        // 
        xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
        xrTable1.Name = "xrTable1";
        xrTable1.Rows.AddRange(new XRTableRow[] { xrTableRow1 });
        xrTable1.SizeF = new SizeF(500F, 100F);
        // 
        // xrTableRow1
        // 
        xrTableRow1.Cells.AddRange(new XRTableCell[] { xrTableCell1, xrTableCell2 });
        xrTableRow1.Name = "xrTableRow1";
        xrTableRow1.Weight = 1D;
        // 
        // xrTableCell1
        // 
        xrTableCell1.Multiline = true;
        xrTableCell1.Name = "xrTableCell1";
        xrTableCell1.Weight = 2.5D;
        // 
        // xrTableCell2
        // 
        xrTableCell2.Multiline = true;
        xrTableCell2.Name = "xrTableCell2";
        xrTableCell2.Weight = 2.5D;
        // 
        // picFooterLogo2
        // 
        picFooterLogo2.LocationFloat = new DevExpress.Utils.PointFloat(720F, 20.00001F);
        picFooterLogo2.Name = "picFooterLogo2";
        picFooterLogo2.SizeF = new SizeF(104F, 20F);
        picFooterLogo2.Sizing = ImageSizeMode.StretchImage;
        // 
        // TopMargin
        // 
        TopMargin.HeightF = 0F;
        TopMargin.Name = "TopMargin";
        TopMargin.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
        TopMargin.TextAlignment = TextAlignment.TopLeft;
        // 
        // BottomMargin
        // 
        BottomMargin.HeightF = 0F;
        BottomMargin.Name = "BottomMargin";
        BottomMargin.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
        BottomMargin.TextAlignment = TextAlignment.TopLeft;
        // 
        // XrFooter
        // 
        Bands.AddRange(new Band[] { Detail, TopMargin, BottomMargin });
        Font = new DevExpress.Drawing.DXFont("Arial", 8.25F);
        Margins = new DevExpress.Drawing.DXMargins(0, 0, 0, 0);
        PageHeight = 1169;
        PageWidth = 827;
        PaperKind = DevExpress.Drawing.Printing.DXPaperKind.A4;
        Version = "22.1";
        BeforePrint += new BeforePrintEventHandler(this.Footer_BeforePrint);
        ((System.ComponentModel.ISupportInitialize)xrTable1).EndInit();
        ((System.ComponentModel.ISupportInitialize)this).EndInit();

    }

    #endregion
}
