using MediatR;
using Misazo.MeldeVan.Application.Budget.Models;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Common.Interfaces;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Budget.Query;

/// <summary>
/// Asks for the budget's cost calculations to be loaded into the given budget instance.
/// </summary>
public record LoadCalculations(Domain.Entities.Budget Budget) : IRequest;
