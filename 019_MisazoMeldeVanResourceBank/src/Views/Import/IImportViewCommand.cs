/*
 * Declares the command contract for the import view with default bodies, so an implementer
 * inherits harmless results for any member it leaves out. The two save-style tasks complete at
 * once, the reload does nothing, and the bank and schema queries yield an empty list and an empty
 * OpenApiSchema. The mapping view is built over a command that has no dependencies.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.OpenApi;
using Misazo.MeldeVan.Application.Resource.Command;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls.Excel;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.ResourceBank.Views.ImportMapping;
using ResourceBankEntity = Misazo.MeldeVan.Domain.Entities.ResourceBank;
using ImportResources = Misazo.MeldeVan.Application.Resource.Command.ImportResources;

namespace Misazo.MeldeVan.ResourceBank.Views.Import;

using ResourceGroup = Misazo.MeldeVan.Domain.Entities.ResourceGroup;

[DelegatingContractImplementation]
public interface IImportViewCommand : ICommand
{
    public async Task ImportAsync(SpreadsheetMapping[] identifiers, SpreadsheetMapping[] mappings, ResourceGroup group, Domain.Entities.Resource[] resources, bool add, bool update, bool delete)
    {
        await Task.CompletedTask;
    }

    public async Task SaveResourceGroupAsync(ResourceGroup resourceGroup)
    {
        await Task.CompletedTask;
    }

    public IImportMappingView GetImportMappingView()
    {
        // All seven constructor arguments are null, so the command behind this view has no
        // services to call.
        return new ImportMappingView(new ImportMappingViewCommand(null!, null!, null!, null!, null!, null!, null!));
    }

    public void ReloadResourceBank(Guid resourceBankId) { }

    public Task<List<ResourceBankEntity>> GetResourceBanksAsync()
    {
        return Task.FromResult(new List<ResourceBankEntity>());
    }

    public Task<IOpenApiSchema> GetResourceSchemaAsync()
    {
        return Task.FromResult<IOpenApiSchema>(new Microsoft.OpenApi.OpenApiSchema());
    }
}
