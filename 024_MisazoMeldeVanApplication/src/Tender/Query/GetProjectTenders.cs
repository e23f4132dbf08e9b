using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Tender.Query;

/// <summary>
/// Get list of all project tenders
/// </summary>
/// <param name="ProjectId">Unique project identifier</param>
public record GetProjectTenders(Guid ProjectId) : IRequest<List<ProjectTender>>;

/// <summary>
/// Returns list of all project tenders
/// </summary>
/// <param name="db">Database context</param>
public class GetProjectTendersHandler(IApplicationDbContext db) : IRequestHandler<GetProjectTenders, List<ProjectTender>>
{
	/// <summary>
	/// Handle request
	/// </summary>
	/// <param name="request">Request</param>
	/// <param name="cancel">Cancellation token</param>
	public Task<List<ProjectTender>> Handle(GetProjectTenders request, CancellationToken cancel)
			=> db.ProjectTender.Where(c => c.ProjectId == request.ProjectId).OrderBy(e => e.Amount).ToListAsync(cancel);
}
