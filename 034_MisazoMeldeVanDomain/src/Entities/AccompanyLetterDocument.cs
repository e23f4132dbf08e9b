/*
 * Link record joining one accompanying letter to one document by their Guid keys, with its own id,
 * soft-delete flag, timestamps and row version. Each key and flag setter writes through SetField
 * from ChangeTrackingEntity. The AccompanyLetter and Document navigations are plain
 * auto-properties that this class does not keep in step with the id fields.
 */
using System;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;
/// <summary>
/// Kobling mellom følgebrev og dokumenter
/// </summary>
#nullable disable
public class AccompanyLetterDocument : ChangeTrackingEntity, IEntity
{
    private Guid _id;
    public Guid Id
    {
        get => _id;
        set => SetField(ref _id, value);
    }

    /// <summary>
    /// Non-nullable, so every link names a letter; an unset value stays Guid.Empty.
    /// </summary>
    private Guid _accompanyLetterId;
    public Guid AccompanyLetterId
    {
        get => _accompanyLetterId;
        set => SetField(ref _accompanyLetterId, value);
    }

    /// <summary>
    /// Also non-nullable, so the document side defaults to Guid.Empty until assigned.
    /// </summary>
    private Guid _documentId;
    public Guid DocumentId
    {
        get => _documentId;
        set => SetField(ref _documentId, value);
    }

    private bool _isDeleted;
    public bool IsDeleted
    {
        get => _isDeleted;
        set => SetField(ref _isDeleted, value);
    }

    private DateTime _created;
    public DateTime Created
    {
        get => _created;
        set => SetField(ref _created, value);
    }

    private DateTime _modified;
    public DateTime Modified
    {
        get => _modified;
        set => SetField(ref _modified, value);
    }

    private byte[] _rowVersion;
    public byte[] RowVersion
    {
        get => _rowVersion;
        set => SetField(ref _rowVersion, value);
    }

    public AccompanyLetter AccompanyLetter { get; set; }
    public Document Document { get; set; }
}
