using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Budget.Query;

/// <summary>
/// Request with no result; the handler is expected to work on the given budget: it asks for the
/// budget's cost calculations to be loaded into the given budget instance.
/// </summary>
public record LoadCalculations(Misazo.MeldeVan.Domain.Entities.Budget Budget) : IRequest;
