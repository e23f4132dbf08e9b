using DevExpress.XtraReports.UI;

namespace Misazo.MeldeVan.Reports.XtraReportsSub;

/// <summary>
/// Page header subreport: company, project and, for addition reports, the addition. The report is
/// bound to these values; its layout is not in the first commit.
/// </summary>
public class XrHeader : XtraReport
{
    /// <summary>
    /// The subreport control that hosts this header; the header takes its width.
    /// </summary>
    public XRSubreport Container
    {
        set => PageWidth = (int)value.SizeF.Width;
    }

    public Application.Reports.Models.Company? Company { get; set; }

    public Application.Reports.Models.Project? Project { get; set; }

    public Application.Reports.Models.Addition? Addition { get; set; }

    public bool HideOnFirstPage { get; set; }

    public bool HideLogoOnFirstPage { get; set; }

    public bool HidePageNumber { get; set; }

    public bool CountFromSecondPage { get; set; }

    public bool AddProjectNumber { get; set; }

    public bool ShowCustomerInfo { get; set; }
}
