/*
 * Feeds the spreadsheet mapping view its data operations by wiring private methods into a command
 * object when the presenter is built. Template listing, saving and deletion are sent through the
 * mediator as query and command messages. Column mappings come from a fixed list of import-item
 * properties followed by the user-defined cost fields of a cached schema. Templates are turned to
 * and from JSON with the injected serializer, and the default template lists the identity columns
 * of the fixed list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Misazo.MeldeVan.Common.Extensions;
using System.Threading.Tasks;
using MediatR;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.Application.UserDefinedSchema.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls.Excel;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Json;
using Misazo.MeldeVan.Module.Models;
using Misazo.MeldeVan.Module.Properties;

namespace Misazo.MeldeVan.Module.Views.Budgeting.AmaImportMapping
{
    public class AmaImportMappingPresenter : Presenter<IAmaImportMappingView>
    {
        private readonly IMediator _mediator;
        private readonly IJsonSerializer _jsonSerializer;

        public AmaImportMappingPresenter(IAmaImportMappingView view, IMediator mediator, IJsonSerializer jsonSerializer) : base(view)
        {
            _mediator = mediator;
            _jsonSerializer = jsonSerializer;

            // Attaching the command here means every view request for templates, mappings or
            // serialization is routed to the methods below.
            View.WithCommand(new AmaImportMappingViewCommand(getTemplatesAsync: GetTemplatesAsync,
                getMappingsAsync: GetMappingsAsync,
                saveTemplateAsync: SaveTemplateAsync,
                deleteTemplateAsync: DeleteTemplateAsync,
                getDefaultTemplate: GetDefaultTemplate,
                serializeTemplate: SerializeTemplate,
                deserializeTemplate: DeserializeTemplate));
        }

        private Task<List<BudgetSpreadsheetMapping>> GetTemplatesAsync()
        {
            var query = new GetBudgetSpreadsheetMappings();

            return _mediator.Send(query);
        }

        private async Task<List<SpreadsheetMapping>> GetMappingsAsync()
        {
            List<SpreadsheetMapping> mappings = DefaultMappings();
            // User-defined fields are appended after the fixed columns, so the fixed five always
            // come first in the list.
            await AddUserDefinedPropertiesAsync(mappings);

            return mappings;
        }

        private async Task SaveTemplateAsync(BudgetSpreadsheetMapping mapping)
        {
            // Only newly added templates get a fresh version 7 identifier before saving; existing
            // ones keep their Id so the save updates them.
            if (mapping.IsAdded())
                mapping.Id = Guid.CreateVersion7();

            var command = new Save(mapping);
            await _mediator.Send(command);
        }

        private Task DeleteTemplateAsync(BudgetSpreadsheetMapping mapping)
        {
            // Removal is sent as a SoftDelete command rather than a hard delete.
            var command = new SoftDelete(mapping);
            return _mediator.Send(command);
        }

        private BudgetTemplate GetDefaultTemplate()
        {
            // In the fixed list only the post-number mapping is marked as identity, so the default
            // template's Identities holds just that one property name.
            var identities = DefaultMappings()
                .Where(c => c.IsIdentity)
                .Select(c => c.PropertyName)
                .ToList();

            return new BudgetTemplate
            {
                Identities = identities
            };
        }

        /// <summary>
        /// A new list is built on each call, so callers can append to it without affecting later
        /// calls; unit price is the only optional column here.
        /// </summary>
        private static List<SpreadsheetMapping> DefaultMappings()
        {
            return
            [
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
                    .WithOptional(true)
            ];
        }

        private async Task AddUserDefinedPropertiesAsync(List<SpreadsheetMapping> mappings)
        {
            // The schema is requested for the cost field type, so only cost-related user-defined
            // fields become columns.
            var query = new GetCachedUserDefinedSchema(UserDefinedFieldType.Cost);
            var schema = await _mediator.Send(query);

            List<JsonPropertyInfo> userDefinedFields = schema.GetTypedProperties();
            foreach (JsonPropertyInfo field in userDefinedFields)
            {
                // Dynamic mappings are keyed by the field's name and type, labelled with its title
                // and marked optional, so a sheet lacking these columns can still be imported.
                SpreadsheetMapping mapping = SpreadsheetMapping.CreateDynamic<BudgetImportItem>(field.Name, field.Type);
                mapping.Label = field.Title;
                mapping.IsOptional = true;
                mappings.Add(mapping);
            }
        }

        private string SerializeTemplate(BudgetTemplate template)
        {
            return _jsonSerializer.Serialize(template);
        }

        private BudgetTemplate DeserializeTemplate(string json)
        {
            // A failed parse yields an empty template instead of an exception, so a bad or empty
            // JSON string leaves the caller with a blank template.
            var (ok, template) = _jsonSerializer.TryDeserialize<BudgetTemplate>(json);
            if (!ok)
                return new BudgetTemplate();

            return template;
        }
    }
}
