/*
 * Prints an addition report for one model: the designer lays out fixed resource-text rows and
 * data-bound cells, then Init empties or hides the rows that don't match the addition's reason and
 * change flags and binds the model.
 */
using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Localization;

namespace Misazo.MeldeVan.Reports.XtraReports.AdditionReports.NS8417
{
    [Localization("603c332a-926d-4b2d-9962-2ffa1e82b7b2")]
    public partial class Deviation : DevExpress.XtraReports.UI.XtraReport
    {
        public Deviation(AdditionReport model)
        {
            InitializeComponent();
            // Must follow InitializeComponent, since it edits the controls that call creates.
            Init(model);
        }

        private void Init(AdditionReport model)
        {
            // Each reason cell keeps its text only for its own reason; an emptied cell can
            // collapse because CanShrink is set.
            if (model.Addition.AdditionReason != AdditionReason.DeviationNs8417)
                cellDeviation.Text = null;

            if (model.Addition.AdditionReason != AdditionReason.DelayNs8417)
                cellDelay.Text = null;

            if (model.Addition.AdditionReason != AdditionReason.NotificationIntentional)
                cellWarning1.Text = null;

            if (model.Addition.AdditionReason != AdditionReason.NotificationRevised)
                cellWarning2.Text = null;

            if (!model.Addition.IsPriceChanged)
            {
                cellPriceText.Text = null;
                // Clearing the binding stops BeforePrint from refilling the emptied cell with
                // data.
                cellPriceChange.ExpressionBindings.Clear();
            }

            if (!model.Addition.IsCostChanged)
                cellCostText.Text = null;

            if (!model.Addition.IsBasisCostChanged)
                cellBasicCostText.Text = null;

            if (!model.Addition.IsDeadlineChanged)
            {
                cellDeadlineText.Text = null;
                cellDeadlineText1.ExpressionBindings.Clear();
                cellDeadlineText2.ExpressionBindings.Clear();
            }

            // Even when the deadline changed, an empty period leaves its cell unbound.
            if (string.IsNullOrEmpty(model.Addition.OfferActualPeriod))
                cellDeadlineText2.ExpressionBindings.Clear();

            if (!model.Addition.IsUnitPriceChanged)
                cellUnitPriceText.Text = null;

            if (!model.Addition.IsUnknownChanged)
                cellUnknownText.Text = null;

            if (!model.Addition.IsWarned)
                rowIsWarned.Visible = false;

            // Swaps the design-time type for this instance, so every [Addition] binding reads this
            // model.
            bindSrcAddition.DataSource = model;
        }
    }
}
