/*
 * Links one measurement item to one picture and stores metadata for that link: order, description,
 * URL and an external attachment id. The shape matches the document link, without a print flag.
 * Every scalar property writes through SetField with its property name, and the two navigations at
 * the end are plain auto-properties.
 */
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

public class MeasurementItemPicture : ChangeTrackingEntity, IEntity
{
    private Guid _id;
    private Guid _measurementItemId;
    private Guid _pictureId;
    /// <summary>
    /// Order of this picture among the pictures on its item, stored per link rather than on the
    /// picture.
    /// </summary>
    private int _sequenceNr;
    private bool _isDeleted;
    private DateTime _created;
    private DateTime _modified;
    private string _description;
    /// <summary>
    /// String-typed external id, unlike the Guid keys in this class.
    /// </summary>
    private string _geminiConnectedAttachmentId;
    private string _url;
    private byte[] _rowVersion;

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

    public Guid PictureId
    {
        get => _pictureId;
        set => SetField(ref _pictureId, value, nameof(PictureId));
    }

    public int SequenceNr
    {
        get => _sequenceNr;
        set => SetField(ref _sequenceNr, value, nameof(SequenceNr));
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

    public string Description
    {
        get => _description;
        set => SetField(ref _description, value, nameof(Description));
    }

    public string GeminiConnectedAttachmentId
    {
        get => _geminiConnectedAttachmentId;
        set => SetField(ref _geminiConnectedAttachmentId, value, nameof(GeminiConnectedAttachmentId));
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

    /// <summary>
    /// Navigation counterparts of MeasurementItemId and PictureId.
    /// </summary>
    public MeasurementItem MeasurementItem { get; set; }
    public Picture Picture { get; set; }
}
