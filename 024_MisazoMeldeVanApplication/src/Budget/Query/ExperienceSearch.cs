/*
 * MediatR request that returns a list of BudgetExperience for the given budgets, chapter keys and
 * project ids.
 */
using MediatR;
using Misazo.MeldeVan.Application.Budget.Models;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Budget.Query;

public record ExperienceSearch(Guid? ProjectId,List<Domain.Entities.Budget> Budgets, Domain.Entities.Budget Budget, Guid[] ChapterKeys, Guid CurrentProjectId) : IRequest<List<BudgetExperience>>;
