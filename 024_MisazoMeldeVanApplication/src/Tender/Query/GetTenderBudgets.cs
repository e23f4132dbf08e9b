using MediatR;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Tender.Query;

/// <summary>
/// Get list of budgets for tender
/// </summary>
/// <param name="TenderId">Tender unique identifier</param>
public record GetTenderBudgets(Guid TenderId) : IRequest<List<TenderBudget>>;
