using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Reports.XtraReportsSub;
using Misazo.MeldeVan.Text;

namespace Misazo.MeldeVan.Reports.XtraReports.BudgetReports;

/// <summary>
/// Budget of a small project with its header and footer texts. The report is bound to its model; its layout is not in the first commit, so it takes the plain one of PlainLayout.
/// </summary>
public class XrSmallProject : XtraReport
{
    private readonly IRichTextControllerFactory _richTextFactory;

    public XrSmallProject(BudgetReport model, IRichTextControllerFactory richTextFactory)
    {
        DataSource = new List<BudgetReport> { model };
        _richTextFactory = richTextFactory;
        this.AddPlainLayout(model.Layout.Title, "Project.Name", "SmallProject.ReportDate", "SmallProject.HeaderText:Rtf");
        // The totals and VAT that the layout ticks, printed after the posts as XrBudget prints them.
        var totals = new ReportFooterBand { Name = "Totals", HeightF = 0F };
        this.AddPosts(model, null).Rows.Bands.Add(totals);
        if (XrBudgetFooter.IsPrinted(model))
        {
            totals.AddSubreport(new XrBudgetFooter(model));
        }

        this.AddPlainReportFooter("SmallProject.FooterText:Rtf");
    }
}
