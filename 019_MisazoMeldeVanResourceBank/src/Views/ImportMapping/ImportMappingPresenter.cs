/*
 * Supplies the backing logic for the import mapping view and hands it to the view as a
 * delegate-based command at construction. Template saving, soft deletion and listing are sent as
 * requests through the mediator. Column mappings are built from seven fixed resource fields,
 * followed by one optional mapping per property in the cached user-defined resource schema. A new
 * template stores the serialized identity columns of those mappings as its map and is saved before
 * it is returned.
 */
using MediatR;
using Microsoft.OpenApi;
using Misazo.MeldeVan.Application.Resource.Query;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.Application.UserDefinedSchema.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls.Excel;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Json;
using Misazo.MeldeVan.ResourceBank.Models;
using Resources = Misazo.MeldeVan.ResourceBank.Properties.Resources;

namespace Misazo.MeldeVan.ResourceBank.Views.ImportMapping;

public class ImportMappingPresenter : Presenter<IImportMappingView>
{
    private readonly IMediator _mediator;
    private readonly IJsonSerializer _jsonSerializer;

    public ImportMappingPresenter(IImportMappingView view, IMediator mediator, IJsonSerializer jsonSerializer)
        : base(view)
    {
        _mediator = mediator;
        _jsonSerializer = jsonSerializer;

        // Each callback is a method of this presenter, so calls the view makes through the command
        // run with this instance's mediator and serializer.
        View.WithCommand(new ImportMappingViewCommand(
            GetResourceMappingsAsync,
            SaveTemplateAsync,
            DeleteTemplateAsync,
            CreateTemplateAsync,
            GetTemplatesAsync,
            SerializeTemplate,
            DeserializeTemplate
        ));
    }

    private Task SaveTemplateAsync(ResourceSpreadsheetMapping mapping)
    {
        return _mediator.Send(new Save(mapping));
    }

    private Task DeleteTemplateAsync(ResourceSpreadsheetMapping mapping)
    {
        // Sends a soft-delete request rather than a save, so the template is removed through the
        // mediator.
        return _mediator.Send(new SoftDelete(mapping));
    }

    private async Task<List<SpreadsheetMapping>> GetResourceMappingsAsync()
    {
        // ArticleNr and Name are the fixed mappings marked as identity; ShortName, MarkupPercent
        // and NobbNr are marked optional.
        var mappings = new List<SpreadsheetMapping>
        {
            SpreadsheetMapping.Create<Resource>(c => c.ArticleNr).WithLabel(Resources.ArticleNr).WithIdentity(),
            SpreadsheetMapping.Create<Resource>(c => c.Name).WithLabel(Resources.Name).WithIdentity(),
            SpreadsheetMapping.Create<Resource>(c => c.ShortName).WithLabel(Resources.ShortName).WithOptional(),
            SpreadsheetMapping.Create<Resource>(c => c.UnitName).WithLabel(Resources.Unit),
            SpreadsheetMapping.Create<Resource>(c => c.UnitCost).WithLabel(Resources.UnitCost),
            SpreadsheetMapping.Create<Resource>(c => c.MarkupPercent).WithLabel(Resources.MarkupPercent).WithOptional(),
            SpreadsheetMapping.Create<Resource>(c => c.NobbNr).WithLabel(Resources.NOBBNr).WithOptional()
        };

        // User-defined mappings are appended after the fixed ones, so the fixed columns keep their
        // positions at the start of the list.
        var schema = await _mediator.Send(new GetCachedUserDefinedSchema(UserDefinedFieldType.Resource));
        AddUserDefinedProperties(mappings, schema);

        return mappings;
    }

    private async Task<ResourceSpreadsheetMapping> CreateTemplateAsync(string? templateName, Guid? resourceBankId)
    {
        // A null name stays null, and surrounding whitespace is trimmed, for example "  Prices "
        // becomes "Prices".
        var template = new ResourceSpreadsheetMapping
        {
            Id = Guid.CreateVersion7(),
            TemplateName = templateName?.Trim(),
            Map = _jsonSerializer.Serialize(await GetDefaultTemplateAsync()),
            ResourceBankId = resourceBankId ?? Misazo.MeldeVan.Domain.Entities.ResourceBank.GlobalResourceBankId
        };

        // Saved through the mediator before it is returned, so the caller receives a template that
        // has already been sent for storage.
        await SaveTemplateAsync(template);
        return template;
    }

    private Task<List<ResourceSpreadsheetMapping>> GetTemplatesAsync()
    {
        return _mediator.Send(new GetResourceSpreadsheetMappings());
    }

    private static void AddUserDefinedProperties(List<SpreadsheetMapping> mappings, IOpenApiSchema schema)
    {
        var userDefinedProperties = schema.GetTypedProperties();

        // Each user-defined property becomes a dynamic mapping that uses the property's name and
        // type and is labelled with its title.
        foreach (var c in userDefinedProperties)
        {
            var mapping = SpreadsheetMapping
                .CreateDynamic<Resource>(c.Name, c.Type)
                .WithLabel(c.Title)
                .WithOptional();

            mappings.Add(mapping);
        }
    }

    private async Task<ResourceTemplate> GetDefaultTemplateAsync()
    {
        // Rebuilds the full mapping list, which includes a schema request, and keeps the property
        // names of identity mappings; from the fixed list these are ArticleNr and Name.
        var identities = (await GetResourceMappingsAsync())
            .Where(c => c.IsIdentity)
            .Select(c => c.PropertyName)
            .ToList();

        return new ResourceTemplate
        {
            Identities = identities
        };
    }

    private string SerializeTemplate(ResourceTemplate template)
    {
        return _jsonSerializer.Serialize(template);
    }

    private ResourceTemplate DeserializeTemplate(string json)
    {
        // If deserialization fails, an empty template is returned instead of an error, so callers
        // cannot tell bad JSON from an empty template.
        var (success, result) = _jsonSerializer.TryDeserialize<ResourceTemplate>(json);
        return success ? result : new ResourceTemplate();
    }
}
