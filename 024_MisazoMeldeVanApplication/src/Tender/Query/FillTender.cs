using MediatR;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Tender.Query;

/// <summary>
/// Reads a tender from the database and fills information.
/// </summary>
/// <param name="Tender">The tender to be filled.</param>
public record FillTender(Domain.Entities.Tender Tender) : IRequest;
