/*
 * Stores one picture as raw bytes along with its name, MIME type and description, and keeps a list
 * of MeasurementItemPicture rows. Image decodes ImageData into a new image over a new memory
 * stream on every read. Callers should read it once and dispose the result. Bytes that are not a
 * valid image make the decode throw.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

/// <summary>
/// A row of the Picture table; mapped fields report their changes through SetField.
/// </summary>
public class Picture : ChangeTrackingEntity, IEntity
{
    private Guid _id;
    private DateTime _created;
    private DateTime _modified;
    private bool _isDeleted;
    private byte[] _rowVersion;
    private string _name;
    private byte[] _imageData;
    /// <summary>
    /// MimeType is stored as given and is never checked against the bytes in ImageData.
    /// </summary>
    private string _mimeType;
    private string _description;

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

    public string Name
    {
        get => _name;
        set => SetField(ref _name, value);
    }

    public byte[] ImageData
    {
        get => _imageData;
        set => SetField(ref _imageData, value);
    }

    public string MimeType
    {
        get => _mimeType;
        set => SetField(ref _mimeType, value);
    }

    public string Description
    {
        get => _description;
        set => SetField(ref _description, value);
    }

    /// <summary>
    /// Starts as an empty list on a new instance.
    /// </summary>
    public List<MeasurementItemPicture> MeasurementItemPicture { get; set; } = [];

    /// <summary>
    /// ImageData decoded as an image (Windows only, like System.Drawing); null without data.
    /// </summary>
    [NotMapped]
    public System.Drawing.Image Image => ImageData is null ? null : System.Drawing.Image.FromStream(new MemoryStream(ImageData));
}
