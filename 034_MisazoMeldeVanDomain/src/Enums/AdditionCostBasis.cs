/*
 * Byte-backed choices of cost basis, a deviation and a new order for each standard number in the
 * names, each showing a display name looked up in Resources. None has an empty description and is
 * the declared default. Values are implicit, from None = 0 to NewOrderNs8417 = 12, so inserting a
 * member shifts every later number.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Misazo.MeldeVan.Domain.Properties;

namespace Misazo.MeldeVan.Domain.Enums;

[DefaultValue(None)]
public enum AdditionCostBasis : byte
{
    [Display(Description = "")] None,

    [Display(Name = "AdditionCostBasis_DEVIATION_NS8405", ResourceType = typeof(Resources))]
    DeviationNs8405,

    [Display(Name = "AdditionCostBasis_NEWORDER_NS8405", ResourceType = typeof(Resources))]
    NewOrderNs8405,

    [Display(Name = "AdditionCostBasis_DEVIATION_NS8406", ResourceType = typeof(Resources))]
    DeviationNs8406,

    [Display(Name = "AdditionCostBasis_NEWORDER_NS8406", ResourceType = typeof(Resources))]
    NewOrderNs8406,

    [Display(Name = "AdditionCostBasis_DEVIATION_NS8407", ResourceType = typeof(Resources))]
    DeviationNs8407,

    [Display(Name = "AdditionCostBasis_NEWORDER_NS8407", ResourceType = typeof(Resources))]
    NewOrderNs8407,

    [Display(Name = "AdditionCostBasis_DEVIATION_NS8415", ResourceType = typeof(Resources))]
    DeviationNs8415,

    [Display(Name = "AdditionCostBasis_NEWORDER_NS8415", ResourceType = typeof(Resources))]
    NewOrderNs8415,

    [Display(Name = "AdditionCostBasis_DEVIATION_NS8416", ResourceType = typeof(Resources))]
    DeviationNs8416,

    [Display(Name = "AdditionCostBasis_NEWORDER_NS8416", ResourceType = typeof(Resources))]
    NewOrderNs8416,

    [Display(Name = "AdditionCostBasis_DEVIATION_NS8417", ResourceType = typeof(Resources))]
    DeviationNs8417,

    [Display(Name = "AdditionCostBasis_NEWORDER_NS8417", ResourceType = typeof(Resources))]
    NewOrderNs8417,
    /// <summary>
    /// AdditionalOrder and Order equal NewOrderNs8406 (4), and Deviation equals DeviationNs8406
    /// (3). They compare equal to those members, ToString may return any of the names that share a
    /// value, and the aliases carry no Display attribute.
    /// </summary>
    AdditionalOrder = NewOrderNs8406,
    Deviation = DeviationNs8406,
    Order = NewOrderNs8406
}
