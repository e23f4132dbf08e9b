/*
 * Declares a request for the file bodies of several documents, with an optional document type.
 */
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Docs.Query
{
    public record GetDocumentFiles(IEnumerable<Guid> DocumentIds, DocumentType Type = DocumentType.Default) : IRequest<List<byte[]>>;
}
