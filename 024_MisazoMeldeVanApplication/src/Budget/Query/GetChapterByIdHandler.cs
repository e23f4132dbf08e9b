/*
 * Loads one chapter by its Id through a MediatR request.
 */
using MediatR;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;
using Microsoft.EntityFrameworkCore;

namespace Misazo.MeldeVan.Application.Budget.Query
{
    public class GetChapterByIdHandler : IRequestHandler<GetChapterById, PostnrChapter>
    {
        private IApplicationDbContext context;
        public GetChapterByIdHandler(IApplicationDbContext db)
        {
            context = db;
        }

        public Task<PostnrChapter> Handle(GetChapterById request, CancellationToken cancel)
        {
            // FirstAsync throws InvalidOperationException when no chapter has this Id, rather than
            // returning null.
            return context.PostnrChapter.Where(c => c.Id == request.ChapterId).FirstAsync(cancel);
        }
    }
}
