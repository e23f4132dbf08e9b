/*
 * Names the kinds of addition as a byte. Deviation to Note (1 to 8) map to localized names in
 * Resources, while ScheduleMinor to TauId (9 to 18) are plain numbered members.
 */
using System.ComponentModel;

using Misazo.MeldeVan.Domain.Properties;


namespace Misazo.MeldeVan.Domain.Enums;


/// <summary>
/// DefaultValue(None) equals default(AdditionType), which Undefined also equals.
/// </summary>
[DefaultValue(None)]
public enum AdditionType : byte
{
    [Display(Description = "")]
        None = 0,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AdditionType_DEVIATION))]
        Deviation = 1,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AdditionType_MESSAGE))]
        Message = 2,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AdditionType_COPY))]
        Copy = 3,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AdditionType_DESIRE))]
        Desire = 4,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AdditionType_CALCULATION))]
        Calculation = 5,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AdditionType_TECHNCLAR))]
        TechnicalClarification = 6,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AdditionType_OFFER))]
        Offer = 7,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AdditionType_NOTE))]
        Note = 8,
        /// <summary>
        /// The members from here to TauId carry no Display attribute, so no resource name is
        /// attached to them.
        /// </summary>
        ScheduleMinor = 9,
        ScheduleMajor = 10,
        CostMinor = 11,
        CostMajor = 12,
        Order = 13,
        Invoice = 14,
        Variation = 15,
        Regular = 16,
        Simple = 17,
        TauId = 18,
        Undefined = None
}
