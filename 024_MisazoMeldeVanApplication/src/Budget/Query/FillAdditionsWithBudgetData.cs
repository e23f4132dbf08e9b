using MediatR;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Budget.Query;

/// <summary>
/// MediatR request with no response; IncludeInvoiced defaults to false when omitted.
/// </summary>
public record FillAdditionsWithBudgetData(Addition[] Additions, bool IncludeInvoiced = false) : IRequest;
