using MediatR;
using Misazo.MeldeVan.Domain.Custom;

namespace Misazo.MeldeVan.Application.Budget.Query;

/// <summary>
/// Request pro vyhodnocení položek importu rozpočtu a porovnání aktuálních hodnot v aplikaci
/// </summary>
public record EvaluateImportItems(
    Guid ProjectId, 
    Guid? AdditionId, 
    IList<BudgetImportItem> ImportItems, 
    string[] Identities 
) : IRequest;
