/*
 * Links one outgoing invoice to one stored document, with its own id, timestamps, soft-delete flag
 * and row version. Unlike the incoming link, it also carries a printed flag and a sequence number.
 * It has a navigation to the Document only, so OutgoingInvoiceId is the only way to reach the
 * invoice from here.
 */
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

/// <summary>
/// A row of the OutgoingInvoiceDocument table; mapped fields report their changes through SetField.
/// </summary>
public class OutgoingInvoiceDocument : ChangeTrackingEntity, IEntity
{
    private Guid _id;
    private DateTime _created;
    private DateTime _modified;
    private bool _isDeleted;
    private byte[] _rowVersion;
    private Guid _outgoingInvoiceId;
    private Guid _documentId;
    /// <summary>
    /// IsPrinted defaults to false, and SequenceNr defaults to 0. Nothing here keeps SequenceNr
    /// unique among the documents of one invoice.
    /// </summary>
    private bool _isPrinted;
    private int _sequenceNr;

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

    public Guid OutgoingInvoiceId
    {
        get => _outgoingInvoiceId;
        set => SetField(ref _outgoingInvoiceId, value);
    }

    public Guid DocumentId
    {
        get => _documentId;
        set => SetField(ref _documentId, value);
    }

    public bool IsPrinted
    {
        get => _isPrinted;
        set => SetField(ref _isPrinted, value);
    }

    public int SequenceNr
    {
        get => _sequenceNr;
        set => SetField(ref _sequenceNr, value);
    }

    public Document Document { get; set; }
}
