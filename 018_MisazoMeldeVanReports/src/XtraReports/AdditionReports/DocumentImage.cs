/*
 * Builds a single-page A4 report that shows one image decoded from a byte array, choosing the page
 * orientation from the image's shape. The constructor sets up the fixed bands first, then decodes
 * the bytes, sets Landscape and sizes the picture box to the printable area between the margins.
 */
namespace Misazo.MeldeVan.Reports.XtraReports.AdditionReports
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraPrinting.Drawing;
    using DevExpress.XtraReports.UI;
    using Misazo.MeldeVan.Localization;

    [Localization("7ddea237-f52f-425f-bc69-5a3ca4512449")]
    public class DocumentImage : XtraReport
    {
        private const int SizeX = 827; /* 210mm in pixels (1px = 0,254mm, 1mm = 3,94px, A4 = 210 × 297 mm) */
        private const int SizeY = 1169; /* 297mm in pixels (1px = 0,254mm, 1mm = 3,94px, A4 = 210 × 297 mm) */

        private IContainer components;
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;

        private TopMarginBand topMarginBand1;
        private BottomMarginBand bottomMarginBand1;
        private DetailBand detailBand1;
        private XRPictureBox xrPictureBox1;

        /// <summary>
        /// Any exception in the try block is swallowed. If decoding fails, the picture box keeps
        /// its designer size of 721 by 100 and gets no image.
        /// </summary>
        public DocumentImage(byte[] pic)
        {
            InitializeComponent();

            // Square images, where width equals height, stay portrait.
            bool isLandscape = false;
            try
            {
                Bitmap bitmap = (Bitmap)new ImageConverter().ConvertFrom(pic);
                if (bitmap != null)
                {
                    isLandscape = (bitmap.Width > bitmap.Height);
                }

                // With margins of 53, 53, 90 and 90, landscape gives a box of 1169 - 106 = 1063 by
                // 827 - 180 = 647. Portrait gives 827 - 106 = 721 by 1169 - 180 = 989.
                if (isLandscape)
                {
                    Landscape = true;
                    xrPictureBox1.WidthF = SizeY - Margins.Left - Margins.Right;
                    xrPictureBox1.HeightF = SizeX - Margins.Top - Margins.Bottom;
                }
                else
                {
                    Landscape = false;
                    xrPictureBox1.WidthF = SizeX - Margins.Left - Margins.Right;
                    xrPictureBox1.HeightF = SizeY - Margins.Top - Margins.Bottom;
                }

                xrPictureBox1.ImageSource = new ImageSource((DevExpress.Drawing.DXImage)bitmap);
            }
            catch
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ZoomImage scales the image to fit the box and keeps its aspect ratio, so the constructor
        /// only has to match the box to the printable area.
        /// </summary>
        private void InitializeComponent()
        {
            topMarginBand1 = new TopMarginBand();
            bottomMarginBand1 = new BottomMarginBand();
            detailBand1 = new DetailBand();
            xrPictureBox1 = new XRPictureBox();
            ((ISupportInitialize)this).BeginInit();
            // 
            // topMarginBand1
            // 
            topMarginBand1.HeightF = 90F;
            topMarginBand1.Name = "topMarginBand1";
            topMarginBand1.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            topMarginBand1.TextAlignment = TextAlignment.TopLeft;
            // 
            // bottomMarginBand1
            // 
            bottomMarginBand1.HeightF = 90F;
            bottomMarginBand1.Name = "bottomMarginBand1";
            bottomMarginBand1.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            bottomMarginBand1.TextAlignment = TextAlignment.TopLeft;
            // 
            // detailBand1
            // 
            detailBand1.Controls.AddRange(new XRControl[] {
            xrPictureBox1});
            detailBand1.Name = "detailBand1";
            detailBand1.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            detailBand1.TextAlignment = TextAlignment.TopLeft;
            // 
            // xrPictureBox1
            // 
            xrPictureBox1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrPictureBox1.Name = "xrPictureBox1";
            xrPictureBox1.SizeF = new SizeF(721F, 100F);
            xrPictureBox1.Sizing = ImageSizeMode.ZoomImage;
            // 
            // DocumentImage
            // 
            Bands.AddRange(new Band[] {
            topMarginBand1,
            bottomMarginBand1,
            detailBand1});
            Font = new DevExpress.Drawing.DXFont("Arial", 9.75F);
            Margins = new DevExpress.Drawing.DXMargins(53, 53, 90, 90);
            PageHeight = SizeY;
            PageWidth = SizeX;
            PaperKind = DevExpress.Drawing.Printing.DXPaperKind.A4;
            Version = "23.1";
            ((ISupportInitialize)this).EndInit();

        }
    }
}
