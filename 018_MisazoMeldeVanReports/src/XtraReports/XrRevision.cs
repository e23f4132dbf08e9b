using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Reports.Properties;
using Misazo.MeldeVan.Reports.XtraReportsSub;

namespace Misazo.MeldeVan.Reports.XtraReports;

/// <summary>
/// Changes of a budget revision. The report is bound to its model; its layout is not in the first commit, so it takes the plain one of PlainLayout.
/// </summary>
public class XrRevision : XtraReport
{
    public XrRevision(RevisionReport model)
    {
        DataSource = new List<RevisionReport> { model };
        this.AddPlainLayout(Resources.Revision, "ProjectName", "XmlProjectName", "RevisionNr", "Created");
        string[] budget = ["PostNr", "DescriptionPlain", "UnitName", "Quantity", "PostPrice"];
        this.AddPlainList(nameof(model.AddedBudgets), budget);
        this.AddPlainList(nameof(model.ChangedBudgets), budget);
        this.AddPlainList(nameof(model.ExpiredBudgets), budget);
    }
}
