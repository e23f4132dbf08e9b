/*
 * Fetches work-code standards from an Azure Blob Storage container and reads their contents out of
 * SQLite database files. GetAvailableStandardsAsync lists the standards from blob metadata.
 * DownloadStandardAsync fetches one standard's zip into a temp folder, extracts it and returns a
 * DownloadResult whose GetConnection opens the extracted file read-only. That connection is passed
 * to GetWorkCodes and GetWorkCodeDocuments, which stream rows through GetObservable and map them
 * to domain entities. DeleteDownload clears SQLite pools and removes the temp folder, so it
 * belongs after all reading from the connection is finished.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Azure.Storage.Blobs;
using Azure.Storage.Blobs.Models;
using Dapper;
using Flurl;
using Microsoft.Data.Sqlite;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Infrastructure.Settings;
using Misazo.MeldeVan.Json;
using Misazo.MeldeVan.Shared.Extensions;

namespace Misazo.MeldeVan.Infrastructure.Services
{
    public class WorkCodeService : IWorkCodeService
    {
        private IInfrastructureSettings settings;
        private IJsonSerializer jsonSerializer;

        public WorkCodeService(IInfrastructureSettings settings, IJsonSerializer jsonSerializer)
        {
            this.settings = settings;
            this.jsonSerializer = jsonSerializer;
        }

        /// <summary>
        /// The configured container URI with a "standards" segment appended; Url.Combine joins them
        /// with a single slash. Both blob methods build a new BlobContainerClient from this URI,
        /// with no credential beyond what the URI itself carries.
        /// </summary>
        private string Storage => Url.Combine(settings.AzureBlobContainerUri, "standards");

        /// <summary>
        /// Builds one Standard per listed blob, using the metadata that BlobTraits.Metadata adds to
        /// the listing. Each key is read on its own, so a missing or unparseable value only leaves
        /// that property unset. For example, revision "3" sets Revision to 3, "3a" is skipped, and
        /// version "300" is skipped because it exceeds the byte range.
        /// </summary>
        public async Task<List<Standard>> GetAvailableStandardsAsync()
        {
            var standards = new List<Standard>();
            var blobService = new BlobContainerClient(new Uri(Storage));

            await foreach (var blob in blobService.GetBlobsAsync(traits: BlobTraits.Metadata, states: BlobStates.None, prefix: null, cancellationToken: default).ConfigureAwait(false))
            {
                // Blobs without any metadata carry no description of a standard, so they are left
                // out of the list instead of producing an empty Standard.
                if (blob.Deleted || blob.Metadata == null || !blob.Metadata.Any())
                    continue;

                var item = new Standard();

                if (blob.Metadata.TryGetValue("id", out var guid) && Guid.TryParse(guid, out var g))
                    item.Id = g;

                if (blob.Metadata.TryGetValue("name", out var name))
                    item.Name = name;

                if (blob.Metadata.TryGetValue("revision", out var revision) && int.TryParse(revision, out var r))
                    item.Revision = r;

                if (blob.Metadata.TryGetValue("type", out var type))
                    item.Type = type;

                if (blob.Metadata.TryGetValue("version", out var version) && byte.TryParse(version, out var v))
                    item.Version = v;

                // Blob timestamps are converted from DateTimeOffset to a UTC DateTime; a missing
                // timestamp leaves the property untouched.
                if (blob.Properties.CreatedOn.HasValue)
                    item.Created = blob.Properties.CreatedOn.Value.UtcDateTime;

                if (blob.Properties.LastModified.HasValue)
                    item.Modified = blob.Properties.LastModified.Value.UtcDateTime;

                standards.Add(item);
            }

            return standards;
        }

        /// <summary>
        /// Returns null when no blob named "&lt;standardId&gt;.zip" exists. Otherwise it downloads
        /// the zip into a shared temp folder, extracts it there, and returns a DownloadResult that
        /// points at the archive's first entry, together with the standard's version.
        /// </summary>
        public async Task<IDownloadStandardResult> DownloadStandardAsync(Guid standardId)
        {
            var file = $"{standardId}.zip";
            var container = new BlobContainerClient(new Uri(Storage));
            var blob = container.GetBlobClient(file);

            if (await blob.ExistsAsync().ConfigureAwait(false))
            {
                var properties = await blob.GetPropertiesAsync().ConfigureAwait(false);

                // The version comes from the blob's "version" metadata and falls back to 0 when
                // that value is missing or is not a number from 0 to 255.
                var version = properties.Value.Metadata.TryGetValue("version", out var value) && byte.TryParse(value, out var v)
                    ? v
                    : (byte)0;

                // All downloads share this one folder under the system temp path, and
                // CreateDirectory does nothing if the folder already exists. FileMode.Create means
                // that downloading the same standard again replaces the earlier zip.
                var dir = Path.Combine(Path.GetTempPath(), "Misazo.MeldeVan.Standards");
                Directory.CreateDirectory(dir);

                var path = Path.Combine(dir, file);

                using var stream = new FileStream(path, FileMode.Create, FileAccess.ReadWrite);
                await using var configuredStream = stream.ConfigureAwait(false);

                await blob.DownloadToAsync(stream).ConfigureAwait(false);

                using var archive = new ZipArchive(stream);
                // Only the first entry's name is kept. The returned path names that extracted
                // file, which DownloadResult later opens as a SQLite database.
                var name = archive.Entries.FirstOrDefault()?.Name;
                
                // overwriteFiles lets the extraction replace files left behind by an earlier
                // download into the same folder.
                ZipFile.ExtractToDirectory(stream, dir, overwriteFiles: true);

                return new DownloadResult(Path.Combine(dir, name), version);
            }

            return null;
        }

        public IEnumerable<WorkCode> GetWorkCodes(DbConnection connection)
        {
            // Maps a variable id, as text, to its values in Nr order, because GroupBy keeps the
            // source order within each group. The inner Select is lazy and is only materialized by
            // ToList when a variable picks up its values.
            var results = connection.Query(
                              "SELECT [Value], [WorkCodeVariableId], [Nr] FROM [WorkCodeVariableValue] ORDER BY [Nr]")
                          .GroupBy(p => p.WorkCodeVariableId)
                          .ToDictionary(
                              p => (string)p.Key,
                              p => p.Select(w => new WorkCodeVariableValue
                              {
                                  Nr = w.Nr,
                                  Value = w.Value
                              }));

            // Maps a work-code id to its variables in SequenceNr order. new Guid parses the text
            // key and throws on malformed text. A variable with no value rows gets Values set to
            // null rather than an empty list.
            var standards = connection.Query(
                                "SELECT [Id], [WorkCodeId], [Title], [Name] FROM [WorkCodeVariable] ORDER BY [SequenceNr]")
                            .GroupBy(p => p.WorkCodeId)
                            .ToDictionary(
                                p => new Guid(p.Key),
                                p => p.Select(w => new WorkCodeVariable
                                {
                                    Keyword = w.Title,
                                    Name = w.Name,
                                    Values = results.TryGetValue((string)w.Id, out var v) ? v.ToList() : null,
                                }));

            // The recursive query starts at root codes (ParentId null) and walks down through
            // their children. Path holds the codes of the row's ancestors, not the row's own code:
            // root "A" gets "/", its child "B" gets "/A/", and B's child gets "/A/B/". Ids are
            // aliased to the ...String columns so the row parser reaches the setters that turn
            // text into Guids. Work codes without variables get Variables null. The query only
            // runs when the result is enumerated.
            return GetObservable<SqliteWorkCode>(
                connection,
                @"
with recursive items (Path, Id, WorkCodeStandardId, Code, Name, UnitLabel, UnitName, UnderText, Description) as (
	select
	   '/' as Path,
	   Id,
	   WorkCodeStandardId,
	   Code,
	   Name,
	   UnitLabel,
	   UnitName,
	   UnderText,
	   Description
	from
	   WorkCode
	where
	   ParentId is null
	union all
	select
	  items.Path || items.Code || '/',
	  WorkCode.Id,
	  WorkCode.WorkCodeStandardId,
	  WorkCode.Code,
	  WorkCode.Name,
	  WorkCode.UnitLabel,
	  WorkCode.UnitName,
	  WorkCode.UnderText,
	  WorkCode.Description
	from
	  items
	  join WorkCode on items.id = WorkCode.ParentId
)
select
    Path, Id as IdString, WorkCodeStandardId as WorkCodeStandardIdString, Code, Name, UnitLabel, UnitName, UnderText, Description
from
   items;").Select(
                c => new WorkCode
                {
                    Id = c.Id,
                    StandardId = c.WorkCodeStandardId,
                    Code = c.Code,
                    Name = c.Name,
                    UnitName = c.UnitName.Truncate(50),
                    UnderText = c.UnderText,
                    Description = c.Description,
                    QuantityRule = c.UnitLabel.Truncate(150),
                    Path = c.Path,
                    Variables = standards.TryGetValue(c.Id, out var v) ? jsonSerializer.Serialize(v) : null,
                }).ToEnumerable();
        }

        /// <summary>
        /// Streams every WorkCodeDocument row, with no ORDER BY, so the rows come back in no set
        /// order. The aliased id columns are converted from text to Guid.
        /// </summary>
        public IEnumerable<WorkCodeDocument> GetWorkCodeDocuments(DbConnection connection)
        {
            return GetObservable<SqliteWorkCodeDocument>(
                    connection,
                    @"SELECT [Id] as IdString, [WorkCodeId] as WorkCodeIdString, [Document], [SequenceNr] FROM [WorkCodeDocument]")
                .Select(
                    c => new WorkCodeDocument
                    {
                        Id = c.Id,
                        SequenceNr = c.SequenceNr,
                        Document = c.Document,
                        WorkCodeId = c.WorkCodeId,
                    })
                .ToEnumerable();
        }

        /// <summary>
        /// Wraps a query as a cold observable, so the command runs only on subscription. Each
        /// enumeration of a ToEnumerable result therefore runs the query again, and the connection
        /// must still be usable at that time.
        /// </summary>
        private static IObservable<TResult> GetObservable<TResult>(DbConnection connection, string selectQuery)
        {
            return Observable.Create<TResult>(
                async (observer, ct) =>
                {
                    using var reader = await connection.ExecuteReaderAsync(selectQuery).ConfigureAwait(false);
                    // Dapper's row parser maps columns to TResult properties by name. It is built
                    // once from the reader's schema and reused for every row.
                    var parser = reader.GetRowParser<TResult>();

                    // The token from Observable.Create is cancelled when the subscriber disposes,
                    // which stops the read loop early. An exception thrown here ends the sequence
                    // with OnError.
                    while (await reader.ReadAsync(ct).ConfigureAwait(false))
                    {
                        var item = parser(reader);
                        observer.OnNext(item);
                    }

                    observer.OnCompleted();
                });
        }

        /// <summary>
        /// Handle to one extracted standard: the path of the SQLite file and the version read from
        /// the blob metadata.
        /// </summary>
        public class DownloadResult : IDownloadStandardResult
        {
            private string fileName;

            public DownloadResult(string fileName, byte version)
            {
                this.fileName = fileName;
                Version = version;
            }

            public byte Version { get; }

            /// <summary>
            /// Returns a new, unopened connection in read-only mode, so reading cannot change the
            /// extracted file. The caller opens the connection and disposes of it.
            /// </summary>
            public DbConnection GetConnection()
            {
                var connection = new SqliteConnection(new SqliteConnectionStringBuilder
                {
                    DataSource = fileName,
                    Mode = SqliteOpenMode.ReadOnly
                }.ToString());

                return connection;
            }

            /// <summary>
            /// Deletes the folder that holds the file, which is the shared download folder, so
            /// every other extracted standard in it is removed too.
            /// </summary>
            public void DeleteDownload()
            {
                var directory = Path.GetDirectoryName(fileName);

                if (directory != null)
                {
                    // Pooled SQLite connections keep the database file open; clearing the pools
                    // first releases those handles so the directory can be deleted.
                    SqliteConnection.ClearAllPools();
                    Directory.Delete(directory, recursive: true);
                }
            }
        }

        /// <summary>
        /// Row shape for the recursive query. IdString and WorkCodeStandardIdString are write-only:
        /// setting one parses the text into its Guid property, and new Guid throws if the text is
        /// not a valid Guid.
        /// </summary>
        private class SqliteWorkCode
        {
            public string IdString
            {
                set => Id = new Guid(value);
            }

            public string WorkCodeStandardIdString
            {
                set => WorkCodeStandardId = new Guid(value);
            }

            public Guid Id { get; private set; }
            public string Code { get; set; }
            public string Name { get; set; }
            public Guid WorkCodeStandardId { get; private set; }
            public string UnitLabel { get; set; }
            public string UnitName { get; set; }
            public string UnderText { get; set; }
            public string Description { get; set; }
            public string Path { get; set; }
        }

        private class SqliteWorkCodeVariable
        {
            public string IdString
            {
                set => Id = new Guid(value);
            }

            public string WorkCodeIdString
            {
                set => WorkCodeId = new Guid(value);
            }

            public Guid Id { get; private set; }
            public Guid WorkCodeId { get; private set; }
            public string Name { get; set; }
            public string Title { get; set; }
            public int SequenceNr { get; set; }
        }

        private class SqliteWorkCodeVariableValue
        {
            public string WorkCodeVariableIdString
            {
                set => WorkCodeVariableId = new Guid(value);
            }

            public Guid WorkCodeVariableId { get; private set; }
            public string Value { get; set; }
            public string Nr { get; set; }
        }

        /// <summary>
        /// Row shape for WorkCodeDocument, using the same write-only text-to-Guid setters for both
        /// ids.
        /// </summary>
        private class SqliteWorkCodeDocument
        {
            public string IdString
            {
                set => Id = new Guid(value);
            }

            public string WorkCodeIdString
            {
                set => WorkCodeId = new Guid(value);
            }

            public Guid Id { get; private set; }
            public Guid WorkCodeId { get; private set; }
            public byte[] Document { get; set; }
            public int SequenceNr { get; set; }
        }
    }
}
