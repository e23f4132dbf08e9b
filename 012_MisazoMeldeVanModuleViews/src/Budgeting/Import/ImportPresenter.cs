/*
 * Presents the budget import view by giving it a command whose members are bound to this
 * presenter's private methods. Each of those methods forwards to the mediator or the event
 * aggregator, using the project and the optional addition captured at construction. Importing
 * sends the budget items and then asks for chapters to be regenerated. Evaluation, the schema
 * lookup and the budget reload event each make one call.
 */
using MediatR;
using Misazo.MeldeVan.Application.Budget.Command;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Application.UserDefinedSchema.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Module.Views.Budgeting.ImportMapping;
namespace Misazo.MeldeVan.Module.Views.Budgeting.Import;

public class ImportPresenter : Presenter<IImportView>
{
    private readonly Guid _projectId;
    private readonly Guid? _additionId;
    private readonly ImportMappingFactory _importMappingFactory;
    private readonly IEventAggregator _events;
    private readonly IMediator _mediator;

    public ImportPresenter(Guid projectId, Guid? additionId, IImportView view, ImportMappingFactory importMappingFactory, IEventAggregator events, IMediator mediator)
        : base(view)
    {
        _projectId = projectId;
        _additionId = additionId;
        _importMappingFactory = importMappingFactory;
        _events = events;
        _mediator = mediator;

        // The command is attached in the constructor, so the view can call back as soon as the
        // presenter exists. Each delegate uses the fields set just above.
        View.WithCommand(new ImportViewCommand(ImportAsync, GetImportMappingView, EvaluateAsync, RaiseBudgetChanged, GetBudgetSchemaAsync));
    }

    private async Task ImportAsync(IList<BudgetImportItem> budgets)
    {
        await _mediator.Send(new ImportBudget(_projectId, _additionId, budgets)).ConfigureAwait(false);
        // Chapter regeneration runs only after the import send completes. If the import throws,
        // the exception propagates and regeneration is skipped, while any exception from
        // regeneration itself is caught and discarded.
        try
        {
            await _mediator.Send(new RegenerateChapters(PostnrChapter.WithoutChapterId, _projectId, _additionId)).ConfigureAwait(false);
        }
        catch { }
    }

    private IImportMappingView GetImportMappingView()
        => _importMappingFactory().View;

    private Task EvaluateAsync(List<BudgetImportItem> importItems, string[] identities)
        => _mediator.Send(new EvaluateImportItems(_projectId, _additionId, importItems, identities));

    private void RaiseBudgetChanged()
        => _events.Publish(new ReloadBudgetArgs { ProjectId = _projectId, PreventPeripheryLoading = false });

    private Task<Microsoft.OpenApi.IOpenApiSchema> GetBudgetSchemaAsync()
        => _mediator.Send<Microsoft.OpenApi.IOpenApiSchema>(new GetCachedUserDefinedSchema(UserDefinedFieldType.Budget));
}
