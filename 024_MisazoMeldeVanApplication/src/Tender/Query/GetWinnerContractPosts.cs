/*
 * Lists, for one project and addition, the contract tenders that have a subcontractor with a
 * winning offer revision, projected in the database into flat posts.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.Tender.Query;

public record GetWinnerContractPosts(Guid ProjectId, Guid? AdditionId) : IRequest<List<ContractPost>>;

public class GetWinnerContractPostsHandler(IApplicationDbContext db) : IRequestHandler<GetWinnerContractPosts, List<ContractPost>>
{
    public Task<List<ContractPost>> Handle(GetWinnerContractPosts request, CancellationToken cancel)
    {
        // Rows come from subcontractors, not tenders, so a tender with several winning
        // subcontractors yields several posts with the same TenderId, and CustomerName is null
        // when a subcontractor has no customer.
        return db.Subcontractor.Where(
                    c => c.Tender.ProjectId == request.ProjectId
                        && c.Tender.AdditionId == request.AdditionId
                        && c.OfferRevision.Any(p => p.IsWinner)
                        && c.Tender.TenderType == TenderType.Contract)
                .Select(c => new ContractPost
                {
                    TenderId = c.TenderId,
                    TenderName = c.Tender.Name,
                    TenderNr = c.Tender.SequenceNr.ToString(),
                    CustomerName = c.Customer != null ? c.Customer.Name : null
                })
                .ToListAsync(cancel);
    }
}
