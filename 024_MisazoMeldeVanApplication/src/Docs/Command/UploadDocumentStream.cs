/*
 * Writes a stream into the FileBody column of one Document row with a parameterized raw UPDATE,
 * bypassing entity tracking. An unknown id updates no rows and raises no error, and the
 * affected-row count is not returned.
 */
using System.Data;
using MediatR;
using Microsoft.Data.SqlClient;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Docs.Command;

public record UploadDocumentStream(Stream Stream, Guid DocumentId) : IRequest;

public class UploadDocumentStreamHandler : IRequestHandler<UploadDocumentStream>
{
    private readonly IApplicationDbContext _db;

    public UploadDocumentStreamHandler(IApplicationDbContext db)
    {
        _db = db;
    }

    public Task Handle(UploadDocumentStream request, CancellationToken cancel)
    {
        var param1 = new SqlParameter { ParameterName = "@DocumentId", Value = request.DocumentId };
        // Size -1 selects the MAX length, so bodies are not capped at a fixed binary size.
        var param2 = new SqlParameter
        {
            ParameterName = "@Content", SqlDbType = SqlDbType.Binary, Size = -1, Value = request.Stream,
        };

        var sql = "UPDATE [Document] SET FileBody = @Content WHERE Id = @DocumentId";

        return _db.ExecuteSqlRawAsync(sql, new object[] { param1, param2 }, cancel);
    }
}
