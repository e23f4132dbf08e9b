/*
 * Returns the accompany letter for a project and creates one from a template row when none exists,
 * then flags whether that project's letter is in use. It first looks for a letter with the
 * request's ProjectId. If none is found, it copies Letter1 and Letter2 from a row whose ProjectId
 * is null, assigns a new id, and saves the copy before going on. If there is neither a project
 * letter nor a template, the handler returns null.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.AccompanyLetter.Command;

public class GetOrCreateAccompanyLetterHandler : IRequestHandler<GetOrCreateAccompanyLetter, Domain.Entities.AccompanyLetter>
{
    private readonly IApplicationDbContext _db;

    public GetOrCreateAccompanyLetterHandler(IApplicationDbContext db)
    {
        _db = db;
    }

    public async Task<Domain.Entities.AccompanyLetter> Handle(
        GetOrCreateAccompanyLetter request, CancellationToken cancel)
    {
        var existing = await _db.AccompanyLetter.FirstOrDefaultAsync(c => c.ProjectId == request.ProjectId, cancel).ConfigureAwait(false);

        if (existing == null)
        {
            // The template is any row with a null ProjectId. Only its two letter texts are read,
            // so the template row itself is never attached or changed.
            var template = await _db.AccompanyLetter
                .Where(c => c.ProjectId == null)
                .Select(c => new
                {
                    Letter1 = c.Letter1,
                    Letter2 = c.Letter2
                })
                .FirstOrDefaultAsync(cancel).ConfigureAwait(false);
            
            if (template != null)
            {
                existing = new Domain.Entities.AccompanyLetter
                {
                    Id = Guid.CreateVersion7(),
                    Letter1 = template.Letter1,
                    Letter2 = template.Letter2,
                    ProjectId = request.ProjectId
                };
                _db.Track(existing);
                await _db.SaveChangesAsync(cancel).ConfigureAwait(false);
            }
        }

        if (existing != null)
        {
            // A budget row counts as using the letter only when it belongs to this project, has no
            // AdditionId, has no ExpiredRevNr, and has external notes.
            var isLetterUsed = await _db.Budget.AnyAsync(
                p => p.ProjectId == request.ProjectId &&
                     p.AdditionId == null &&
                     p.ExpiredRevNr == null &&
                     p.HasExternalNotes, cancel).ConfigureAwait(false);
            
            // This flag is set after the save above, so it is not part of that save.
            existing.HasExternalNotes = isLetterUsed;
        }

        return existing;
    }
}
