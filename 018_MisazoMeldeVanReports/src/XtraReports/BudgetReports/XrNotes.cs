using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Reports.XtraReportsSub;
using Misazo.MeldeVan.Text;

namespace Misazo.MeldeVan.Reports.XtraReports.BudgetReports;

/// <summary>
/// Budget posts with their external and internal notes (XrPost's description column holds both), then the calculation
/// lines' notes. The report is bound to its model; its layout is not in the first commit, so it takes the plain one of PlainLayout.
/// </summary>
public class XrNotes : XtraReport
{
    private readonly IRichTextControllerFactory _richTextFactory;

    public XrNotes(BudgetReport model, IRichTextControllerFactory richTextFactory)
    {
        DataSource = new List<BudgetReport> { model };
        _richTextFactory = richTextFactory;
        this.AddPlainLayout(null);
        this.AddPosts(model, null);
        this.AddPlainList(nameof(model.Calculations), "Budget.PostNr", "ResourceName", "Notes");
    }
}
