/*
 * Presents the budget import mapping view and gives it a command whose operations are this class's
 * private methods. Those methods send queries and saves through the mediator and convert templates
 * to and from JSON through the serializer. The column mappings are a fixed set of budget item
 * fields followed by the user-defined budget fields from a cached schema. Creating a template
 * first builds those mappings to find the identity columns, stores them in the template's
 * serialized map, and saves the template before returning it.
 */
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Application.UserDefinedSchema.Query;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls.Excel;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Module.Models;
using Microsoft.OpenApi;
using Misazo.MeldeVan.Module.Properties;
using Misazo.MeldeVan.Json;
using MediatR;

namespace Misazo.MeldeVan.Module.Views.Budgeting.ImportMapping;

public class ImportMappingPresenter : Presenter<IImportMappingView>
{
    private readonly IMediator _mediator;
    private readonly IJsonSerializer _jsonSerializer;

    public ImportMappingPresenter(IImportMappingView view, IMediator mediator, IJsonSerializer jsonSerializer)
        : base(view)
    {
        _mediator = mediator;
        _jsonSerializer = jsonSerializer;
        // The delegates are passed in the order the command's constructor takes them, which
        // matches the interface's member order.
        View.WithCommand(new ImportMappingViewCommand(GetBudgetMappingsAsync, SaveTemplateAsync, DeleteTemplateAsync,
            GetTemplatesAsync, CreateTemplateAsync, SerializeTemplate, DeserializeTemplate));
    }
    
    private async Task SaveTemplateAsync(BudgetSpreadsheetMapping mapping)
        => await _mediator.Send(new Save(mapping));

    private Task DeleteTemplateAsync(BudgetSpreadsheetMapping mapping)
        => _mediator.Send(new SoftDelete(mapping));

    private async Task<List<SpreadsheetMapping>> GetBudgetMappingsAsync()
    {
        // PostNr is the only column here marked as an identity. The last three columns may be left
        // unmapped, while the first four carry no optional flag.
        var mappings = new List<SpreadsheetMapping>
        {
            SpreadsheetMapping.Create<BudgetImportItem>(c => c.PostNr)
                .WithLabel(Resources.PostNr)
                .WithIdentity(true),
            SpreadsheetMapping.Create<BudgetImportItem>(c => c.Description)
                .WithLabel(Resources.Description),
            SpreadsheetMapping.Create<BudgetImportItem>(c => c.Quantity)
                .WithLabel(Resources.Quantity),
            SpreadsheetMapping.Create<BudgetImportItem>(c => c.UnitName)
                .WithLabel(Resources.Unit),
            SpreadsheetMapping.Create<BudgetImportItem>(c => c.UnitPrice)
                .WithLabel(Resources.UnitPrice)
                .WithOptional(true),
            SpreadsheetMapping.Create<BudgetImportItem>(c => c.ExternalNotes)
                .WithLabel(Resources.ExternalNotes)
                .WithOptional(true),
            SpreadsheetMapping.Create<BudgetImportItem>(c => c.InternalNotes)
                .WithLabel(Resources.Notes)
                .WithOptional(true)
        };

        // User-defined fields are added after the fixed ones, so they always follow them in the
        // list.
        var schema = await _mediator.Send(new GetCachedUserDefinedSchema(UserDefinedFieldType.Budget));
        AddUserDefinedProperties(mappings, schema);

        return mappings;
    }

    private Task<List<BudgetSpreadsheetMapping>> GetTemplatesAsync()
    {
        return _mediator.Send(new GetBudgetSpreadsheetMappings());
    }

    private async Task<BudgetSpreadsheetMapping> CreateTemplateAsync(string templateName)
    {
        // This rebuilds the whole mapping list, including the schema query, only to read which
        // columns are identities. From the fixed list that is just the PostNr mapping, plus any
        // dynamic mapping that is flagged as an identity.
        var identities = (await GetBudgetMappingsAsync())
            .Where(c => c.IsIdentity)
            .Select(c => c.PropertyName)
            .ToList();
        var template = new BudgetSpreadsheetMapping
        {
            Id = Guid.CreateVersion7(),
            TemplateName = templateName?.Trim(),
            Map = _jsonSerializer.Serialize(new BudgetTemplate()
            {
                Identities = identities
            })
        };

        // The template is sent to Save before it is returned, so the caller never gets one that
        // has not been saved.
        await SaveTemplateAsync(template);
        return template;
    }

    private string SerializeTemplate(BudgetTemplate template) 
        => _jsonSerializer.Serialize(template);

    /// <summary>
    /// JSON that fails to deserialize yields an empty template instead of throwing.
    /// </summary>
    private BudgetTemplate DeserializeTemplate(string json)
        => _jsonSerializer.TryDeserialize<BudgetTemplate>(json) is (true, var template)
            ? template
            : new BudgetTemplate();

    private static void AddUserDefinedProperties(List<SpreadsheetMapping> mappings, IOpenApiSchema schema)
    {
        foreach (var prop in schema.GetTypedProperties())
        {
            // Each schema property becomes a dynamic mapping keyed by its name and type, then
            // labelled with its title.
            var mapping = SpreadsheetMapping.CreateDynamic<BudgetImportItem>(prop.Name, prop.Type);
            mapping.Label = prop.Title;
            // make all user-defined field mappings allow optional mapping so that they're
            // possible to use without always having to supply values in the import file.
            mapping.IsOptional = true;
            mappings.Add(mapping);
        }
    }
}
