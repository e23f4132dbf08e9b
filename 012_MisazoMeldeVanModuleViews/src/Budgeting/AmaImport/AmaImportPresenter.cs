/*
 * Connects an AMA import view to the mediator and the event aggregator. The constructor gives the
 * view a command object whose delegates point back at this presenter's private methods, so the
 * view drives each step. The project id and the optional addition id are fixed at construction and
 * reused by the import and reload steps. Importing sends one ImportBudgetAma command when there
 * are items, and the schema lookup asks the mediator for the cached budget schema.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MediatR;
using Microsoft.OpenApi;
using Misazo.MeldeVan.Application.Budget.Command;
using Misazo.MeldeVan.Application.UserDefinedSchema.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Module.Views.Budgeting.AmaImportMapping;
using Misazo.MeldeVan.Text;

namespace Misazo.MeldeVan.Module.Views.Budgeting.AmaImport;

/// <summary>
/// Presenter class
/// </summary>
public class AmaImportPresenter : Presenter<IAmaImportView>
{
    private readonly Guid _projectId;
    /// <summary>
    /// Null when no addition applies; it is passed unchanged into the import command.
    /// </summary>
    private readonly Guid? _additionId;
    private readonly IEventAggregator _events;
    private readonly IMediator _mediator;
    private readonly AmaImportMappingFactory _amaImportMappingFactory;

    public AmaImportPresenter(
        Guid projectId,
        Guid? additionId,
        IAmaImportView view,
        IEventAggregator events,
        IMediator mediator,
        AmaImportMappingFactory amaImportMappingFactory,
        IRichTextControllerFactory richTextFactory)
        : base(view)
    {
        _projectId = projectId;
        _additionId = additionId;
        _events = events;
        _mediator = mediator;
        _amaImportMappingFactory = amaImportMappingFactory;

        // The view receives delegates, not the presenter itself; the rich text factory is captured
        // by a lambda instead of being stored in a field.
        View.WithCommand(new AmaImportViewCommand(
            getImportMappingView: GetImportMappingView,
            importAsync: ImportAsync,
            raiseBudgetChanged: RaiseBudgetChanged,
            getBudgetSchemaAsync: GetBudgetSchemaAsync,
            getRichTextFactory: () => richTextFactory));
    }

    /// <summary>
    /// Invokes the mapping factory on every call and returns the View of the object it produces.
    /// </summary>
    private IAmaImportMappingView GetImportMappingView() => _amaImportMappingFactory().View;

    private async Task ImportAsync(IList<BudgetImportItem> budgets)
    {
        // An empty list sends no command at all; a null list would throw here when Count is read.
        if (budgets.Count > 0)
        {
            var command = new ImportBudgetAma(_projectId, _additionId, budgets);
            await _mediator.Send(command).ConfigureAwait(false);
        }
    }

    private void RaiseBudgetChanged()
    {
        // Only ProjectId is set, so listeners reload by project and get no addition id.
        var eventArgs = new ReloadBudgetArgs { ProjectId = _projectId };
        _events.Publish(eventArgs);
    }

    private Task<IOpenApiSchema?> GetBudgetSchemaAsync()
    {
        var request = new GetCachedUserDefinedSchema(UserDefinedFieldType.Budget);
        // The mediator's task is returned without awaiting; its result may be null.
        return _mediator.Send(request);
    }
}
