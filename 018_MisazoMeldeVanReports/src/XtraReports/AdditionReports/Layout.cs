/*
 * Builds the A4 report for an addition by stacking sub-reports chosen from the model. The spec and
 * the Deviation, Specification, Response and Posts flags decide which sub-reports appear. Header
 * and footer sub-reports sit in the margin bands and repeat on each page. The constructor must run
 * InitializeComponent before Generate, because Generate adds controls to the Detail and Detail1
 * bands created there. AddSubReport stacks each sub-report below the previous one through the
 * shared _y offset.
 */
namespace Misazo.MeldeVan.Reports.XtraReports.AdditionReports
{
    using System.ComponentModel;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraReports.UI;
    using Misazo.MeldeVan.Domain.Enums;
    using Misazo.MeldeVan.Localization;
    using Misazo.MeldeVan.Application.Reports.Models;
    using Properties;
    using XtraReportsSub;
    using Misazo.MeldeVan.Text;

    [Localization("653cc91d-cedd-4d19-8062-ec9a1824f76e")]
    public class Layout : XtraReport
    {
        /// <summary>
        /// Running vertical position for the next sub-report. It is shared by Detail and Detail1,
        /// so Posts in Detail1 starts at the offset left by the spec sub-reports (for example 150
        /// after three of them).
        /// </summary>
        private int _y;
        private readonly IRichTextControllerFactory _richTextFactory;

        private IContainer components;
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private XRSubreport xrHeader;
        private XRSubreport xrFooter;
        private DetailReportBand DetailReport;
        private DetailBand Detail1;

        AdditionReport Model { get; }
        /// <summary>
        /// Generate runs before the header and footer are assigned. Neither step depends on the
        /// other, but both need the controls from InitializeComponent.
        /// </summary>
        public Layout(AdditionReport model, IRichTextControllerFactory richTextFactory)
        {
            _richTextFactory = richTextFactory;
            Model = model;
            InitializeComponent();
            Generate();

            // The page number is hidden in the header. The logo is hidden on the first page only
            // for the Simple spec.
            xrHeader.ReportSource = new XrHeader
            {
                AddProjectNumber = true,

                Company = model.Company,
                Project = model.Project,

                Container = xrHeader,
                HidePageNumber = true,
                ShowCustomerInfo = true,

                HideLogoOnFirstPage = model.Addition.Spec == AdditionSpec.Simple
        };

            // The footer's custom text starts at page index 2 only when both Deviation and
            // Specification are printed. Otherwise CustomTextStartPageIndex is null.
            xrFooter.ReportSource = new XrFooter()
            {
                User = model.User,
                Company = model.Company,

                SpecialFirstPage = true,
                ShowSpecialPageNumber = true,
                Container = xrFooter,

                CustomText = Resources.AdditionReportFooterText,
                CustomTextStartPageIndex = model.Deviation && model.Specification ? 2 : null
            };
        }

        /// <summary>
        /// Simple always adds one full-width sub-report. Each NS spec adds up to three 650-wide
        /// sub-reports from its own namespace, always in the order Deviation, Specification,
        /// Response, each gated by its model flag. Spec values without a case add nothing to
        /// Detail.
        /// </summary>
        private void Generate()
        {
            switch (Model.Addition.Spec)
            {
                case AdditionSpec.Simple:
                    AddSubReport(new Simple(Model, _richTextFactory), Detail, 720);
                    break;

                case AdditionSpec.NS8405:
                    if (Model.Deviation)
                    {
                        AddSubReport(new NS8405.Deviation(Model), Detail, 650);
                    }

                    if (Model.Specification)
                    {
                        AddSubReport(new NS8405.Specification(Model), Detail, 650);
                    }

                    if (Model.Response)
                    {
                        AddSubReport(new NS8405.Response(Model), Detail, 650);
                    }
                    break;

                case AdditionSpec.NS8406:
                    if (Model.Deviation)
                    {
                        AddSubReport(new NS8406.Deviation(Model), Detail, 650);
                    }

                    if (Model.Specification)
                    {
                        AddSubReport(new NS8406.Specification(Model), Detail, 650);
                    }

                    if (Model.Response)
                    {
                        AddSubReport(new NS8406.Response(Model), Detail, 650);
                    }
                    break;

                case AdditionSpec.NS8407:
                    if (Model.Deviation)
                    {
                        AddSubReport(new NS8407.Deviation(Model), Detail, 650);
                    }

                    if (Model.Specification)
                    {
                        AddSubReport(new NS8407.Specification(Model), Detail, 650);
                    }

                    if (Model.Response)
                    {
                        AddSubReport(new NS8407.Response(Model), Detail, 650);
                    }
                    break;

                case AdditionSpec.NS8417:
                    if (Model.Deviation)
                    {
                        AddSubReport(new NS8417.Deviation(Model), Detail, 650);
                    }

                    if (Model.Specification)
                    {
                        AddSubReport(new NS8417.Specification(Model), Detail, 650);
                    }

                    if (Model.Response)
                    {
                        AddSubReport(new NS8417.Response(Model), Detail, 650);
                    }
                    break;

                case AdditionSpec.NS8415:
                    if (Model.Deviation)
                    {
                        AddSubReport(new NS8415.Deviation(Model), Detail, 650);
                    }

                    if (Model.Specification)
                    {
                        AddSubReport(new NS8415.Specification(Model), Detail, 650);
                    }

                    if (Model.Response)
                    {
                        AddSubReport(new NS8415.Response(Model), Detail, 650);
                    }
                    break;

                case AdditionSpec.NS8416:
                    if (Model.Deviation)
                    {
                        AddSubReport(new NS8416.Deviation(Model), Detail, 650);
                    }

                    if (Model.Specification)
                    {
                        AddSubReport(new NS8416.Specification(Model), Detail, 650);
                    }

                    if (Model.Response)
                    {
                        AddSubReport(new NS8416.Response(Model), Detail, 650);
                    }
                    break;
            }

            // Posts goes into Detail1 inside the DetailReport band, not Detail, at full width 720.
            // Budgets is set after construction.
            if (Model.Posts)
            {
                AddSubReport(new Posts(Model.Prices, Model.AddSpace) { Budgets = Model.Budgets }, Detail1, 720);
            }
        }

        /// <summary>
        /// Each call centres the sub-report horizontally in the 720-wide printable area: x = (720 -
        /// size) / 2. This gives 35 for size 650 and 0 for 720. The sub-report goes at the current
        /// _y with a nominal height of 50.
        /// </summary>
        private void AddSubReport(XtraReport r, DetailBand band, int size = 650)
        {
            var c = band.Controls;

            var subReport = new XRSubreport()
            {
                SizeF = new System.Drawing.SizeF(size, 50),
                LocationF = new System.Drawing.PointF(((720 - size) / 2f), _y)
            };

            subReport.ReportSource = r;
            c.Add(subReport);

            // Advances the slot by the nominal height, so sub-reports added later, in either band,
            // sit below earlier ones.
            _y += 50;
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
        /// Header and footer sub-reports fill the 90-high top and bottom margin bands across about
        /// 720 units, matching 827 - 53 - 53. Detail1 starts at height 0 with KeepTogether set.
        /// DetailReport at level 0 holds Detail1.
        /// </summary>
        private void InitializeComponent()
        {
            Detail = new DetailBand();
            TopMargin = new TopMarginBand();
            xrHeader = new XRSubreport();
            BottomMargin = new BottomMarginBand();
            xrFooter = new XRSubreport();
            DetailReport = new DetailReportBand();
            Detail1 = new DetailBand();
            ((ISupportInitialize)this).BeginInit();
            // 
            // Detail
            // 
            Detail.Name = "Detail";
            Detail.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // TopMargin
            // 
            TopMargin.Controls.AddRange(new XRControl[] {
            xrHeader});
            TopMargin.HeightF = 90F;
            TopMargin.Name = "TopMargin";
            TopMargin.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // xrHeader
            // 
            xrHeader.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrHeader.Name = "xrHeader";
            xrHeader.SizeF = new System.Drawing.SizeF(720.0001F, 90F);
            // 
            // BottomMargin
            // 
            BottomMargin.Controls.AddRange(new XRControl[] {
            xrFooter});
            BottomMargin.HeightF = 90F;
            BottomMargin.Name = "BottomMargin";
            BottomMargin.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // xrFooter
            // 
            xrFooter.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrFooter.Name = "xrFooter";
            xrFooter.SizeF = new System.Drawing.SizeF(720.0001F, 90F);
            // 
            // DetailReport
            // 
            DetailReport.Bands.AddRange(new Band[] {
            Detail1});
            DetailReport.Level = 0;
            DetailReport.Name = "DetailReport";
            // 
            // Detail1
            // 
            Detail1.HeightF = 0F;
            Detail1.KeepTogether = true;
            Detail1.Name = "Detail1";
            // 
            // Layout
            // 
            Bands.AddRange(new Band[] {
            Detail,
            TopMargin,
            BottomMargin,
            DetailReport});
            Margins = new DevExpress.Drawing.DXMargins(53, 53, 90, 90);
            PageHeight = 1169;
            PageWidth = 827;
            PaperKind = DevExpress.Drawing.Printing.DXPaperKind.A4;
            Version = "22.2";
            ((ISupportInitialize)this).EndInit();
        }
    }
}
