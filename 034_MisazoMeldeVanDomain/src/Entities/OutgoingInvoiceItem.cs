/*
 * Holds one line of an outgoing invoice, tied to a budget post. It stores the original quantity,
 * unit price, post price and VAT rate, the measured quantity, and the period, previous and total
 * figures as quantity, post price and percent. It also has notes, a unit name, addition text,
 * completion data and its sub-items. All of these figures are stored, with nothing derived between
 * them; the only computed member is VatAmount, taken from the period's post price. BudgetId and
 * OutgoingInvoiceId are required Guids, while the completion and addition links are nullable.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

/// <summary>
/// A row of the OutgoingInvoiceItem table; mapped fields report their changes through SetField.
/// </summary>
public class OutgoingInvoiceItem : ChangeTrackingEntity, IEntity, IReadonlyOutgoingInvoiceItem
{
    private Guid _id;
    private DateTime _created;
    private DateTime _modified;
    private bool _isDeleted;
    private byte[] _rowVersion;
    private Guid _outgoingInvoiceId;
    /// <summary>
    /// PostNr and BudgetDescription are separate stored strings; setting Budget or BudgetId does
    /// not refresh them here.
    /// </summary>
    private string _postNr;
    private Guid _budgetId;
    private string _budgetDescription;
    private decimal _originalQuantity;
    private decimal _originalUnitPrice;
    private decimal _originalPostPrice;
    private decimal _originalVatRate;
    private decimal _measurementsQuantity;
    private decimal _periodQuantity;
    private decimal _periodPostPrice;
    private decimal _periodPercent;
    private decimal _totalQuantity;
    private decimal _totalPostPrice;
    private decimal _totalPercent;
    private string _notes;
    private decimal _previousQuantity;
    private decimal _previousPostPrice;
    private bool _isPrinted;
    private string _unitName;
    private string _additionInfo;
    private DateTime? _completed;
    private Guid? _completedByUserId;
    private decimal _quantity;
    private Guid? _additionId;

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

    public Guid OutgoingInvoiceId
    {
        get => _outgoingInvoiceId;
        set => SetField(ref _outgoingInvoiceId, value);
    }

    public string PostNr
    {
        get => _postNr;
        set => SetField(ref _postNr, value);
    }

    public Guid BudgetId
    {
        get => _budgetId;
        set => SetField(ref _budgetId, value);
    }

    public string BudgetDescription
    {
        get => _budgetDescription;
        set => SetField(ref _budgetDescription, value);
    }

    public decimal OriginalQuantity
    {
        get => _originalQuantity;
        set => SetField(ref _originalQuantity, value);
    }

    public decimal OriginalUnitPrice
    {
        get => _originalUnitPrice;
        set => SetField(ref _originalUnitPrice, value);
    }

    public decimal OriginalPostPrice
    {
        get => _originalPostPrice;
        set => SetField(ref _originalPostPrice, value);
    }

    /// <summary>
    /// OriginalVatRate is a percentage used by VatAmount: a PeriodPostPrice of 1000 at 25 gives
    /// 250, and a rate of 0 gives 0.
    /// </summary>
    public decimal OriginalVatRate
    {
        get => _originalVatRate;
        set => SetField(ref _originalVatRate, value);
    }

    /// <summary>
    /// VAT of the period's price at the line's VAT rate.
    /// </summary>
    [NotMapped] public decimal VatAmount => PeriodPostPrice * OriginalVatRate / 100;

    public decimal MeasurementsQuantity
    {
        get => _measurementsQuantity;
        set => SetField(ref _measurementsQuantity, value);
    }

    /// <summary>
    /// The period, previous and total figures are all written directly. Nothing here computes the
    /// total from the previous figure plus the period figure, so a change to one needs the matching
    /// change to the others.
    /// </summary>
    public decimal PeriodQuantity
    {
        get => _periodQuantity;
        set => SetField(ref _periodQuantity, value);
    }

    public decimal PeriodPostPrice
    {
        get => _periodPostPrice;
        set => SetField(ref _periodPostPrice, value);
    }

    public decimal PeriodPercent
    {
        get => _periodPercent;
        set => SetField(ref _periodPercent, value);
    }

    public decimal TotalQuantity
    {
        get => _totalQuantity;
        set => SetField(ref _totalQuantity, value);
    }

    public decimal TotalPostPrice
    {
        get => _totalPostPrice;
        set => SetField(ref _totalPostPrice, value);
    }

    public decimal TotalPercent
    {
        get => _totalPercent;
        set => SetField(ref _totalPercent, value);
    }

    public string Notes
    {
        get => _notes;
        set => SetField(ref _notes, value);
    }

    public decimal PreviousQuantity
    {
        get => _previousQuantity;
        set => SetField(ref _previousQuantity, value);
    }

    public decimal PreviousPostPrice
    {
        get => _previousPostPrice;
        set => SetField(ref _previousPostPrice, value);
    }

    public bool IsPrinted
    {
        get => _isPrinted;
        set => SetField(ref _isPrinted, value);
    }

    public string UnitName
    {
        get => _unitName;
        set => SetField(ref _unitName, value);
    }

    public string AdditionInfo
    {
        get => _additionInfo;
        set => SetField(ref _additionInfo, value);
    }

    /// <summary>
    /// Completed and CompletedByUserId are set independently, so either can be null without the
    /// other.
    /// </summary>
    public DateTime? Completed
    {
        get => _completed;
        set => SetField(ref _completed, value);
    }

    public Guid? CompletedByUserId
    {
        get => _completedByUserId;
        set => SetField(ref _completedByUserId, value);
    }

    public decimal Quantity
    {
        get => _quantity;
        set => SetField(ref _quantity, value);
    }

    /// <summary>
    /// Null when the line belongs to no addition; there is no navigation for this key.
    /// </summary>
    public Guid? AdditionId
    {
        get => _additionId;
        set => SetField(ref _additionId, value);
    }

    /// <summary>
    /// BudgetId is a non-nullable Guid, so every line names a budget; the Budget navigation follows
    /// that key.
    /// </summary>
    public Budget Budget { get; set; }
    public OutgoingInvoice OutgoingInvoice { get; set; }
    /// <summary>
    /// Starts as an empty list; each sub-item points back here through its OutgoingInvoiceItemId.
    /// </summary>
    public List<OutgoingInvoiceSubItem> OutgoingInvoiceSubItem { get; set; } = [];
}
