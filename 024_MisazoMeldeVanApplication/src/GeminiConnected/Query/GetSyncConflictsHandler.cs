/*
 * Lists a project's sync conflicts by reading its sync-info rows that have stored conflict text,
 * then turning each row into a Conflict model. The database query returns only the needed columns.
 * GetConflict then builds each model in memory, parsing the stored JSON through HttpConflict to
 * fill the HTTP fields and the error text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Application.GeminiConnected.Models;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Custom;

namespace Misazo.MeldeVan.Application.GeminiConnected.Query
{
    public class GetSyncConflictsHandler : IRequestHandler<GetSyncConflicts, List<Conflict>>
    {
        private readonly IApplicationDbContext db;
        public GetSyncConflictsHandler(IApplicationDbContext db)
        {
            this.db = db;
        }

        public async Task<List<Conflict>> Handle(GetSyncConflicts request, CancellationToken cancel)
        {
            // Projects into an anonymous type so only the id, project number and name, conflict
            // text and modified time are fetched, and the parsing below runs after the query has
            // been materialised.
            var itemsCount = await db.ProjectSyncInfo
                .Where(c => c.ProjectId == request.ProjectId && c.Conflict != null)
                .Select(c => new
                {
                    c.Id,
                    c.Project.Number,
                    c.Project.Name,
                    c.Conflict,
                    c.Modified
                })
                .ToListAsync(cancellationToken: cancel)
                .ConfigureAwait(false);

            // The description joins number and name and trims the result, so a missing part leaves
            // no stray space: number "P-12" with a null name gives "P-12", and a null number with
            // name "Road" gives "Road".
            return itemsCount.Select(c => GetConflict((c.Number + " " + c.Name).Trim(), c.Modified, c.Conflict, c.Id)).ToList();
        }

        /// <summary>
        /// Builds a Conflict from one row; the description, date and sync-record id are always set,
        /// while the HTTP fields stay null unless the JSON is non-empty.
        /// </summary>
        private static Conflict GetConflict(string description, DateTime date, string json, Guid projectSyncInfoId)
        {
            var conflict = new Conflict
            {
                Description = description,
                Date = date,
                ProjectSyncInfoId = projectSyncInfoId
            };

            // The query has already excluded null conflicts, but an empty string can still reach
            // here; the model then keeps only its description, date and id.
            if (!string.IsNullOrEmpty(json))
            {
                var httpConflict = new HttpConflict(json);
                conflict.StatusCode = (int)httpConflict.StatusCode;
                conflict.Reason = httpConflict.GetReasonPhrase();
                conflict.Method = httpConflict.Method;
                conflict.Url = httpConflict.Url;

                var errorDetails = httpConflict.FlattenedErrorMessage();
                // Per-field error details become one "Key: Value" line each, such as two entries
                // giving two lines; when there are none, the single top-level error message is
                // used.
                conflict.Error = errorDetails.Any() ? string.Join(Environment.NewLine, errorDetails.Select(c => $"{c.Key}: {c.Value}")) : httpConflict.ErrorMessage;
            }

            return conflict;
        }


    }
}
