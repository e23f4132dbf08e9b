/*
 * Handles a request to save a logbook entry: a new entry gets a fresh id and, if its log date is
 * unset, the current local time; the entry is then tracked and saved.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Project.Command
{
    public record SaveLogbook(Logbook Logbook) : IRequest;

    public class SaveLogbookHandler : IRequestHandler<SaveLogbook>
    {
        private IApplicationDbContext db;

        public SaveLogbookHandler(IApplicationDbContext db) => this.db = db;

        public Task Handle(SaveLogbook request, CancellationToken cancel)
        {
            // Only new entries are stamped, so existing entries keep their id and date.
            if (request.Logbook.IsAdded())
            {
                request.Logbook.Id = Guid.CreateVersion7();
                // DateTime.MinValue is the default value of an unassigned DateTime.
                if (request.Logbook.LogDate == DateTime.MinValue)
                {
                    request.Logbook.LogDate = DateTime.Now;
                }
            }

            db.Track(request.Logbook);
            return db.SaveChangesAsync(cancel);
        }
    }
}
