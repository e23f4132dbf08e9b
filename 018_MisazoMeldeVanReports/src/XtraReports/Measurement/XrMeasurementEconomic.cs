/*
 * Builds the measurement report from a MeasurementReport model. The constructor attaches header
 * and footer subreports, derives per-status totals into Items2 for the second detail report, hides
 * or refits the rich-text descriptions, sizes the post-number column, and binds the model last.
 */
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using System.Linq;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Reports.Services;
using Misazo.MeldeVan.Reports.XtraReportsSub;
using Misazo.MeldeVan.Text;

namespace Misazo.MeldeVan.Reports.XtraReports.Measurement
{
    [Localization("d04d861d-3a15-4bce-a6b7-084874d2d50e")]
    public partial class XrMeasurementEconomic : XtraReport
    {
        public XrMeasurementEconomic(MeasurementReport model, IRichTextControllerFactory richTextFactory)
        {
            InitializeComponent();
            xrHeader.ReportSource = new XrHeader { Company = model.Company, Project = model.Project, Addition = model.Addition, Container = xrHeader, HideOnFirstPage = true, CountFromSecondPage = true };
            xrFooter.ReportSource = new XrFooter { Company = model.Company, SpecialFirstPage = true, HidePageNumber = true, Container = xrFooter };

            // Each budget's PostPrice counts once per status: items are grouped by Budget.Id and
            // only the first is summed, so two items on a budget priced 100 give 100, not 200.
            model.Items2 = model.Items.GroupBy(p => p.MeasurementStatus).Select(p => new MeasurementItemSummary
            {
                MeasurementStatus = p.Key,
                CalculatedPrice = p.Sum(w => w.CalculatedPrice),
                BudgetPostPrice = p.GroupBy(w => w.Budget.Id).Select(w => w.First()).Sum(w => w.Budget.PostPrice)
            }).OrderBy(p => p.MeasurementStatus).ToList();

            if (model.PrintOnlyFirstRow)
            {
                xrTableCell13.CanGrow = false;
                xrRichText1.Visible = false;
            }
            else
            {
                // The description cell width less 20 is the limit for fitted tables and images.
                var maxHeigth = (int)xrTableCell13.WidthF - 20;
                using var rtfFactory = richTextFactory.Create();
                foreach (var item in model.Items)
                    item.Budget.DescriptionRtf = rtfFactory.Rtf(item.Budget.DescriptionRtf).FitTables(maxHeigth, 650).FitImages(maxHeigth, 650).Rtf();
            }

            SetPostNrWith(model.Items.Select(p => p.Budget.PostNr).Distinct().ToArray());
            bindSrcMeasurementItem.DataSource = model;
        }

        private void SetPostNrWith(string[] nrs)
        {
            // The delta can be negative. A longest number of 40 plus padding 5+5 plus 1 gives 51,
            // so a 60-wide cell shrinks by 9. The header cell changes by the same amount and the
            // rich text gives back the space.
            var wc = Service.GetStringMaxWidth(nrs, xrTableCell12.Font) + xrTableCell12.Padding.Left + xrTableCell12.Padding.Right + 1 - xrTableCell12.WidthF;
            xrTableCell1.WidthF += wc;
            xrTableCell12.WidthF += wc;
            xrRichText1.WidthF -= wc;
        }
    }
}
