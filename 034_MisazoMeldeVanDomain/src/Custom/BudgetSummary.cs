/*
 * Derives margin figures for a budget from its current price and cost and from its fixed price and
 * cost. It also exposes negotiated and contract views, each gated by one flag. All values are
 * computed on read, so setting any input changes the outputs immediately.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;

namespace Misazo.MeldeVan.Domain.Custom;

public class BudgetSummary
{
    public decimal PostPrice { get; set; }
    public decimal PostCost { get; set; }
    public decimal FixedPostPrice { get; set; }
    public decimal FixedPostCost { get; set; }
    public bool IsPriceFixed { get; set; }
    public bool IsBudgetLocked { get; set; }
    /// <summary>
    /// Margin is price minus cost and can be negative.
    /// </summary>
    public decimal ContributionMargin => PostPrice - PostCost;
    /// <summary>
    /// Markup divides the margin by cost; margin percent divides it by price. For example, price
    /// 1200 and cost 1000 give margin 200, markup 20 and margin percent about 16.67. A zero divisor
    /// yields 0 instead of throwing.
    /// </summary>
    public decimal MarkupPercent => PostCost != 0 ? ContributionMargin / PostCost * 100 : 0;
    public decimal ContributionMarginPercent => PostPrice != 0 ? ContributionMargin / PostPrice * 100 : 0;
    public decimal FixedContributionMargin => FixedPostPrice - FixedPostCost;
    public decimal FixedMarkupPercent => FixedPostCost != 0 ? FixedContributionMargin / FixedPostCost * 100 : 0;
    public decimal FixedContributionMarginPercent => FixedPostPrice != 0 ? FixedContributionMargin / FixedPostPrice * 100 : 0;
    /// <summary>
    /// Negotiated values are the change since the fixed figures, and are null unless IsPriceFixed
    /// is set.
    /// </summary>
    public decimal? NegotiatedPostPrice => IsPriceFixed ? PostPrice - FixedPostPrice : null;
    public decimal? NegotiatedPostCost => IsPriceFixed ? PostCost - FixedPostCost : null;
    /// <summary>
    /// Both operands are non-null here because they use the same IsPriceFixed check, so the
    /// subtraction never sees null.
    /// </summary>
    public decimal? NegotiatedContributionMargin => IsPriceFixed ? NegotiatedPostPrice - NegotiatedPostCost : null;
    /// <summary>
    /// Contract values equal the current figures, but only once IsBudgetLocked is set. Otherwise
    /// they are null.
    /// </summary>
    public decimal? ContractPostPrice => IsBudgetLocked ? PostPrice : null;
    public decimal? ContractPostCost => IsBudgetLocked ? PostCost : null;
    public decimal? ContractContributionMargin => IsBudgetLocked ? ContributionMargin : null;
    public decimal? ContractMarkupPercent => IsBudgetLocked ? MarkupPercent : null;
    public decimal? ContractContributionMarginPercent => IsBudgetLocked ? ContributionMarginPercent : null;
}
