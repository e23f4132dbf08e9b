/*
 * Ties one document to one tender call by id, with navigation objects for both. All setters run
 * through SetField. IsDeleted, DeletedBy and DeletedAt are three independent tracked properties;
 * the class sets none of them itself, and nothing here keeps them in step.
 */
using System;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

/// <summary>
/// Link between a tender call and one document; DeletedBy and DeletedAt record who removed it and
/// when, the row is kept.
/// </summary>
public class TenderCallDocument : ChangeTrackingEntity, IEntity
{
    private Guid _id;
    private Guid _tenderId;
    private Guid _documentId;
    private bool _isDeleted;
    private DateTime _created;
    private DateTime _modified;
    private byte[] _rowVersion;
    private string _deletedBy;
    private DateTimeOffset? _deletedAt;

    public Guid Id
    {
        get => _id;
        set => SetField(ref _id, value);
    }

    public Guid TenderId
    {
        get => _tenderId;
        set => SetField(ref _tenderId, value);
    }

    public Guid DocumentId
    {
        get => _documentId;
        set => SetField(ref _documentId, value);
    }

    public bool IsDeleted
    {
        get => _isDeleted;
        set => SetField(ref _isDeleted, value);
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

    public byte[] RowVersion
    {
        get => _rowVersion;
        set => SetField(ref _rowVersion, value);
    }

    public string DeletedBy
    {
        get => _deletedBy;
        set => SetField(ref _deletedBy, value);
    }

    /// <summary>
    /// A DateTimeOffset keeps the offset together with the deletion time, unlike Created and
    /// Modified, which are DateTime. Null means no deletion time was recorded.
    /// </summary>
    public DateTimeOffset? DeletedAt
    {
        get => _deletedAt;
        set => SetField(ref _deletedAt, value);
    }

    /// <summary>
    /// Both navigation properties are plain auto-properties outside SetField; only DocumentId and
    /// TenderId are tracked.
    /// </summary>
    public Document Document { get; set; }

    public Tender Tender { get; set; }
}
