/*
 * Holds one breakdown row under an outgoing invoice line for a single resource. It stores the
 * original quantity, unit price, post price and VAT rate, and the period's quantity, post price
 * and percent. It reaches its parent line through the required OutgoingInvoiceItemId and its
 * resource through the required ResourceId, while CalculationId is optional. VatAmount is its only
 * computed value, and nothing here adds the sub-item's figures into the parent line.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

/// <summary>
/// A row of the OutgoingInvoiceSubItem table; mapped fields report their changes through SetField.
/// </summary>
public class OutgoingInvoiceSubItem : ChangeTrackingEntity, IEntity
{
    private Guid _id;
    private DateTime _created;
    private DateTime _modified;
    private bool _isDeleted;
    private byte[] _rowVersion;
    private decimal _periodQuantity;
    private decimal _periodPostPrice;
    private decimal _originalUnitPrice;
    private decimal _periodPercent;
    private decimal _originalPostPrice;
    private decimal _originalQuantity;
    /// <summary>
    /// CalculationId is nullable, so a sub-item can exist without a calculation; this class keeps
    /// no navigation for it.
    /// </summary>
    private Guid? _calculationId;
    private Guid _outgoingInvoiceItemId;
    /// <summary>
    /// ResourceName and ResourceShortName are separate stored strings; changing the Resource
    /// navigation does not update them here.
    /// </summary>
    private string _resourceName;
    private decimal _originalVatRate;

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

    public decimal OriginalUnitPrice
    {
        get => _originalUnitPrice;
        set => SetField(ref _originalUnitPrice, value);
    }

    public decimal PeriodPercent
    {
        get => _periodPercent;
        set => SetField(ref _periodPercent, value);
    }

    public decimal OriginalPostPrice
    {
        get => _originalPostPrice;
        set => SetField(ref _originalPostPrice, value);
    }

    public decimal OriginalQuantity
    {
        get => _originalQuantity;
        set => SetField(ref _originalQuantity, value);
    }

    public Guid? CalculationId
    {
        get => _calculationId;
        set => SetField(ref _calculationId, value);
    }

    public Guid OutgoingInvoiceItemId
    {
        get => _outgoingInvoiceItemId;
        set => SetField(ref _outgoingInvoiceItemId, value);
    }

    public string ResourceName
    {
        get => _resourceName;
        set => SetField(ref _resourceName, value);
    }

    /// <summary>
    /// Used by VatAmount: a PeriodPostPrice of 400 at 15 gives 60, and a rate of 0 gives 0.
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

    /// <summary>
    /// The parent line that OutgoingInvoiceItemId names.
    /// </summary>
    public OutgoingInvoiceItem OutgoingInvoiceItem { get; set; }

    /// <summary>
    /// A non-nullable Guid, so a sub-item whose resource was never set refers to Guid.Empty; the
    /// Resource navigation follows this key.
    /// </summary>
    private Guid _resourceId;
    private string _resourceShortName;

    /// <summary>
    /// The resource of the calculation the sub-item was made from, and its short name as printed.
    /// </summary>
    public Guid ResourceId { get => _resourceId; set => SetField(ref _resourceId, value); }

    public string ResourceShortName { get => _resourceShortName; set => SetField(ref _resourceShortName, value); }

    public Resource Resource { get; set; }
}
