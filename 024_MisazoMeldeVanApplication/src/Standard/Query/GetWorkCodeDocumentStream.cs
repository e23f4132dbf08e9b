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
        // FileMode.Create writes the cache file and overwrites any partial copy; the returned
        // stream is the cache file itself.
        var stream = new FileStream(fileName, FileMode.Create);
        await stream.WriteAsync(document, cancel).ConfigureAwait(false);
        // Rewind so the caller reads the document from the start rather than from its end.
        stream.Position = 0;
        return stream;
    }
}
