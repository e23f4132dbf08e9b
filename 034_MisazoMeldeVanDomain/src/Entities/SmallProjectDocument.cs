/*
 * Joins one SmallProject to one Document by their ids, with its own Id, audit times, soft-delete
 * flag and row version, each stored through SetField under its property name.
 */
using System;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

public class SmallProjectDocument : ChangeTrackingEntity, IEntity
{
    private Guid _id;
    private Guid _smallProjectId;
    private Guid _documentId;
    private bool _isDeleted;
    private DateTime _created;
    private DateTime _modified;
    private byte[] _rowVersion;

    public Guid Id
    {
        get => _id;
        set => SetField(ref _id, value, nameof(Id));
    }

    /// <summary>
    /// Both foreign keys are non-nullable Guids, so every link row names a project and a document.
    /// The Document and SmallProject navigations are not kept in step with these ids in this class.
    /// </summary>
    public Guid SmallProjectId
    {
        get => _smallProjectId;
        set => SetField(ref _smallProjectId, value, nameof(SmallProjectId));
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

    public byte[] RowVersion
    {
        get => _rowVersion;
        set => SetField(ref _rowVersion, value, nameof(RowVersion));
    }

    public Document Document { get; set; }

    public SmallProject SmallProject { get; set; }
}
