/*
 * Attaches a document to an outgoing invoice by handling AttachDocument. It refuses a pair that is
 * already linked. Otherwise it numbers the new link one past the invoice's highest sequence
 * number, marks it printed, saves it and returns it. The result type holds either the link or an
 * error.
 */
using MediatR;
using OneOf;
using Misazo.MeldeVan.Application.Common;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.OutgoingInvoice.Command;

using Microsoft.EntityFrameworkCore;

[GenerateOneOf]
public partial class AttachDocumentResult: OneOfBase<OutgoingInvoiceDocument, AttachDocumentError>
{
}

public class AttachDocumentError : ApplicationError<AttachDocumentErrorCode>
{
    public AttachDocumentError(AttachDocumentErrorCode code, string? message = null) : base(code, message)
    {
    }
}

/// <summary>
/// OutgoingInvoiceId and DocumentId
/// </summary>
/// <param name="OutgoingInvoiceId"></param>
/// <param name="DocumentId"></param>
public record AttachDocument(Guid OutgoingInvoiceId, Guid DocumentId) : IRequest<AttachDocumentResult>;

public class AttachDocumentHandler(IApplicationDbContext db) : IRequestHandler<AttachDocument, AttachDocumentResult>
{
    private IApplicationDbContext _db = db;

    public async Task<AttachDocumentResult> Handle(AttachDocument request, CancellationToken cancel)
    {
        // Returning an error value instead of throwing relies on the implicit conversions that
        // GenerateOneOf produces for AttachDocumentResult, and the entity return below uses the
        // same route.
        if (await _db.OutgoingInvoiceDocument.AnyAsync(c=>c.OutgoingInvoiceId == request.OutgoingInvoiceId && c.DocumentId == request.DocumentId, cancel).ConfigureAwait(false))
            return new AttachDocumentError(AttachDocumentErrorCode.AlreadyAttached, "Document is already attached");
        
        // With no attachments yet the max is null, so the first attachment gets sequence 1 and a
        // second one gets 2.
        var sequenceNr = await _db.OutgoingInvoiceDocument.Where(c=>c.OutgoingInvoiceId == request.OutgoingInvoiceId).Select(c=>(int?)c.SequenceNr).MaxAsync(cancel).ConfigureAwait(false);
        
        var invoice = new OutgoingInvoiceDocument
        {
            Id = Guid.CreateVersion7(),
            OutgoingInvoiceId = request.OutgoingInvoiceId,
            DocumentId = request.DocumentId,
            IsPrinted = true,
            SequenceNr = (sequenceNr ?? 0) + 1
        };
        _db.Track(invoice);
        await _db.SaveChangesAsync(cancel).ConfigureAwait(false);
        return invoice;
    }
}
