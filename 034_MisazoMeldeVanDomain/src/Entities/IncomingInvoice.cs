/*
 * Holds one incoming invoice: the customer, order and invoice numbers, three optional dates, the
 * amount, the reviewer, import and voucher numbers, external ids, free-form JSON properties, and
 * its lines and attached documents. Every stored property keeps its value in a private backing
 * field and assigns it through the inherited SetField, so a write always passes through the base
 * class. Two flags and the dynamic view live only in memory. The two child lists start empty, so
 * callers can add to them without a null check.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Dynamic;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Common.Interfaces;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

/// <summary>
/// A row of the IncomingInvoice table; mapped fields report their changes through SetField.
/// The NotMapped members are working state that is never stored.
/// </summary>
public class IncomingInvoice : ChangeTrackingEntity, IEntity, IReadonlyIncomingInvoice, IJsonProperties
{
    /// <summary>
    /// Backing fields for the stored columns; assign them only through their properties, since a
    /// direct field write would bypass SetField.
    /// </summary>
    private Guid _id;
    private DateTime _created;
    private DateTime _modified;
    private bool _isDeleted;
    private byte[] _rowVersion;
    private Guid? _customerId;
    private string _customerName;
    private string _orderNr;
    private string _invoiceNr;
    /// <summary>
    /// The three dates are nullable, so an invoice can lack an invoice date, an arrival date or a
    /// deadline; nothing here orders them against each other.
    /// </summary>
    private DateTime? _invoiceDate;
    private DateTime? _invoiceArrived;
    private DateTime? _invoiceDeadline;
    private decimal _amount;
    private string _importId;
    private string _reviewer;
    private string _jsonProperties;
    private string _voucherNr;
    private int? _vismaId;
    private string _vismaProjectNumber;
    private string _vismaProjectName;

    /// <summary>
    /// Nothing in this class sets or reads these flags; they start false and are filled in memory
    /// by whichever code loads the invoice.
    /// </summary>
    [NotMapped] public bool MissingProject { get; set; }
    [NotMapped] public bool HasDocuments { get; set; }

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

    public Guid? CustomerId
    {
        get => _customerId;
        set => SetField(ref _customerId, value);
    }

    public string CustomerName
    {
        get => _customerName;
        set => SetField(ref _customerName, value);
    }

    public string OrderNr
    {
        get => _orderNr;
        set => SetField(ref _orderNr, value);
    }

    public string InvoiceNr
    {
        get => _invoiceNr;
        set => SetField(ref _invoiceNr, value);
    }

    public DateTime? InvoiceDate
    {
        get => _invoiceDate;
        set => SetField(ref _invoiceDate, value);
    }

    public DateTime? InvoiceArrived
    {
        get => _invoiceArrived;
        set => SetField(ref _invoiceArrived, value);
    }

    public DateTime? InvoiceDeadline
    {
        get => _invoiceDeadline;
        set => SetField(ref _invoiceDeadline, value);
    }

    public decimal Amount
    {
        get => _amount;
        set => SetField(ref _amount, value);
    }

    public string ImportId
    {
        get => _importId;
        set => SetField(ref _importId, value);
    }

    public string Reviewer
    {
        get => _reviewer;
        set => SetField(ref _reviewer, value);
    }

    public string JsonProperties
    {
        get => _jsonProperties;
        set => SetField(ref _jsonProperties, value);
    }

    public string VoucherNr
    {
        get => _voucherNr;
        set => SetField(ref _voucherNr, value);
    }

    public int? VismaId
    {
        get => _vismaId;
        set => SetField(ref _vismaId, value);
    }

    public string VismaProjectNumber
    {
        get => _vismaProjectNumber;
        set => SetField(ref _vismaProjectNumber, value);
    }

    public string VismaProjectName
    {
        get => _vismaProjectName;
        set => SetField(ref _vismaProjectName, value);
    }

    /// <summary>
    /// CustomerId is nullable, so this reference can be null; CustomerName is a separate stored
    /// string and is not taken from it here.
    /// </summary>
    public Customer Customer { get; set; }
    /// <summary>
    /// Each child row points back through its IncomingInvoiceId, and these lists hold those rows.
    /// </summary>
    public List<IncomingInvoiceItem> IncomingInvoiceItem { get; set; } = [];
    public List<IncomingInvoiceDocument> IncomingInvoiceDocument { get; set; } = [];

    /// <summary>
    /// Recomputed on every read by the GetDynamicProperties extension for IJsonProperties types; it
    /// has no setter and no column.
    /// </summary>
    [NotMapped] public ExpandoObject DynamicProperties => this.GetDynamicProperties();
}
