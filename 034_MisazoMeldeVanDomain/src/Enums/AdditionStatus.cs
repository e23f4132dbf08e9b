/*
 * Lists the states of an addition as a byte. The ten values 0 to 9 have localized names through
 * Resources keys. Every later member either aliases one of those values or takes a number of its
 * own with no Display name.
 */
using System.ComponentModel;

using Misazo.MeldeVan.Domain.Properties;


namespace Misazo.MeldeVan.Domain.Enums;


/// <summary>
/// DefaultValue(None) matches the zero default, which Created, Draft and Undefined also equal.
/// </summary>
[DefaultValue(None)]
public enum AdditionStatus : byte
{
    [Display(Description = "")]
        None = 0,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AdditionStatus_COMPLETED))]
        Completed = 1,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AdditionStatus_REJECTED))]
        Rejected = 2,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AdditionStatus_INVOICED))]
        Invoiced = 3,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AdditionStatus_APPROVED))]
        Approved = 4,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AdditionStatus_MEMO))]
        Memo = 5,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AdditionStatus_WAITING))]
        Waiting = 6,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AdditionStatus_DISPUTED))]
        Disputed = 7,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AdditionStatus_NOTIFIED))]
        Notified = 8,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AdditionStatus_CONTRACT))]
        Contract = 9,
        /// <summary>
        /// Numbered members after Contract follow their list position, so the slots held by aliases
        /// (10, 13, 14 and 23) stay unused and BudgetCreated starts at 11.
        /// </summary>
        Accepted = Approved,
        BudgetCreated = 11,
        Canceled = 12,
        Created = None,
        Draft = None,
        Ignored = 15,
        MarkedForDeletionByAreaManager = 16,
        MarkedForDeletionByWorkManager = 17,
        MarkedForDetailedCalculation = 18,
        MarkedForProcessing = 19,
        NotInScope = 20,
        OK = 21,
        OKOptimistic = 22,
        Obliged = Contract,
        Optional = 24,
        Order = 25,
        Partial = 26,
        PartialInvoice = 27,
        Placed = 28,
        /// <summary>
        /// Received, Sent and Submitted all equal Notified (8), and Sent_Pending equals Waiting
        /// (6). A status saved as Sent therefore reads back as whichever name Enum.ToString picks
        /// for 8.
        /// </summary>
        Received = Notified,
        Refused = Rejected,
        Sent = Notified,
        Sent_Pending = Waiting,
        Submitted = Notified,
        Undefined = None
}
