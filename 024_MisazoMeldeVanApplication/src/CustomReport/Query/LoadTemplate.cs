/*
 * Fills in a template's Document on demand. When the passed template has no content, only the
 * Document column of the row with the same Id is read and assigned, and AcceptChanges is then
 * called on the template. A template that already carries content causes no query.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.CustomReport.Query;

public record LoadTemplate(DocumentTemplate Template) : IRequest;

public class LoadTemplateHandler : IRequestHandler<LoadTemplate>
{
    private readonly IApplicationDbContext _db;

    public LoadTemplateHandler(IApplicationDbContext db)
    {
        _db = db;
    }

    public async Task Handle(LoadTemplate request, CancellationToken cancel)
    {
        var template = request.Template;

        if (template is { Document: null })
        {
            var query = _db.DocumentTemplate.Where(p => p.Id == request.Template.Id)
                           .Select(p => p.Document);

            var document = await query.FirstOrDefaultAsync(cancel)
                                      .ConfigureAwait(continueOnCapturedContext: false);

            // No matching row, or a stored null, leaves the template unchanged.
            if (document != null)
            {
                request.Template.Document = document;
                request.Template.AcceptChanges();
            }
        }
    }
}
