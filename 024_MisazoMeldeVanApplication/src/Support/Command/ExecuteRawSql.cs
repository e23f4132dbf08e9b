/*
 * Runs any SQL text on the context's connection through Dapper with an 1800-second (30-minute)
 * timeout, and always answers with a DataTable. The table holds a single "Affected rows" cell when
 * the reader reports a count, the loaded result set otherwise, or a single "Error" cell with the
 * exception message when anything fails.
 */
using Dapper;
using Misazo.MeldeVan.Abstractions.Data;
using MediatR;
using System;
using System.Data;

namespace Misazo.MeldeVan.Application.Support.Command;

public record ExecuteRawSql(string Sql) : IRequest<DataTable>;

public class ExecuteRawSqlHandler(IApplicationDbContext db) : IRequestHandler<ExecuteRawSql, DataTable>
{
    private readonly IApplicationDbContext _db = db;

    public async Task<DataTable> Handle(ExecuteRawSql request, CancellationToken cancellationToken)
    {
        try
        {
            var readerResult = await _db.GetDbConnection().ExecuteReaderAsync(request.Sql, commandTimeout: 1800).ConfigureAwait(false);

            // ADO.NET readers report -1 here for SELECT statements, so only row-changing
            // statements take this branch.
            if (readerResult.RecordsAffected >= 0)
            {
                // Humans will read this and need it
                DataTable result = new DataTable();
                result.Columns.Add("Affected rows");
                result.Rows.Add(readerResult.RecordsAffected);
                return result;
            }
            else
            {
                // Insert the rows into a data table rather than passing back the reader
                DataTable result = new DataTable();
                result.Load(readerResult);
                return result;
            }
        }
        catch (Exception ex)
        {
            DataTable result = new DataTable();
            result.Columns.Add("Error");
            result.Rows.Add(ex.Message);
            return result;
        }
    }
}
