/*
 * Builds the deviation report for an AdditionReport. The constructor creates the designer
 * controls, then Init hides or blanks the sections whose change flags are false. Last, it points
 * the object data source at the model so the remaining bindings fill in at print time.
 */
using DevExpress.XtraReports.UI;

using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Localization;

namespace Misazo.MeldeVan.Reports.XtraReports.AdditionReports.NS8405;

/// <summary>
///     Report for NS8405 - Deviation, delay in time or cost.
/// </summary>
[Localization( "6a37c922-4ed5-4d26-8e86-7bbed15f5dba" )]
public partial class Deviation: XtraReport
{
    /// <summary>
    ///     Constructor.
    /// </summary>
    public Deviation( AdditionReport model )
    {
        // Must run before Init, which changes controls created here.
        this.InitializeComponent();
        this.Init( model );
    }

    private void Init( AdditionReport model )
    {
        this.textDeviation.Visible = model.Addition.AdditionReason == AdditionReason.Deviation;
        this.textDelay.Visible = model.Addition.AdditionReason == AdditionReason.Delay;

        // Clearing the bindings keeps print-time evaluation from refilling the cell.
        if( !model.Addition.IsPriceChanged )
        {
            this.cellPriceText.Text = null;
            this.cellPriceChange.ExpressionBindings.Clear();
        }

        if( !model.Addition.IsCostChanged ) this.cellCostText.Text = null;
        if( !model.Addition.IsBasisCostChanged ) this.cellBasicCostText.Text = null;

        if( !model.Addition.IsDeadlineChanged )
        {
            this.cellDeadlineText.Text = null;
            this.cellDeadlineText1.ExpressionBindings.Clear();
            this.cellDeadlineText2.ExpressionBindings.Clear();
        }

        // This check runs even when the deadline changed, so a missing period always leaves its
        // cell unbound.
        if( string.IsNullOrEmpty( model.Addition.OfferActualPeriod ) )
        {
            this.cellDeadlineText2.ExpressionBindings.Clear();
        }

        if( !model.Addition.IsUnitPriceChanged ) this.cellUnitPriceText.Text = null;
        if( !model.Addition.IsUnknownChanged ) this.cellUnknownText.Text = null;

        if( !model.Addition.IsWarned ) this.rowIsWarned.Visible = false;

        // Replaces the designer's type-only source with this instance.
        this.bindSrcAddition.DataSource = model;
    }
}
