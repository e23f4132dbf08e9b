using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Reports.Properties;
using Misazo.MeldeVan.Reports.XtraReportsSub;

namespace Misazo.MeldeVan.Reports.XtraReports.AccompanyLetterReports;

/// <summary>
/// Accompany (cover) letter. The report is bound to its model; its layout is not in the first commit, so it takes the plain one of PlainLayout.
/// </summary>
public class XtraReportAccompanyLetter : XtraReport
{
    public XtraReportAccompanyLetter(Application.Reports.Models.AccompanyLetter model)
    {
        DataSource = new List<Application.Reports.Models.AccompanyLetter> { model };
        // The logo and the note print only when asked for; ShowNotesAs 0 takes the external notes,
        // otherwise the internal ones.
        this.AddPlainLayout(Resources.CoverLetter,
        [
            .. model.ShowLogo ? ["Company.Logo:ImageSource"] : Array.Empty<string>(), "Customer.Name", "CustomerContactPersonName",
            "Project.Name", "Letter1:Rtf", "Letter2:Rtf", "BudgetPostPrice", "BudgetVatAmount", .. model.ShowNote ? ["Note"] : Array.Empty<string>()
        ]);
        this.AddPlainList(nameof(model.Budgets), "PostNr", "DescriptionPlain", "PostPrice", model.ShowNotesAs == 0 ? "ExternalNoteRtf" : "Notes");
    }
}
