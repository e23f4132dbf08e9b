/*
 * Lists the reasons an addition can carry, stored in one byte. Sixteen values after None each get
 * a localized name through a Display attribute whose Name is a key on the Resources class. The
 * values come per standard: a Deviation and a Delay for each of 8405, 8406, 8415 and 8416, plus
 * two Warnings for each of 8407 and 8417. Every member after Warning2Ns8417 adds no number of its
 * own; each is a second name for one of the first seventeen values.
 */
using System.ComponentModel;

using Misazo.MeldeVan.Domain.Properties;


namespace Misazo.MeldeVan.Domain.Enums;


/// <summary>
/// DefaultValue(None) is only metadata. default(AdditionReason) is 0 regardless, which is None
/// here, so the two agree.
/// </summary>
[DefaultValue(None)]
public enum AdditionReason : byte
{
    /// <summary>
    /// None has an empty Description and no resource key, so it shows as blank text.
    /// </summary>
    [Display(Description = "")]
        None = 0,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AdditionReason_DEVIATION_NS8405))]
        DeviationNs8405 = 1,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AdditionReason_DELAY_NS8405))]
        DelayNs8405 = 2,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AdditionReason_DEVIATION_NS8406))]
        DeviationNs8406 = 3,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AdditionReason_DELAY_NS8406))]
        DelayNs8406 = 4,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AdditionReason_DEVIATION_NS8407))]
        DeviationNs8407 = 5,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AdditionReason_DELAY_NS8407))]
        DelayNs8407 = 6,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AdditionReason_WARNING1_NS8407))]
        Warning1Ns8407 = 7,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AdditionReason_WARNING2_NS8407))]
        Warning2Ns8407 = 8,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AdditionReason_DEVIATION_NS8415))]
        DeviationNs8415 = 9,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AdditionReason_DELAY_NS8415))]
        DelayNs8415 = 10,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AdditionReason_DEVIATION_NS8416))]
        DeviationNs8416 = 11,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AdditionReason_DELAY_NS8416))]
        DelayNs8416 = 12,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AdditionReason_DEVIATION_NS8417))]
        DeviationNs8417 = 13,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AdditionReason_DELAY_NS8417))]
        DelayNs8417 = 14,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AdditionReason_WARNING1_NS8417))]
        Warning1Ns8417 = 15,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AdditionReason_WARNING2_NS8417))]
        Warning2Ns8417 = 16,
        /// <summary>
        /// Aliases share the number of their target, so at runtime they cannot be told apart. For
        /// example, Client and UnforeseenCircumstances are both 12 (DelayNs8416), and Enum.ToString
        /// on 12 may return any name defined for 12. Compare values, not names.
        /// </summary>
        Accepted_Reason_Addition = DeviationNs8415,
        AdditionalWork = Warning1Ns8417,
        /// <summary>
        /// After87 and Deviation both resolve to 1, while Before87 and Delay both resolve to 2.
        /// </summary>
        After87 = DeviationNs8405,
        Before87 = DelayNs8405,
        Client = DelayNs8416,
        Delay = DelayNs8405,
        Deviation = DeviationNs8405,
        ImpliseringGrunnet_AvdekketForhold = Warning2Ns8407,
        ImpliseringGrunnet_ManglendeForsvarNyeForutsetninger = Warning1Ns8407,
        NotificationIntentional = Warning1Ns8417,
        NotificationRevised = Warning2Ns8417,
        PrisendringGrunnet_Antallsendring = DelayNs8407,
        PrisendringGrunnet_Designendring = DeviationNs8407,
        ProjectCodeChange = DeviationNs8417,
        QuantityChange = DelayNs8417,
        Rejected_Reason_Addition = DelayNs8415,
        Revision = DeviationNs8416,
        /// <summary>
        /// Suggestion, NotificationRevised and Warning2Ns8417 are all 16, and Unknown and Revision
        /// are both 11 (DeviationNs8416).
        /// </summary>
        Suggestion = Warning2Ns8417,
        UnforeseenCircumstances = DelayNs8416,
        Unknown = DeviationNs8416,
        WarningCustomer = Warning2Ns8407,
        WarningSupplier = Warning1Ns8407
}
