/*
 * Completes a work code's details on demand. For a not-yet-loaded work code of a non-custom
 * standard, it reads the full row, copies the description, under-text, quantity rule and JSON
 * variables, then loads the document list without its content; IsLoaded prevents repeat loads.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Json;

namespace Misazo.MeldeVan.Application.Standard.Query;

public record LoadWorkCode(WorkCode WorkCode) : IRequest
{

}

public class LoadWorkCodeHandler : IRequestHandler<LoadWorkCode>
{
    private IApplicationDbContext _db;
    private IJsonSerializer _jsonSerializer;

    public LoadWorkCodeHandler(IApplicationDbContext db, IJsonSerializer jsonSerializer)
    {
        _db = db;
        _jsonSerializer = jsonSerializer;
    }
    public async Task Handle(LoadWorkCode request, CancellationToken cancel)
    {
        // Custom standards are skipped because LoadStandardHandler already loads their full
        // entities. WorkCode.Standard must be set, as LoadStandardHandler does.
        if (request.WorkCode.IsLoaded == false && request.WorkCode.Standard.IsCustom == false)
        {
            // The synchronous Single throws if no row, or more than one row, has this id.
            var r = _db.WorkCode.Single(p => p.Id == request.WorkCode.Id);
            request.WorkCode.Description = r.Description;
            request.WorkCode.UnderText = r.UnderText;
            request.WorkCode.QuantityRule = r.QuantityRule;
            request.WorkCode.IsLoaded = true;

            // Null or empty Variables leaves WorkCodeVariables as it was.
            if (!String.IsNullOrEmpty(r.Variables))
            {
                request.WorkCode.WorkCodeVariables = _jsonSerializer.Deserialize<List<Domain.Custom.WorkCodeVariable>>(r.Variables);
            }

            // The projection leaves out the Document bytes; GetWorkCodeDocumentStream fetches them
            // by document id.
            request.WorkCode.WorkCodeDocument = await _db.WorkCodeDocument.Where(c => c.WorkCodeId == request.WorkCode.Id)
                                                         .Select(c => new Domain.Entities.WorkCodeDocument()
                                                         {
                                                             Id = c.Id,
                                                             WorkCodeId = c.WorkCodeId,
                                                             SequenceNr = c.SequenceNr
                                                         })
                                                         .ToListAsync(cancel)
                                                         .ConfigureAwait(false);
        }
    }
}
