/*
 * Loads a project's revisions for one addition in creation order. Each revision entity is
 * annotated with its one-based position and with flags for whether its XML and its schema
 * validation errors are present.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Budget.Query
{
    public record GetRevisions(Guid ProjectId, Guid? AdditionId) : IRequest<List<Revision>>;

    public class GetRevisionsHandler(IApplicationDbContext db) : IRequestHandler<GetRevisions, List<Revision>>
    {
        public async Task<List<Revision>> Handle(GetRevisions request, CancellationToken cancel)
        {

            // The two flags are computed as null checks inside the same query, so the XML and the
            // error text are not returned with each revision.
            var r = (await db.Revision
                .Where(c => c.ProjectId == request.ProjectId && c.AdditionId == request.AdditionId)
                .OrderBy(p => p.Created)
                .Select(c => new
                {
                    Revision = c,
                    HasXml = c.RevisionXml.Xml != null,
                    HasXmlErrors = c.RevisionXml.SchemaValidationErrors != null
                })
                .ToListAsync(cancel)
                .ConfigureAwait(false));

            for (var i = 0; i < r.Count; i++)
            {
                // The position comes from the creation-time ordering above. With three revisions,
                // the oldest gets 1 and the newest gets 3. The numbers count only revisions of
                // this project and addition.
                r[i].Revision.SequenceNr = i + 1;
                // The flags are copied from the projection onto the entity, because they are not
                // read with the entity itself.
                r[i].Revision.HasXml = r[i].HasXml;
                r[i].Revision.HasXmlErrors = r[i].HasXmlErrors;
            }

            return r.Select(c => c.Revision).ToList();
        }
    }
}
