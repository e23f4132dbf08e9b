/*
 * Link record joining one addition to one document by Guid keys, with soft-delete flag,
 * timestamps, row version, a printed flag and a sequence number. Each stored property writes
 * through SetField inherited from ChangeTrackingEntity. The Addition and Document navigations are
 * plain auto-properties that this class does not keep in step with the id fields.
 */
using System;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;
/// <summary>
/// Kobling mellom tilleggsarbeider og dokumenter
/// </summary>
#nullable disable
public class AdditionDocument : ChangeTrackingEntity, IEntity
{
    private Guid _id;
    public Guid Id
    {
        get => _id;
        set => SetField(ref _id, value);
    }

    /// <summary>
    /// Non-nullable, so every link names an addition; an unset value stays Guid.Empty.
    /// </summary>
    private Guid _additionId;
    public Guid AdditionId
    {
        get => _additionId;
        set => SetField(ref _additionId, value);
    }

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

    /// <summary>
    /// Starts false on a new link, and nothing in this class sets it.
    /// </summary>
    private bool _isPrinted;
    public bool IsPrinted
    {
        get => _isPrinted;
        set => SetField(ref _isPrinted, value);
    }

    /// <summary>
    /// Plain int with no ordering or uniqueness check here; a new link starts at 0.
    /// </summary>
    private int _sequenceNr;
    public int SequenceNr
    {
        get => _sequenceNr;
        set => SetField(ref _sequenceNr, value);
    }

    public Addition Addition { get; set; }
    public Document Document { get; set; }
}
