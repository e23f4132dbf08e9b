/*
 * Links one subcontractor to one document by id, and carries creation and modification times, a
 * row version and soft-deletion data. Every stored property writes through the inherited SetField.
 * Deletion is recorded by IsDeleted together with who deleted the link and when. DeletedAt is a
 * DateTimeOffset, while Created and Modified are plain DateTime values.
 */
using System;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

public class SubcontractorDocument : ChangeTrackingEntity, IEntity
{
    private Guid _id;
    private Guid _subcontractorId;
    private Guid _documentId;
    private bool _isDeleted;
    private DateTime _created;
    private DateTime _modified;
    private byte[] _rowVersion;

    public Guid Id
    {
        get => _id;
        set => SetField(ref _id, value);
    }

    public Guid SubcontractorId
    {
        get => _subcontractorId;
        set => SetField(ref _subcontractorId, value);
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

    /// <summary>
    /// Navigations for DocumentId and SubcontractorId.
    /// </summary>
    public Document Document { get; set; }

    public Subcontractor Subcontractor { get; set; }

    /// <summary>
    /// DeletedBy and DeletedAt are independent of IsDeleted; nothing in this class fills them when
    /// the flag changes.
    /// </summary>
    private string _deletedBy;
    public string DeletedBy
    {
        get => _deletedBy;
        set => SetField(ref _deletedBy, value);
    }

    private DateTimeOffset? _deletedAt;
    public DateTimeOffset? DeletedAt
    {
        get => _deletedAt;
        set => SetField(ref _deletedAt, value);
    }
}
