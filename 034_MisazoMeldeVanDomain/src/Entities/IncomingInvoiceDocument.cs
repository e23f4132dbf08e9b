/*
 * Links one incoming invoice to one stored document as a join row with its own id, timestamps,
 * soft-delete flag and row version. Both keys are non-nullable Guids, so a link always names an
 * invoice and a document, and each key is Guid.Empty until it is assigned.
 */
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

/// <summary>
/// A row of the IncomingInvoiceDocument table; mapped fields report their changes through SetField.
/// </summary>
public class IncomingInvoiceDocument : ChangeTrackingEntity, IEntity
{
    private Guid _id;
    private DateTime _created;
    private DateTime _modified;
    private bool _isDeleted;
    private byte[] _rowVersion;
    /// <summary>
    /// The Document and IncomingInvoice navigations below refer to the rows these two keys name, so
    /// set a key and its navigation to agree when you build a link in memory.
    /// </summary>
    private Guid _incomingInvoiceId;
    private Guid _documentId;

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

    public Guid IncomingInvoiceId
    {
        get => _incomingInvoiceId;
        set => SetField(ref _incomingInvoiceId, value);
    }

    public Guid DocumentId
    {
        get => _documentId;
        set => SetField(ref _documentId, value);
    }

    public Document Document { get; set; }
    public IncomingInvoice IncomingInvoice { get; set; }
}
