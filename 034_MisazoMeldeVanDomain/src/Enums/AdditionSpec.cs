/*
 * Names the kinds of addition specification as byte values. Only Regular to Ns8417 (0 to 7) carry
 * localized names from Resources. ContractGroup, IncomingInvoice, Metering, None,
 * ProductionPlanPrognosis, Project and Subcontract have plain numbers and no Display attribute.
 */
using System.ComponentModel;

using Misazo.MeldeVan.Domain.Properties;


namespace Misazo.MeldeVan.Domain.Enums;


/// <summary>
/// Regular is 0, so DefaultValue and default(AdditionSpec) agree.
/// </summary>
[DefaultValue(Regular)]
public enum AdditionSpec : byte
{
    [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AdditionSpec_Regular))]
        Regular = 0,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AdditionSpec_NS8405))]
        Ns8405 = 1,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AdditionSpec_NS8406))]
        Ns8406 = 2,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AdditionSpec_NS8407))]
        Ns8407 = 3,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AdditionSpec_NS8415))]
        Ns8415 = 4,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AdditionSpec_Simple))]
        Simple = 5,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AdditionSpec_NS8416))]
        Ns8416 = 6,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AdditionSpec_NS8417))]
        Ns8417 = 7,
        ContractGroup = 8,
        IncomingInvoice = 9,
        Metering = 10,
        /// <summary>
        /// The upper-case NS names and the Ns69 to Ns75 names are aliases. NS8405 and Ns69 both
        /// equal Ns8405 (1), and Ns75 equals Ns8417 (7).
        /// </summary>
        NS8405 = Ns8405,
        NS8406 = Ns8406,
        NS8407 = Ns8407,
        NS8415 = Ns8415,
        NS8416 = Ns8416,
        NS8417 = Ns8417,
        /// <summary>
        /// None is 17, not 0, so a zero-initialized field reads as Regular rather than None.
        /// </summary>
        None = 17,
        Ns69 = Ns8405,
        Ns70 = Ns8406,
        Ns71 = Ns8407,
        Ns72 = Ns8415,
        Ns73 = Ns8416,
        Ns75 = Ns8417,
        ProductionPlanPrognosis = 24,
        Project = 25,
        /// <summary>
        /// SimpleToExchange is 5, the same stored value as Simple.
        /// </summary>
        SimpleToExchange = Simple,
        Subcontract = 27
}
