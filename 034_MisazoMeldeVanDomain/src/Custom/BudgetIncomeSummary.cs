/*
 * Summarises budget income with VAT and splits it into locked, negotiated and contract figures,
 * controlled by two flags.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;

namespace Misazo.MeldeVan.Domain.Custom;

public class BudgetIncomeSummary
{
    public decimal Vat { get; set; }
    public decimal PostPrice { get; set; }
    public decimal VatAmount { get; set; }
    public decimal LockedPostPrice { get; set; }
    public bool IsPriceFixed { get; set; }
    public bool IsBudgetLocked { get; set; }
    /// <summary>
    /// Vat is treated as a percentage. For example, 1000 locked at Vat 25 gives 250.
    /// </summary>
    public decimal LockedVatAmount => LockedPostPrice * Vat / 100.0M;
    /// <summary>
    /// Negotiated figures exist only while the price is fixed and hold the difference from the
    /// locked part. Otherwise they are null.
    /// </summary>
    public decimal? NegotiatedPostPrice => IsPriceFixed ? PostPrice - LockedPostPrice : null;
    public decimal? NegotiatedVatAmount => IsPriceFixed ? VatAmount - LockedVatAmount : null;
    /// <summary>
    /// Contract figures repeat the current totals once the budget is locked, and are null before
    /// that.
    /// </summary>
    public decimal? ContractPostPrice => IsBudgetLocked ? PostPrice : null;
    public decimal? ContractVatAmount => IsBudgetLocked ? VatAmount : null;
}
