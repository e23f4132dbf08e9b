/*
 * Models one measured quantity in a budget, with optional links to a measurement object, an
 * outgoing invoice and a parent item, plus lists of linked documents and pictures. Persisted
 * values go through SetField with their property names. A second group of NotMapped members
 * (PrevQuantity, PostTotalQuantity, HasPictures, Documents) exists only in memory and must be
 * filled by the caller before the computed Measurement, TotalQuantity and HasDocuments give
 * meaningful results. Parent and InverseParent let items nest in a tree through ParentId.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Interfaces;
using Misazo.MeldeVan.Domain.Properties;

namespace Misazo.MeldeVan.Domain.Entities;

public class MeasurementItem : ChangeTrackingEntity, IEntity
{
    private Guid _id;
    private Guid? _measurementObjectId;
    private decimal _quantity;
    private string _notes;
    private bool _isDeleted;
    private DateTime _created;
    private DateTime _modified;
    /// <summary>
    /// Stored value, separate from the unmapped PrevQuantity below; TotalQuantity reads
    /// PrevQuantity, not this field.
    /// </summary>
    private decimal _previousQuantity;
    private Guid? _descriptionTextId;
    private DateTime? _sourceCreated;
    private DateTime? _sourceModified;
    private Guid? _geminiConnectedMeasurementId;
    private bool _isSourceDeleted;
    /// <summary>
    /// Self-reference: a set ParentId ties this item to Parent, and the parent lists it in
    /// InverseParent.
    /// </summary>
    private Guid? _parentId;
    private byte[] _rowVersion;
    private string _internalNotes;
    private string _geoJsonLocation;
    /// <summary>
    /// Non-nullable, unlike the other foreign keys here, so each item must belong to a budget.
    /// </summary>
    private Guid _budgetId;
    private int _sequenceNr;
    private DateTime? _date;
    private MeasurementStatus _measurementStatus;
    private string _formula;
    private Guid? _outgoingInvoiceId;
    private bool _isClosing;
    /// <summary>
    /// Second number shown after SequenceNr in the Measurement label, so items with the same
    /// SequenceNr are told apart by this one.
    /// </summary>
    private int _sequenceNr2;
    private Guid? _geminiConnectedRelatedMeasurementId;
    /// <summary>
    /// Display label built from a resource string picked by IsClosing and the two sequence numbers,
    /// e.g. IsClosing false, SequenceNr 3 and SequenceNr2 1 give the regular label followed by "3 -
    /// 1".
    /// </summary>
    public string Measurement => $"{(IsClosing ? Resources.MeasurementClosing : Resources.MeasurementRegular)} {SequenceNr} - {SequenceNr2}";
    /// <summary>
    /// Sum of the in-memory PrevQuantity and the stored Quantity, e.g. 10 + 2.5 = 12.5; it stays
    /// equal to Quantity until a caller sets PrevQuantity.
    /// </summary>
    public decimal TotalQuantity => PrevQuantity + Quantity;
    /// <summary>
    /// Not used by anything in this class; it holds only what a caller assigns.
    /// </summary>
    [NotMapped] public decimal PostTotalQuantity { get; set; }
    /// <summary>
    /// False when Documents is null or empty; true only when the array has at least one entry.
    /// </summary>
    public bool HasDocuments => Documents is { Length: > 0 };
    /// <summary>
    /// Plain flag set by callers; it is not derived from the MeasurementItemPicture list.
    /// </summary>
    [NotMapped] public bool HasPictures { get; set; }
    /// <summary>
    /// Defaults to an empty array, so HasDocuments starts false.
    /// </summary>
    [NotMapped] public string[] Documents { get; set; } = Array.Empty<string>();
    [NotMapped] public decimal PrevQuantity { get; set; }

    public Guid Id
    {
        get => _id;
        set => SetField(ref _id, value, nameof(Id));
    }

    public Guid? MeasurementObjectId
    {
        get => _measurementObjectId;
        set => SetField(ref _measurementObjectId, value, nameof(MeasurementObjectId));
    }

    public decimal Quantity
    {
        get => _quantity;
        set => SetField(ref _quantity, value, nameof(Quantity));
    }

    public string Notes
    {
        get => _notes;
        set => SetField(ref _notes, value, nameof(Notes));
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

    public decimal PreviousQuantity
    {
        get => _previousQuantity;
        set => SetField(ref _previousQuantity, value, nameof(PreviousQuantity));
    }

    public Guid? DescriptionTextId
    {
        get => _descriptionTextId;
        set => SetField(ref _descriptionTextId, value, nameof(DescriptionTextId));
    }

    public DateTime? SourceCreated
    {
        get => _sourceCreated;
        set => SetField(ref _sourceCreated, value, nameof(SourceCreated));
    }

    public DateTime? SourceModified
    {
        get => _sourceModified;
        set => SetField(ref _sourceModified, value, nameof(SourceModified));
    }

    public Guid? GeminiConnectedMeasurementId
    {
        get => _geminiConnectedMeasurementId;
        set => SetField(ref _geminiConnectedMeasurementId, value, nameof(GeminiConnectedMeasurementId));
    }

    public bool IsSourceDeleted
    {
        get => _isSourceDeleted;
        set => SetField(ref _isSourceDeleted, value, nameof(IsSourceDeleted));
    }

    public Guid? ParentId
    {
        get => _parentId;
        set => SetField(ref _parentId, value, nameof(ParentId));
    }

    public byte[] RowVersion
    {
        get => _rowVersion;
        set => SetField(ref _rowVersion, value, nameof(RowVersion));
    }

    public string InternalNotes
    {
        get => _internalNotes;
        set => SetField(ref _internalNotes, value, nameof(InternalNotes));
    }

    public string GeoJsonLocation
    {
        get => _geoJsonLocation;
        set => SetField(ref _geoJsonLocation, value, nameof(GeoJsonLocation));
    }

    public Guid BudgetId
    {
        get => _budgetId;
        set => SetField(ref _budgetId, value, nameof(BudgetId));
    }

    public int SequenceNr
    {
        get => _sequenceNr;
        set => SetField(ref _sequenceNr, value, nameof(SequenceNr));
    }

    public DateTime? Date
    {
        get => _date;
        set => SetField(ref _date, value, nameof(Date));
    }

    public MeasurementStatus MeasurementStatus
    {
        get => _measurementStatus;
        set => SetField(ref _measurementStatus, value, nameof(MeasurementStatus));
    }

    public string Formula
    {
        get => _formula;
        set => SetField(ref _formula, value, nameof(Formula));
    }

    public Guid? OutgoingInvoiceId
    {
        get => _outgoingInvoiceId;
        set => SetField(ref _outgoingInvoiceId, value, nameof(OutgoingInvoiceId));
    }

    public bool IsClosing
    {
        get => _isClosing;
        set => SetField(ref _isClosing, value, nameof(IsClosing));
    }

    public int SequenceNr2
    {
        get => _sequenceNr2;
        set => SetField(ref _sequenceNr2, value, nameof(SequenceNr2));
    }

    public Guid? GeminiConnectedRelatedMeasurementId
    {
        get => _geminiConnectedRelatedMeasurementId;
        set => SetField(ref _geminiConnectedRelatedMeasurementId, value, nameof(GeminiConnectedRelatedMeasurementId));
    }

    public Budget Budget { get; set; }
    public Text DescriptionText { get; set; }
    public MeasurementObject MeasurementObject { get; set; }
    public OutgoingInvoice OutgoingInvoice { get; set; }
    public MeasurementItem Parent { get; set; }
    /// <summary>
    /// Children whose ParentId points at this item; the list is empty on a new instance.
    /// </summary>
    public List<MeasurementItem> InverseParent { get; set; } = new();
    /// <summary>
    /// Document and picture links start as empty lists, so new items can be given attachments
    /// without a null check.
    /// </summary>
    public List<MeasurementItemDocument> MeasurementItemDocument { get; set; } = new();
    public List<MeasurementItemPicture> MeasurementItemPicture { get; set; } = new();
}
