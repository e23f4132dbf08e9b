/*
 * Handles a SyncPostNrSchema request by loading the schema for the project and addition through
 * the GetPostNrSchema handler. It then switches the sequence-number flags on from the request, or
 * recomputes them from Budget rows, and can rebuild chapter levels from PostnrChapter rows before
 * serializing, tracking and saving the schema.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using System.Linq;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.Budget.Command {

	public class SyncPostNrSchemaHandler : IRequestHandler<SyncPostNrSchema, bool> {

		public SyncPostNrSchemaHandler(IApplicationDbContext db, IRequestHandler<GetPostNrSchema, Domain.Entities.PostNrSchema> getPostNrSchema) {
			_db = db;
			_getPostNrSchema = getPostNrSchema;
		}


		public async Task<bool> Handle(SyncPostNrSchema request, CancellationToken cancel) {

			var schema = await _getPostNrSchema.Handle(new GetPostNrSchema(request.ProjectId, request.AdditionId), cancel).ConfigureAwait(false);

			if(request.HasSequenceNr1) {
				schema.SequenceNr1.IsActive = true;
			}

			if(request.HasSequenceNr2) {
				schema.SequenceNr2.IsActive = true;
			}

			// This overrides the flags set above, so they can also turn false. SequenceNr1 is
			// active whenever SequenceNr2 is, and its own query runs only when SequenceNr2 is
			// inactive.
			if(request.CheckBudget) {
				schema.SequenceNr2.IsActive = await _db.Budget
					.Where(c => c.ProjectId == request.ProjectId && c.AdditionId == request.AdditionId && !string.IsNullOrEmpty(c.SequenceNr2))
					.AnyAsync(cancel).ConfigureAwait(false);

				schema.SequenceNr1.IsActive = schema.SequenceNr2.IsActive
					|| await _db.Budget
						.Where(c => c.ProjectId == request.ProjectId && c.AdditionId == request.AdditionId && !string.IsNullOrEmpty(c.SequenceNr1))
						.AnyAsync(cancel).ConfigureAwait(false);
			}

			if(request.CheckChapters) {

				// Picks one type per level: rows sorted by Created are grouped by Level, grouping
				// keeps that order, and Last() takes the newest row's PostnrType. For example,
				// level-1 rows created A then B give B's type.
				var order = (await _db.PostnrChapter
					.Where(p => p.ProjectId == request.ProjectId && p.AdditionId == request.AdditionId)
					.OrderBy(p => p.Created)
					.Select(p => new Domain.Entities.PostnrChapter() { PostnrType = p.PostnrType, Path = p.Path })
					.ToListAsync(cancel).ConfigureAwait(false))
					.GroupBy(p => p.Level)
					.OrderBy(p => p.Key)
					.Select(p => p.Last().PostnrType)
					.ToArray();

				// Levels are 1-based: two entries give levels 1 and 2 set from order[0] and
				// order[1].
				schema.SyncChapterLevels(order.Length);
				for(int i = 0; i < order.Length; i++) {
					schema.GetChapterLevel(i + 1).PostnrType = order[i];
				}
			}

			schema.SaveToJson();
			_db.Track<Domain.Entities.PostNrSchema>(schema);

			return await _db.SaveChangesAsync(cancel).ConfigureAwait(false) > 0;
		}

		private IApplicationDbContext _db;
		private IRequestHandler<GetPostNrSchema, Domain.Entities.PostNrSchema> _getPostNrSchema;
	}
}
