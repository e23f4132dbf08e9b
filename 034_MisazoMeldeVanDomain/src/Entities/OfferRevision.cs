/*
 * Models one revision of a subcontractor's offer, grouping its Offer lines and recording status
 * flags, a date and acceptance and order details. The first block of properties writes through
 * SetField with nameof. The acceptance block calls SetField without a name argument. Nr is an
 * unmapped number that exists only in memory, for callers to fill.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

public class OfferRevision : ChangeTrackingEntity, IEntity
{
    private Guid _id;
    private Guid _subcontractorId;
    private string _notes;
    /// <summary>
    /// IsWinner and IsActive are independent flags; this class does not enforce any rule between
    /// them or across revisions.
    /// </summary>
    private bool _isWinner;
    private bool _isDeleted;
    private DateTime _created;
    private DateTime _modified;
    private byte[] _rowVersion;
    private bool _isActive;
    /// <summary>
    /// Nullable, so a revision can exist without a date.
    /// </summary>
    private DateTime? _date;
    /// <summary>
    /// Not stored; it stays 0 until a caller sets it.
    /// </summary>
    [NotMapped] public int Nr { get; set; }

    public Guid Id
    {
        get => _id;
        set => SetField(ref _id, value, nameof(Id));
    }

    public Guid SubcontractorId
    {
        get => _subcontractorId;
        set => SetField(ref _subcontractorId, value, nameof(SubcontractorId));
    }

    public string Notes
    {
        get => _notes;
        set => SetField(ref _notes, value, nameof(Notes));
    }

    public bool IsWinner
    {
        get => _isWinner;
        set => SetField(ref _isWinner, value, nameof(IsWinner));
    }

    public bool IsDeleted
    {
        get => _isDeleted;
        set => SetField(ref _isDeleted, value, nameof(IsDeleted));
    }

    public DateTime Created
    {
        get => _created;
        set => SetField(ref _created, value, nameof(Created));
    }

    public DateTime Modified
    {
        get => _modified;
        set => SetField(ref _modified, value, nameof(Modified));
    }

    public byte[] RowVersion
    {
        get => _rowVersion;
        set => SetField(ref _rowVersion, value, nameof(RowVersion));
    }

    public bool IsActive
    {
        get => _isActive;
        set => SetField(ref _isActive, value, nameof(IsActive));
    }

    public DateTime? Date
    {
        get => _date;
        set => SetField(ref _date, value, nameof(Date));
    }

    public Subcontractor Subcontractor { get; set; }
    /// <summary>
    /// Offer lines in this revision; the list starts empty on a new instance.
    /// </summary>
    public List<Offer> Offer { get; set; } = new();

    /// <summary>
    /// AcceptedSubcontractorId is nullable, unlike SubcontractorId, so a revision can be
    /// unaccepted; no check here ties the two ids together.
    /// </summary>
    private Guid? _acceptedSubcontractorId;
    private string _acceptedBy;
    private DateTime? _acceptedDate;
    private string _orderNr;
    private DateTime? _projectOrderDate;
    private DateTime? _projectOrderExpiryDate;
    /// <summary>
    /// All dates in this block are nullable, so null means not set; nothing here checks that the
    /// expiry comes after the order date.
    /// </summary>
    private DateTime? _customerTenderExpiryDate;

    /// <summary>
    /// The acceptance of the revision: the subcontractor and contact who were accepted and when, the order
    /// number, and the dates the order runs from and to (the customer's tender expiry).
    /// </summary>
    public Guid? AcceptedSubcontractorId { get => _acceptedSubcontractorId; set => SetField(ref _acceptedSubcontractorId, value); }

    public string AcceptedBy { get => _acceptedBy; set => SetField(ref _acceptedBy, value); }

    public DateTime? AcceptedDate { get => _acceptedDate; set => SetField(ref _acceptedDate, value); }

    public string OrderNr { get => _orderNr; set => SetField(ref _orderNr, value); }

    public DateTime? ProjectOrderDate { get => _projectOrderDate; set => SetField(ref _projectOrderDate, value); }

    public DateTime? ProjectOrderExpiryDate { get => _projectOrderExpiryDate; set => SetField(ref _projectOrderExpiryDate, value); }

    public DateTime? CustomerTenderExpiryDate { get => _customerTenderExpiryDate; set => SetField(ref _customerTenderExpiryDate, value); }
}
