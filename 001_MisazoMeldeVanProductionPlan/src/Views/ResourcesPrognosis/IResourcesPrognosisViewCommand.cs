/*
 * Defines the actions the resources prognosis view can request: printing, reading the project name
 * and number, and loading plan calculations. Each member has a default body that returns a
 * completed task, empty text or a result with an empty list.
 */
using DevExpress.Drawing.Printing;
using DevExpress.XtraPrinting;
using Misazo.MeldeVan.Application.ProductionPlan.Models;
using Misazo.MeldeVan.Application.ProductionPlan.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.ProductionPlan.Views.ResourcesPrognosis;

[DelegatingContractImplementation]
public interface IResourcesPrognosisViewCommand : ICommand
{
    Task PrintAsync(PrintableComponentLink link, DXPaperKind paperSize) => Task.CompletedTask;

    string GetProjectName() => string.Empty;

    string GetProjectNumber() => string.Empty;

    Task<GetPlanCalculationsResult> GetPlanCalculationsAsync(bool reload = false) => Task.FromResult(new GetPlanCalculationsResult(new List<PlanCalculation>()));
}
