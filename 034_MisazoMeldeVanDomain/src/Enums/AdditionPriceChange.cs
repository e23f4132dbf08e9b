/*
 * Byte-backed price-change methods, grouped by the standard number in each name, with display
 * names looked up in Resources and None as the declared default. Each standard has a negotiation
 * and a real-cost option. Only 8405 adds an offer option, and only 8406 and 8416 add a mixed
 * option. Values run implicitly from None = 0 to RealCostNs8417 = 15, so a member inserted in the
 * middle renumbers all that follow.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Misazo.MeldeVan.Domain.Properties;

namespace Misazo.MeldeVan.Domain.Enums;

[DefaultValue(None)]
public enum AdditionPriceChange : byte
{
    [Display(Description = "")] None,

    [Display(Name = "AdditionPriceChange_NEGOTIATION_NS8405", ResourceType = typeof(Resources))]
    NegotiationNs8405,

    [Display(Name = "AdditionPriceChange_REALCOST_NS8405", ResourceType = typeof(Resources))]
    RealCostNs8405,

    [Display(Name = "AdditionPriceChange_OFFER_NS8405", ResourceType = typeof(Resources))] OfferNs8405,

    [Display(Name = "AdditionPriceChange_NEGOTIATION_NS8406", ResourceType = typeof(Resources))]
    NegotiationNs8406,

    [Display(Name = "AdditionPriceChange_REALCOST_NS8406", ResourceType = typeof(Resources))]
    RealCostNs8406,

    [Display(Name = "AdditionPriceChange_MIXED_NS8406", ResourceType = typeof(Resources))] MixedNs8406,

    [Display(Name = "AdditionPriceChange_NEGOTIATION_NS8407", ResourceType = typeof(Resources))]
    NegotiationNs8407,

    [Display(Name = "AdditionPriceChange_REALCOST_NS8407", ResourceType = typeof(Resources))]
    RealCostNs8407,

    [Display(Name = "AdditionPriceChange_NEGOTIATION_NS8415", ResourceType = typeof(Resources))]
    NegotiationNs8415,

    [Display(Name = "AdditionPriceChange_REALCOST_NS8415", ResourceType = typeof(Resources))]
    RealCostNs8415,

    [Display(Name = "AdditionPriceChange_NEGOTIATION_NS8416", ResourceType = typeof(Resources))]
    NegotiationNs8416,

    [Display(Name = "AdditionPriceChange_REALCOST_NS8416", ResourceType = typeof(Resources))]
    RealCostNs8416,

    [Display(Name = "AdditionPriceChange_MIXED_NS8416", ResourceType = typeof(Resources))] MixedNs8416,

    [Display(Name = "AdditionPriceChange_NEGOTIATION_NS8417", ResourceType = typeof(Resources))]
    NegotiationNs8417,

    [Display(Name = "AdditionPriceChange_REALCOST_NS8417", ResourceType = typeof(Resources))]
    RealCostNs8417,
    /// <summary>
    /// Each alias shares the value of an existing member, for example AvOffer is OfferNs8405 (3)
    /// and Rejected_PriceChange_Addition is RealCostNs8415 (10). Comparisons treat an alias and its
    /// target as the same value, ToString may return either name, and the aliases carry no Display
    /// attribute.
    /// </summary>
    Accepted_PriceChange_Addition = NegotiationNs8415,
    AutomaticPrice = RealCostNs8417,
    AvBudget = NegotiationNs8405,
    AvOffer = OfferNs8405,
    BothUnknown = NegotiationNs8416,
    CalculatedPrice = NegotiationNs8417,
    KnownOrPartialKnown = MixedNs8416,
    NewUnknown = RealCostNs8416,
    NyePrisBestemmelser = RealCostNs8407,
    NyttEnhetspris = NegotiationNs8407,
    Rejected_PriceChange_Addition = RealCostNs8415
}
