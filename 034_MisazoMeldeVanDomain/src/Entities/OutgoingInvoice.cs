/*
 * Holds one outgoing invoice for a project: running period, previous and total amounts, deposit
 * and prepayment figures, the VAT rate, notes, export data and status, together with its lines.
 * Several amounts are derived from the stored ones on every read and are never saved: MaxDeposit,
 * AfterDepositAmount, VatAmount, AmountTaxIncluded and PrepaymentRemainedAmount. IsLast compares
 * SequenceNr only among invoices with the same ProjectId. An empty list, or one with only other
 * projects, gives true, and when two invoices tie on the highest SequenceNr, both count as last.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

/// <summary>
/// A row of the OutgoingInvoice table; mapped fields report their changes through SetField.
/// The NotMapped members are working state that is never stored.
/// </summary>
public class OutgoingInvoice : ChangeTrackingEntity, IEntity, IReadonlyOutgoingInvoice
{
    private Guid _id;
    private DateTime _created;
    private DateTime _modified;
    private bool _isDeleted;
    private byte[] _rowVersion;
    /// <summary>
    /// SequenceNr orders the invoices of one project. IsLast treats the highest value as last, so
    /// among 1, 2 and 3 only the invoice with 3 is last.
    /// </summary>
    private int _sequenceNr;
    private OutgoingInvoiceType _outgoingInvoiceType;
    /// <summary>
    /// InvoiceDate and MeasurementsUntil are non-nullable, so an unset value is DateTime.MinValue,
    /// not null.
    /// </summary>
    private DateTime _invoiceDate;
    private string _generalNotes;
    private string _invoiceNotes;
    /// <summary>
    /// The deposit figures are plain stored values; only MaxDeposit is derived, and nothing in this
    /// class caps Deposit or DepositPercent at it.
    /// </summary>
    private decimal _depositPercent;
    private decimal _maxDepositPercent;
    private decimal _prepaymentAmount;
    private int _prepaymentPeriods;
    private bool _isClosed;
    private decimal _depositPeriodPercent;
    private decimal _budgetPostPrice;
    private decimal _deposit;
    private decimal _depositPreviousAmount;
    private decimal _depositPeriodAmount;
    /// <summary>
    /// TotalAmount, PreviousAmount and PeriodAmount are independent fields; no code here checks
    /// that the total equals the previous amount plus the period amount.
    /// </summary>
    private decimal _totalAmount;
    private decimal _previousAmount;
    private decimal _periodAmount;
    private decimal _depositAmount;
    /// <summary>
    /// PrepaymentRemainedAmount subtracts PrepaymentTotalAmount from PrepaymentAmount.
    /// </summary>
    private decimal _prepaymentPeriodAmount;
    private decimal _prepaymentTotalAmount;
    private Guid _projectId;
    private string _invoiceNr;
    private DateTime _measurementsUntil;
    private bool _customerFromAddition;
    private DateTime? _vismaExportDate;
    private decimal _vatRate;
    private decimal _vismaInvoiceSum;
    private bool _budgetPostPriceDifferFromPrev;

    /// <summary>
    /// AdditionIds, Additions and AdditionArray start as null arrays, unlike AdditionList, which
    /// starts empty, so check the arrays for null before you iterate them.
    /// </summary>
    [NotMapped] public Guid[] AdditionIds { get; set; }
    [NotMapped] public string[] Additions { get; set; }
    /// <summary>
    /// True only when the type is AdditionTax; every other type gives false.
    /// </summary>
    [NotMapped] public bool IsAddition => OutgoingInvoiceType == OutgoingInvoiceType.AdditionTax;
    /// <summary>
    /// The percent is applied to BudgetPostPrice: 200000 with MaxDepositPercent 10 gives 20000. No
    /// rounding to whole units happens here.
    /// </summary>
    [NotMapped] public decimal MaxDeposit => BudgetPostPrice * MaxDepositPercent / 100;
    /// <summary>
    /// The period amount minus this period's deposit: 50000 minus 5000 gives 45000. The result is
    /// negative when the deposit is larger than the period amount.
    /// </summary>
    [NotMapped] public decimal AfterDepositAmount => PeriodAmount - DepositPeriodAmount;
    /// <summary>
    /// VAT is taken on the amount after the deposit, not on PeriodAmount: 45000 at VatRate 25 gives
    /// 11250.
    /// </summary>
    [NotMapped] public decimal VatAmount => AfterDepositAmount * VatRate / 100;
    /// <summary>
    /// In the same example, 45000 plus 11250 gives 56250; with VatRate 0 this equals
    /// AfterDepositAmount.
    /// </summary>
    [NotMapped] public decimal AmountTaxIncluded => AfterDepositAmount + VatAmount;
    /// <summary>
    /// The part of the prepayment that is left: 30000 minus 12000 gives 18000. The result is
    /// negative once PrepaymentTotalAmount is larger than PrepaymentAmount.
    /// </summary>
    [NotMapped] public decimal PrepaymentRemainedAmount => PrepaymentAmount - PrepaymentTotalAmount;
    [NotMapped] public List<InvoiceAddition> AdditionList { get; set; } = [];
    /// <summary>
    /// Each AdditionInfo is a record, so two entries with the same id, text and sum compare equal.
    /// </summary>
    [NotMapped] public AdditionInfo[] AdditionArray { get; set; }

    /// <summary>
    /// One addition invoiced on this invoice: its id, the lines' addition text and the sum of
    /// their post prices.
    /// </summary>
    public record AdditionInfo(Guid AdditionId, string Info, decimal Sum);

    public Guid Id
    {
        get => _id;
        set => SetField(ref _id, value);
    }

    public DateTime Created
    {
        get => _created;
        set => SetField(ref _created, value);
    }

    public DateTime Modified
    {
        get => _modified;
        set => SetField(ref _modified, value);
    }

    public bool IsDeleted
    {
        get => _isDeleted;
        set => SetField(ref _isDeleted, value);
    }

    public byte[] RowVersion
    {
        get => _rowVersion;
        set => SetField(ref _rowVersion, value);
    }

    public int SequenceNr
    {
        get => _sequenceNr;
        set => SetField(ref _sequenceNr, value);
    }

    public OutgoingInvoiceType OutgoingInvoiceType
    {
        get => _outgoingInvoiceType;
        set => SetField(ref _outgoingInvoiceType, value);
    }

    public DateTime InvoiceDate
    {
        get => _invoiceDate;
        set => SetField(ref _invoiceDate, value);
    }

    public string GeneralNotes
    {
        get => _generalNotes;
        set => SetField(ref _generalNotes, value);
    }

    public string InvoiceNotes
    {
        get => _invoiceNotes;
        set => SetField(ref _invoiceNotes, value);
    }

    public decimal DepositPercent
    {
        get => _depositPercent;
        set => SetField(ref _depositPercent, value);
    }

    public decimal MaxDepositPercent
    {
        get => _maxDepositPercent;
        set => SetField(ref _maxDepositPercent, value);
    }

    public decimal PrepaymentAmount
    {
        get => _prepaymentAmount;
        set => SetField(ref _prepaymentAmount, value);
    }

    public int PrepaymentPeriods
    {
        get => _prepaymentPeriods;
        set => SetField(ref _prepaymentPeriods, value);
    }

    public bool IsClosed
    {
        get => _isClosed;
        set => SetField(ref _isClosed, value);
    }

    public decimal DepositPeriodPercent
    {
        get => _depositPeriodPercent;
        set => SetField(ref _depositPeriodPercent, value);
    }

    public decimal BudgetPostPrice
    {
        get => _budgetPostPrice;
        set => SetField(ref _budgetPostPrice, value);
    }

    public decimal Deposit
    {
        get => _deposit;
        set => SetField(ref _deposit, value);
    }

    public decimal DepositPreviousAmount
    {
        get => _depositPreviousAmount;
        set => SetField(ref _depositPreviousAmount, value);
    }

    public decimal DepositPeriodAmount
    {
        get => _depositPeriodAmount;
        set => SetField(ref _depositPeriodAmount, value);
    }

    public decimal TotalAmount
    {
        get => _totalAmount;
        set => SetField(ref _totalAmount, value);
    }

    public decimal PreviousAmount
    {
        get => _previousAmount;
        set => SetField(ref _previousAmount, value);
    }

    public decimal PeriodAmount
    {
        get => _periodAmount;
        set => SetField(ref _periodAmount, value);
    }

    public decimal DepositAmount
    {
        get => _depositAmount;
        set => SetField(ref _depositAmount, value);
    }

    public decimal PrepaymentPeriodAmount
    {
        get => _prepaymentPeriodAmount;
        set => SetField(ref _prepaymentPeriodAmount, value);
    }

    public decimal PrepaymentTotalAmount
    {
        get => _prepaymentTotalAmount;
        set => SetField(ref _prepaymentTotalAmount, value);
    }

    public Guid ProjectId
    {
        get => _projectId;
        set => SetField(ref _projectId, value);
    }

    public string InvoiceNr
    {
        get => _invoiceNr;
        set => SetField(ref _invoiceNr, value);
    }

    public DateTime MeasurementsUntil
    {
        get => _measurementsUntil;
        set => SetField(ref _measurementsUntil, value);
    }

    public bool CustomerFromAddition
    {
        get => _customerFromAddition;
        set => SetField(ref _customerFromAddition, value);
    }

    public DateTime? VismaExportDate
    {
        get => _vismaExportDate;
        set => SetField(ref _vismaExportDate, value);
    }

    public decimal VatRate
    {
        get => _vatRate;
        set => SetField(ref _vatRate, value);
    }

    public decimal VismaInvoiceSum
    {
        get => _vismaInvoiceSum;
        set => SetField(ref _vismaInvoiceSum, value);
    }

    public bool BudgetPostPriceDifferFromPrev
    {
        get => _budgetPostPriceDifferFromPrev;
        set => SetField(ref _budgetPostPriceDifferFromPrev, value);
    }

    /// <summary>
    /// Starts as an empty list; each line points back here through its OutgoingInvoiceId.
    /// </summary>
    public List<OutgoingInvoiceItem> OutgoingInvoiceItem { get; set; } = [];
    public Project Project { get; set; }

    /// <summary>
    /// True when no other invoice of the same project has a higher sequence number.
    /// </summary>
    public bool IsLast(IEnumerable<OutgoingInvoice> invoices) => invoices.Where(p => p.ProjectId == ProjectId).All(p => p.SequenceNr <= SequenceNr);

    /// <summary>
    /// All three default to null on a new instance, and null means the value was never set.
    /// </summary>
    private DateTime? _transferDate;
    private int? _number;
    private DateTime? _invoicePeriod;

    /// <summary>
    /// When the invoice was transferred, its number and the period it covers, as the 2023 export writes them.
    /// </summary>
    public DateTime? TransferDate
    {
        get => _transferDate;
        set => SetField(ref _transferDate, value);
    }

    public int? Number
    {
        get => _number;
        set => SetField(ref _number, value);
    }

    public DateTime? InvoicePeriod
    {
        get => _invoicePeriod;
        set => SetField(ref _invoicePeriod, value);
    }

    /// <summary>
    /// The status defaults to the enum's zero value, and IsAnnouncement defaults to false, until
    /// they are assigned.
    /// </summary>
    private OutgoingInvoiceStatus _outgoingInvoiceStatus;
    public OutgoingInvoiceStatus OutgoingInvoiceStatus
    {
        get => _outgoingInvoiceStatus;
        set => SetField(ref _outgoingInvoiceStatus, value);
    }

    private bool _isAnnouncement;
    public bool IsAnnouncement
    {
        get => _isAnnouncement;
        set => SetField(ref _isAnnouncement, value);
    }
}
