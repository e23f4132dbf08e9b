/*
 * Links one measurement item to one document and stores metadata for that link: description, URL,
 * print flag, order and an external attachment id. Every scalar property writes through SetField
 * with its property name. The two navigations at the end are plain auto-properties for the linked
 * document and measurement item.
 */
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

public class MeasurementItemDocument : ChangeTrackingEntity, IEntity
{
    private Guid _id;
    /// <summary>
    /// Both keys are non-nullable Guids, so a link always names an item and a document; a zero Guid
    /// is still a possible value.
    /// </summary>
    private Guid _measurementItemId;
    private Guid _documentId;
    private bool _isDeleted;
    private DateTime _created;
    private DateTime _modified;
    /// <summary>
    /// Kept as a string, not a Guid, unlike the other identifiers in this class.
    /// </summary>
    private string _geminiConnectedAttachmentId;
    private string _description;
    private string _url;
    private byte[] _rowVersion;
    /// <summary>
    /// Stored per link, so the same document can have a different print setting on each measurement
    /// item it is attached to.
    /// </summary>
    private bool _isPrinted;
    /// <summary>
    /// Stored per link, so the same document can hold a different position on each item.
    /// </summary>
    private int _sequenceNr;

    public Guid Id
    {
        get => _id;
        set => SetField(ref _id, value, nameof(Id));
    }

    public Guid MeasurementItemId
    {
        get => _measurementItemId;
        set => SetField(ref _measurementItemId, value, nameof(MeasurementItemId));
    }

    public Guid DocumentId
    {
        get => _documentId;
        set => SetField(ref _documentId, value, nameof(DocumentId));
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

    public string GeminiConnectedAttachmentId
    {
        get => _geminiConnectedAttachmentId;
        set => SetField(ref _geminiConnectedAttachmentId, value, nameof(GeminiConnectedAttachmentId));
    }

    public string Description
    {
        get => _description;
        set => SetField(ref _description, value, nameof(Description));
    }

    public string Url
    {
        get => _url;
        set => SetField(ref _url, value, nameof(Url));
    }

    public byte[] RowVersion
    {
        get => _rowVersion;
        set => SetField(ref _rowVersion, value, nameof(RowVersion));
    }

    public bool IsPrinted
    {
        get => _isPrinted;
        set => SetField(ref _isPrinted, value, nameof(IsPrinted));
    }

    public int SequenceNr
    {
        get => _sequenceNr;
        set => SetField(ref _sequenceNr, value, nameof(SequenceNr));
    }

    /// <summary>
    /// Navigation counterparts of DocumentId and MeasurementItemId.
    /// </summary>
    public Document Document { get; set; }
    public MeasurementItem MeasurementItem { get; set; }
}
