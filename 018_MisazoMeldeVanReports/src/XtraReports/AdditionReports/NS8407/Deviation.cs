/*
 * Fills the deviation report from one AdditionReport model. The constructor builds the layout
 * first, then Init changes it to fit the model. Init empties the text of each conditional cell
 * whose reason or change flag does not apply, and clears the bindings of cells that depend on
 * those flags. It hides the warning row, then binds the model.
 */
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Localization;

namespace Misazo.MeldeVan.Reports.XtraReports.AdditionReports.NS8407;

/// <summary>
/// Class representing the deviation report.
/// </summary>
[Localization("7b4adef0-bbc3-4563-bfc5-62d5bd510cd7")]
public partial class Deviation : DevExpress.XtraReports.UI.XtraReport
{
    /// <summary>
    /// Initializes a new instance of the <see cref="Deviation"/> class.
    /// </summary>
    /// <param name="model">The prepared report model.</param>
    public Deviation(AdditionReport model)
    {
        // InitializeComponent must run first, because Init writes to the cells it creates and
        // replaces the data source it sets.
        InitializeComponent();
        Init(model);
    }

    private void Init(AdditionReport model)
    {
        // Only the cell that matches the model's AdditionReason keeps its resource text. The other
        // reason cells are emptied.
        if (model.Addition.AdditionReason != AdditionReason.DeviationNs8407)
        {
            cellDeviation.Text = null;
        }

        if (model.Addition.AdditionReason != AdditionReason.DelayNs8407)
        {
            cellDelay.Text = null;
        }

        if (model.Addition.AdditionReason != AdditionReason.WarningSupplier)
        {
            cellWarning1.Text = null;
        }

        if (model.Addition.AdditionReason != AdditionReason.WarningCustomer)
        {
            cellWarning2.Text = null;
        }

        if (!model.Addition.IsPriceChanged)
        {
            cellPriceText.Text = null;
            // Clearing the binding keeps the price-change name out of the report when the price is
            // unchanged.
            cellPriceChange.ExpressionBindings.Clear();
        }

        if (!model.Addition.IsCostChanged)
        {
            cellCostText.Text = null;
        }

        if (!model.Addition.IsBasisCostChanged)
        {
            cellBasicCostText.Text = null;
        }

        if (!model.Addition.IsDeadlineChanged)
        {
            cellDeadlineText.Text = null;
            cellDeadlineText1.ExpressionBindings.Clear();
            cellDeadlineText2.ExpressionBindings.Clear();
        }

        // Even when the deadline changed, the actual-period line stays empty if OfferActualPeriod
        // is null or empty.
        if (string.IsNullOrEmpty(model.Addition.OfferActualPeriod))
        {
            cellDeadlineText2.ExpressionBindings.Clear();
        }

        if (!model.Addition.IsUnitPriceChanged)
        {
            cellUnitPriceText.Text = null;
        }

        if (!model.Addition.IsUnknownChanged)
        {
            cellUnknownText.Text = null;
        }

        if (!model.Addition.IsWarned)
        {
            rowIsWarned.Visible = false;
        }

        // This is set last and replaces the design-time type with the actual model instance.
        this.bindSrcAddition.DataSource = model;
    }
}
