using MediatR;
using System.ComponentModel.DataAnnotations;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.OutgoingInvoice.Query;

/// <summary>
/// Returnerer alle faktureringsplaner for et prosjekt
/// </summary>
/// <param name="ProjectId">Prosjektets ID</param>
public record GetInvoicingPlans([Required] Guid ProjectId) : IRequest<List<InvoicingPlan>>;

/// <summary>
/// Handler for <see cref="GetInvoicingPlans"/>-query som returnerer resultatet i en <see cref="List{T}"/> av <see cref="InvoicingPlan"/>.
/// </summary>
public class GetInvoicingPlansHandler : IRequestHandler<GetInvoicingPlans, List<InvoicingPlan>>
{
    /// <summary>
    /// Only read; the handler adds no tracking options of its own.
    /// </summary>
    private IApplicationDbContext Db;

    /// <summary>
    /// Konstruktør
    /// </summary>
    /// <param name="db">DbContext</param>
    public GetInvoicingPlansHandler(IApplicationDbContext db) =>
        Db = db;

    /// <inheritdoc />
    public Task<List<InvoicingPlan>> Handle(GetInvoicingPlans request, CancellationToken cancel) =>
        Db.InvoicingPlan
            .Where(c => c.ProjectId == request.ProjectId)
            .OrderBy(c => c.Period)
            .ToListAsync(cancel);
}
