using MediatR;
using Microsoft.EntityFrameworkCore;

using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Standard.Query;

public record GetWorkCodeDocumentStream(Guid WorkCodeDocumentId) : IRequest<Stream>
{
}

public class GetWorkCodeDocumentStreamHandler : IRequestHandler<GetWorkCodeDocumentStream, Stream>
{
    private IApplicationDbContext _db;

    public GetWorkCodeDocumentStreamHandler(IApplicationDbContext db)
    {
        _db = db;
    }
    public async Task<Stream> Handle(GetWorkCodeDocumentStream request, CancellationToken cancel)
    {
        // Try to find a local cached copy
        string fileName = Path.Combine(Path.GetTempPath(), $"{request.WorkCodeDocumentId}.pdf");
        // A cached file is returned without checking the database, so a changed document keeps its
        // old cached copy.
        if (File.Exists(fileName))
        {
            return File.OpenRead(fileName);
        }
        // Get from table WorkCodeDocument column Document

        var document =
            await _db.WorkCodeDocument
                         .Where(c => c.Id == request.WorkCodeDocumentId)
                         .Select(c => c.Document)
                         .SingleOrDefaultAsync(cancel)
                         .ConfigureAwait(false);
        // Null when no row matches the id; callers must handle a null stream.
        if (document == null)
        {
            return null;
        }
        // FileMode.Create writes a temporary file that only replaces the cache file once it is
        // complete; the returned stream holds the document in memory.
        var tempName = $"{fileName}.{Guid.NewGuid()}.tmp";
        try
        {
            using (var stream = new FileStream(tempName, FileMode.Create))
            {
                await stream.WriteAsync(document, cancel).ConfigureAwait(false);
            }
            File.Move(tempName, fileName, true);
        }
        finally
        {
            if (File.Exists(tempName))
            {
                File.Delete(tempName);
            }
        }
        // A new memory stream lets the caller read the document from the start.
        return new MemoryStream(document);
    }
}
