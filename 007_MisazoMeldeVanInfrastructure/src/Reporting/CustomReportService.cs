using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Abstractions.Sql;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Infrastructure.Reporting;

public class CustomReportService : ICustomReportService
{
    private readonly ISqlServerInfo _server;
    private readonly IApplicationDbContextFactory _dbContextFactory;
    private readonly IUser _user;

    public CustomReportService(ISqlServerInfo server, IApplicationDbContextFactory dbContextFactory, IUser user)
    {
        _server = server;
        _dbContextFactory = dbContextFactory;
        _user = user;
    }

    /// <summary>
    /// Lists every template of the module, ordered by name, without loading the document bytes;
    /// each result fetches its file later, on demand.
    /// </summary>
    public async Task<List<ICustomReportSource>> GetReportsAsync(
        AppModule module, Action<ReportParameters>? filter = null)
    {
        var parameters = new ReportParameters
        {
            UserId = _user.Id
        };
        // The filter runs after UserId is set, so it can change or replace the current user's id.
        filter?.Invoke(parameters);

        await using var dbContext = await _dbContextFactory.CreateDbContextAsync().ConfigureAwait(false);
        // Only Id, Name and OutputFormat are selected, so the list query never reads the Document
        // column.
        return (await dbContext.DocumentTemplate
            .Where(c => c.Module == module)
            .OrderBy(c => c.Name)
            .Select(c => new { c.Id, c.Name, c.OutputFormat })
            .ToListAsync().ConfigureAwait(false))
            .Select(c => new CustomReportSource(
                name: c.Name,
                outputFormat: c.OutputFormat,
                reportParameters: parameters,
                streamFunc: () => GetStreamAsync(c.Id),
                serverInfo: _server
            ))
            .OfType<ICustomReportSource>() // Upcasts CustomReportSource to ICustomReportSource (this is not redundant in this case)
            .ToList();
    }

    // Causes EF to load entire byte[] in single operation - which is more memory efficient/performant than SqlDataReader stream or loading in chunks.
    // More info: https://github.com/dotnet/SqlClient/issues/2995
    // SqlClient's "sequential access" feature (new SqlDataReader(), CommandBehavior.SequentialAccess) does not work with subqueries. StreamFunc can not access the bytes of 'Document' from within the subquery.
    private async Task<Stream> GetStreamAsync(Guid id)
    {
        // Each call opens its own context because the listing context is disposed once
        // GetReportsAsync returns.
        await using var dbContext = await _dbContextFactory.CreateDbContextAsync().ConfigureAwait(false);
        // FirstAsync throws if the template was deleted between listing and loading.
        var document = await dbContext.DocumentTemplate
            .Where(c => c.Id == id)
            .Select(c => c.Document)
            .FirstAsync().ConfigureAwait(false);
        return new MemoryStream(document);
    }
}
