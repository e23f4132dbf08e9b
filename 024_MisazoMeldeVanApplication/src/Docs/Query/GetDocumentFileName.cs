/*
 * Writes one document's stored file body to a file in the system temp folder and returns that
 * file's path. The handler first reads the file name and type through the EF context to build the
 * path. It then runs a raw ADO.NET command on the context's connection and streams the body column
 * into the file in 4096-byte chunks with sequential access, rather than loading the body as one
 * array.
 */
using Microsoft.EntityFrameworkCore;
using System.Data;
using System.Data.Common;
using System.IO;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Shared.Extensions;

namespace Misazo.MeldeVan.Application.Docs.Query
{
    /// <summary>
    /// Get document file.
    /// </summary>
    /// <param name="DocumentId">Id of the document</param>
    public record GetDocumentFileName(Guid DocumentId) : IRequest<string>;

    /// <summary>
    /// Fetch document content to file.
    /// </summary>
    public class GetDocumentFileNameHandler : IRequestHandler<GetDocumentFileName, string>
    {
        private IApplicationDbContext db;

        public GetDocumentFileNameHandler(IApplicationDbContext db)
        {
            this.db = db;
        }

        public async Task<string> Handle(GetDocumentFileName request, CancellationToken cancel)
        {
            // SingleAsync throws when no document, or more than one, has the id, so an unknown id
            // fails before any file is created.
            var data = await db.Document.Where(c => c.Id == request.DocumentId).Select(c => new { c.FileName, c.FileType}).SingleAsync(cancel).ConfigureAwait(false);

            var fileName = System.IO.Path.GetTempPath() + data.FileName.ReplaceFileNameInvalidChars();
            // The lowercased file type is appended only when the name does not already end with
            // it, compared ignoring case.
            if (!string.IsNullOrWhiteSpace(data.FileType) && !fileName.EndsWith(data.FileType, StringComparison.OrdinalIgnoreCase))
                fileName += data.FileType.ToLower();
            // The whole path is cleaned again because the appended type text did not go through
            // the file-name cleaning.
            fileName = fileName.ReplacePathInvalidChars();

            // The connection comes from the context and is disposed by this using block. It is
            // opened explicitly before the command runs.
            using (DbConnection connection = db.GetDbConnection())
            using (DbCommand command = connection.CreateCommand())
            {
                DbParameter pid = command.CreateParameter();
                pid.ParameterName = "id";
                pid.Value = request.DocumentId;
                command.CommandText = "select FileBody from Document where Id=@id";
                command.Parameters.Add(pid);
                command.CommandType = CommandType.Text;
                await connection.OpenAsync(cancel).ConfigureAwait(false);

                // SequentialAccess makes the reader stream column data, so GetBytes must be called
                // with increasing offsets, as the loop does.
                using (var reader = await command.ExecuteReaderAsync(CommandBehavior.SequentialAccess, cancel).ConfigureAwait(false))
                {
                    long startIndex = 0;
                    const int buffersize = 4096;
                    byte[] buffer = new byte[buffersize];

                    while (await reader.ReadAsync(cancel).ConfigureAwait(false))
                    {
                        // FileMode.Create truncates any existing file at this path, so an earlier
                        // copy of the same document is overwritten.
                        using (var fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                        using (var bw = new BinaryWriter(fs))
                        {
                            startIndex = 0;

                            // A full 4096-byte read means more data may follow, and a shorter read
                            // is the last piece. A 10000-byte body reads 4096, 4096 and then 1808
                            // bytes, and the final partial write stores the 1808.
                            long bytesRead = reader.GetBytes(0, startIndex, buffer, 0, buffersize);
                            while (bytesRead == buffersize)
                            {
                                bw.Write(buffer);
                                bw.Flush();

                                startIndex += buffersize;
                                bytesRead = reader.GetBytes(0, startIndex, buffer, 0, buffersize);
                            }
                            bw.Write(buffer, 0, (int)bytesRead);
                            bw.Flush();
                        }
                    }
                }
            }

            // The file stays on disk after return, and the caller gets its path.
            return fileName;
        }
    }
}
