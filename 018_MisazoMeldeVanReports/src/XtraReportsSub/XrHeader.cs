using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace Misazo.MeldeVan.Reports.XtraReportsSub;

/// <summary>
/// Page header subreport: company, project and, for addition reports, the addition. The report is
/// bound to these values; its layout is not in the first commit, so it takes the plain one of
/// PlainLayout, with the page number, and the flags below hide what they name.
/// </summary>
public class XrHeader : XtraReport
{
    private readonly XRControl _logo;
    private readonly XRControl _projectNumber;
    private readonly XRControl _customer;

    public XrHeader()
    {
        var detail = this.AddPlainLayout(null, "Company.Logo:ImageSource", "Company.Name", "Project.Name", "Addition.FullName",
            "Project.Number", "Project.CustomerName");
        var pageInfo = new XRPageInfo
        {
            PageInfo = PageInfo.NumberOfTotal,
            TextFormatString = Properties.Resources.PageXY,
            LocationF = new System.Drawing.PointF(0F, detail.HeightF)
        };
        detail.Controls.Add(pageInfo);
        detail.HeightF += pageInfo.HeightF;
        _logo = detail.Controls[0];
        _projectNumber = detail.Controls[4];
        _customer = detail.Controls[5];

        // The values and flags are set after construction, so they are read when printing starts.
        BeforePrint += (_, _) =>
        {
            DataSource = new List<XrHeader> { this };
            _projectNumber.Visible = AddProjectNumber;
            _customer.Visible = ShowCustomerInfo;
            pageInfo.Visible = !HidePageNumber;
            pageInfo.StartPageNumber = CountFromSecondPage ? 0 : 1;
        };
        detail.PrintOnPage += (_, e) => e.Cancel = HideOnFirstPage && e.PageIndex == 0;
        _logo.PrintOnPage += (_, e) => e.Cancel = HideLogoOnFirstPage && e.PageIndex == 0;
    }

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
