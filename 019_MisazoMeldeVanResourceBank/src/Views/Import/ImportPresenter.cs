/*
 * Connects the import view to the application layer. The constructor hands the view an
 * ImportViewCommand whose delegates are this presenter's private methods, and each of those sends
 * a MediatR request or publishes an event. Reloading the resource bank ignores the bank id passed
 * in and only publishes a ReloadResourceBankArgs event. An import sends one ImportResources
 * request and raises a budget reload only when the handler reports changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MediatR;
using Microsoft.OpenApi;
using Misazo.MeldeVan.Application.Resource.Command;
using Misazo.MeldeVan.Application.Resource.Query;
using Misazo.MeldeVan.Application.UserDefinedSchema.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls.Excel;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.ResourceBank.Views.ImportMapping;
using ResourceBankEntity = Misazo.MeldeVan.Domain.Entities.ResourceBank;
using ImportResources = Misazo.MeldeVan.Application.Resource.Command.ImportResources;

namespace Misazo.MeldeVan.ResourceBank.Views.Import;

using ResourceGroup = Misazo.MeldeVan.Domain.Entities.ResourceGroup;

public class ImportPresenter : Presenter<IImportView>
{
    private readonly ImportMappingFactory _importMappingFactory;
    private readonly IEventAggregator _events;
    private readonly IMediator _mediator;

    public ImportPresenter(IImportView view, ImportMappingFactory importMappingFactory, IEventAggregator events, IMediator mediator) : base(view)
    {
        // Fields are set before the command is handed to the view, so the method groups it holds
        // already see them.
        _importMappingFactory = importMappingFactory;
        _events = events;
        _mediator = mediator;
        View.WithCommand(new ImportViewCommand(ImportAsync,
                                               SaveResourceGroupAsync,
                                               GetImportMappingView,
                                               _ => events.Publish(new ReloadResourceBankArgs()),
                                               GetResourceBanksAsync,
                                               GetResourceSchemaAsync));
    }

    private async Task ImportAsync(SpreadsheetMapping[] identifiers, SpreadsheetMapping[] mappedProperties, ResourceGroup group, Domain.Entities.Resource[] resources, bool add, bool update, bool delete)
    {
        var uniqueIdentifiers = identifiers.Select(c => c.PropertyName).ToArray();
        // Dynamic mappings are dropped from the included properties, but the identifiers are kept
        // whole; mappings Name, Cost and a dynamic X give ["Name", "Cost"].
        var includedProperties = mappedProperties.Where(c => !c.IsDynamic).Select(c => c.PropertyName).ToArray();
        var hasChanges = await _mediator.Send(new ImportResources(uniqueIdentifiers, includedProperties, group, resources, add, update, delete));
        // When the handler reports no changes, no reload event goes out, so an import that alters
        // nothing leaves the budget as it was loaded.
        if (hasChanges)
            _events.Publish(new ReloadBudgetArgs { PreventPeripheryLoading = false });
    }

    private Task SaveResourceGroupAsync(ResourceGroup resourceGroup) => _mediator.Send(new SaveResourceGroup(resourceGroup));

    /// <summary>
    /// The factory is invoked on each call, and only the View of what it returns is passed on.
    /// </summary>
    private IImportMappingView GetImportMappingView() => _importMappingFactory().View;

    private Task<List<ResourceBankEntity>> GetResourceBanksAsync() => _mediator.Send(new GetImportingResourceBanks());

    private Task<IOpenApiSchema> GetResourceSchemaAsync() => _mediator.Send(new GetCachedUserDefinedSchema(UserDefinedFieldType.Resource));
}
