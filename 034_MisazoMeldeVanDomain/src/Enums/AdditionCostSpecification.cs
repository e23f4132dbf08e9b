/*
 * Byte-backed choice of whether a cost is added, with resource-backed display names and None as
 * the declared default.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Misazo.MeldeVan.Domain.Properties;

namespace Misazo.MeldeVan.Domain.Enums;

[DefaultValue(None)]
public enum AdditionCostSpecification : byte
{
    [Display(Description = "")] None,

    [Display(Name = "AdditionCostSpecification_ADDED", ResourceType = typeof(Resources))]
    Added,

    [Display(Name = "AdditionCostSpecification_NOTADDED", ResourceType = typeof(Resources))]
    NotAdded,
    /// <summary>
    /// All three aliases are the value 0, so they test equal to None.
    /// </summary>
    Hour = None,
    IngenKravNaarDenneSpesifiseringBenyttes = None,
    Unknown = None
}
