/*
 * A MediatR request with no response value, carrying an array of additions and an IncludeInvoiced
 * flag that defaults to false.
 */
using MediatR;

namespace Misazo.MeldeVan.Application.Budget.Query;

using Misazo.MeldeVan.Domain.Entities;

public record FillAdditionsWithBudgetData(Addition[] Additions, bool IncludeInvoiced = false) : IRequest;
