/*
 * Names the standard text kinds of an addition as byte values 0 to 5. Each value above None
 * resolves to a localized name from a Resources key, and the enum has no aliases and no gaps.
 */
using System.ComponentModel;

using Misazo.MeldeVan.Domain.Properties;


namespace Misazo.MeldeVan.Domain.Enums;


[DefaultValue(None)]
public enum AdditionStandardText : byte
{
    /// <summary>
    /// None has an empty Description, so it shows as blank.
    /// </summary>
    [Display(Description = "")]
        None = 0,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AdditionStandardText_CONDITION))]
        Condition = 1,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AdditionStandardText_DESCRIPTION))]
        Description = 2,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AdditionStandardText_DRAWING))]
        Drawing = 3,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AdditionStandardText_INSTRUCTION))]
        Instruction = 4,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AdditionStandardText_ORDER))]
        Order = 5
}
