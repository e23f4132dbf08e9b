using MediatR;
using Microsoft.EntityFrameworkCore;
using System.Diagnostics.CodeAnalysis;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Standard.Command;

/// <summary>
/// TryRestoreBudgetSourceWorkCode request command
/// </summary>
/// <remarks>
/// Constructor
/// </remarks>
/// <param name="Budget"></param>
public record TryRestoreBudgetSourceWorkCode(Domain.Entities.Budget Budget) : IRequest;

/// <summary>
/// TryRestoreBudgetSourceWorkCodeHandler handler, handles <see cref="TryRestoreBudgetSourceWorkCode"/>
/// </summary>
/// <param name="db"></param>
/// <param name="codeLookup"></param>
/// <param name="workCodeMatcher"></param>
public class TryRestoreBudgetSourceWorkCodeHandler(IApplicationDbContext db, ISourceWorkCodeLookup codeLookup, IWorkCodeMatcher workCodeMatcher) : IRequestHandler<TryRestoreBudgetSourceWorkCode>
{
    public async Task Handle(TryRestoreBudgetSourceWorkCode request, CancellationToken cancel)
    {
        // Nothing is done when the budget is null, already has a source code, or lacks a standard
        // or work code.
        if (request.Budget?.SourceWorkCode != null ||
            request.Budget?.Standard == null ||
            request.Budget?.WorkCode == null) return;

        // A direct lookup is tried first; the database search below runs only when it finds
        // nothing.
        var standardsCode = codeLookup.Lookup(request.Budget.WorkCode);
        if (standardsCode == null)
        {
            // Only installed standards with the same type and revision as the budget's standard
            // are considered, and the first one found is used.
            var std = Domain.Entities.Standard.Create(request.Budget.Standard);

            // Get the standard matching the standard and version on the budget
            var standardId = await db.Standard.Where(c => c.Type == std.Type && c.Revision == std.Revision && c.Installed).Select(c => (Guid?)c.Id).FirstOrDefaultAsync(cancel).ConfigureAwait(false);
            if (standardId == null) return;

            // Get the work codes associated with that standard
            var standardWorkCodes = await db.WorkCode.Where(c => c.StandardId == standardId.Value).Select(c => c.Code).ToListAsync(cancel).ConfigureAwait(false);

            // Find a work code that matches the budgets work code, take first
            standardsCode = standardWorkCodes.FirstOrDefault(c => workCodeMatcher.IsMatch(request.Budget.WorkCode, c));
        }

        // The budget is saved only when a code was found; otherwise it is left unchanged.
        if (standardsCode != null)
        {
            request.Budget.SourceWorkCode = standardsCode;
            db.Track(request.Budget);
            await db.SaveChangesAsync(cancel).ConfigureAwait(false);
        }
    }
}
