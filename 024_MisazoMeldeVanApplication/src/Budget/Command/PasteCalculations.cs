/*
 * Defines the request that pastes calculations into a budget post under a group, with the project
 * and resource tree it needs, and a result flag that tells the caller to reload the resource bank.
 */
using MediatR;

using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Application.Budget.Command;

public record PasteCalculations(ResourceTree ResourceTree, Misazo.MeldeVan.Domain.Entities.Budget Budget, IReadonlyProject Project, List<Calculation> Calculations, CalculationGroup Group) : IRequest<PasteCalculationsResult>;

public class PasteCalculationsResult
{
  public bool ReloadResourceBank { get; set; }
}
