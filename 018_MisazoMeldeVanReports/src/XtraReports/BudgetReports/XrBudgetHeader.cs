/*
 * Builds a budget report cover page from a BudgetReport model. The designer layout stacks a logo,
 * number, company, project, title, subtitle and rich text in one detail band. The constructor
 * adapts that layout (page width, landscape offsets, number text, logo position) and then binds
 * the model, whose fields the expression bindings fill in at print time.
 */
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using System;
using System.Drawing;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Reports.Properties;

namespace Misazo.MeldeVan.Reports.XtraReports.BudgetReports
{
    [Localization("7fc9ffb4-d161-49f9-bdc8-222a7f11995a")]
    public partial class XrBudgetHeader : XtraReport
    {
        public XrBudgetHeader(Application.Reports.Models.BudgetReport model, float containerWidth)
        {
            InitializeComponent();
            PageWidth = (int)containerWidth;

            //Updating labels position for landscape format
            if (model.Landscape)
            {
                //Changing the height of labels
                labelCompany.HeightF = 50;
                // In landscape the company and project heights drop by 50 and 100, freeing 150:
                // the project moves from 390 to 340, and the title from 540 to 390, directly under
                // the project.
                labelProject.HeightF = 50;

                //Changing the location of labels
                labelProject.LocationF = new PointF(labelProject.Location.X, labelProject.Location.Y - 50);
                //Labels moves by 50f in middle and by 150f downside
                labelTitle.LocationF = new PointF(labelTitle.Location.X, labelTitle.Location.Y - 150);
                labelSubTitle.LocationF = new PointF(labelSubTitle.Location.X, labelSubTitle.Location.Y - 150);
                xrRichText1.LocationF = new PointF(xrRichText1.Location.X, xrRichText1.Location.Y - 150);
            }

            // A project number wins over an offer number; if both are empty, the label stays
            // blank.
            if (!String.IsNullOrEmpty(model.Project.Number))
            {
                labelNumber.Text = String.Format(Misazo.MeldeVan.Reports.Properties.Resources.ProjectNumber, model.Project.Number);
            }
            else if (!String.IsNullOrEmpty(model.Project.OfferNumber))
            {
                labelNumber.Text = String.Format(Misazo.MeldeVan.Reports.Properties.Resources.OfferNumber, model.Project.OfferNumber);
            }

            // CENTER with PageWidth 800 and logo width 240 gives X = 280; other values keep the
            // designer X of 560.
            pictureCompany.LocationF = model.Company.LogoAlignment switch
            {
                Domain.Enums.LogoAlignment.LEFT => new PointF() { X = 0,                                      Y = pictureCompany.LocationF.Y },
                Domain.Enums.LogoAlignment.CENTER => new PointF() { X = (PageWidth - pictureCompany.WidthF) / 2,  Y = pictureCompany.LocationF.Y },
                _ => pictureCompany.LocationF,
            };

            dsBudgetReport.DataSource = model;

            // This reads the rich text before print-time bindings apply [ReportText].
            if (!string.IsNullOrEmpty(xrRichText1.Text))
            {
                // If the rich text does have any content, show the borders
                xrRichText1.Borders = DevExpress.XtraPrinting.BorderSide.All;
            }
        }
    }
}
