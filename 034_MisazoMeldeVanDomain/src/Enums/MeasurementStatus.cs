/*
 * Measurement state as a byte. None to Sent carry localized names, and 4 is unused between
 * NotStarted and Disputed.
 */
using System.ComponentModel;

using Misazo.MeldeVan.Domain.Properties;


namespace Misazo.MeldeVan.Domain.Enums;


[DefaultValue(None)]
public enum MeasurementStatus : byte
{
    [Display(Description = "")]
        None = 0,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.MeasurementStatus_CLOSED))]
        Closed = 1,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.MeasurementStatus_CALCULATION))]
        Calculation = 2,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.MeasurementStatus_NOT_STARTED))]
        NotStarted = 3,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.MeasurementStatus_DISPUTED))]
        Disputed = 5,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.MeasurementStatus_SENT))]
        Sent = 6,
        /// <summary>
        /// AcceptedById, Confirmed, ConfirmedByTP and Released all equal Closed (1). Ongoing equals
        /// None (0), and InvoiceDisputed equals Disputed (5). Internal and Whole add the new values
        /// 10 and 14.
        /// </summary>
        AcceptedById = Closed,
        Confirmed = Closed,
        ConfirmedByTP = Closed,
        Internal = 10,
        InvoiceDisputed = Disputed,
        Ongoing = None,
        Released = Closed,
        Whole = 14
}
