/*
 * Connects an import-mapping view to the storage of invoice spreadsheet templates and to the
 * column definitions those templates map. The constructor gives the view one command object made
 * of delegates, and the view calls them to build columns, list, create, save and delete templates,
 * and convert templates to and from JSON. Storage and schema lookups go through the mediator.
 * Columns are a fixed list for the import mode, followed by user-defined fields from a cached
 * schema. Creating a template builds those columns first, so the template can record which ones
 * are identity columns.
 */
using MediatR;
using Microsoft.OpenApi;
using Misazo.MeldeVan.Application.Shared;
using Misazo.MeldeVan.Application.UserDefinedSchema;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls.Excel;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Invoicing.Models;
using Misazo.MeldeVan.Invoicing.Properties;
using Misazo.MeldeVan.Json;

namespace Misazo.MeldeVan.Invoicing.Views.ImportMapping;

public class ImportMappingPresenter : Presenter<IImportMappingView>
{
    private readonly IMediator _mediator;
    private readonly IJsonSerializer _jsonSerializer;

    public ImportMappingPresenter(IImportMappingView view, IMediator mediator, IJsonSerializer jsonSerializer)
        : base(view)
    {
        _mediator = mediator;
        _jsonSerializer = jsonSerializer;

        // The delegates are passed by position, so their order must match the parameter order of
        // ImportMappingViewCommand. Swapping two delegates of the same type would compile but wire
        // the wrong action.
        View.WithCommand(new ImportMappingViewCommand(
            GetInvoiceMappingsAsync,
            SaveTemplateAsync,
            DeleteTemplateAsync,
            CreateTemplateAsync,
            GetTemplatesAsync,
            SerializeTemplate,
            DeserializeTemplate));
    }

    private Task SaveTemplateAsync(InvoiceSpreadsheetMapping mapping) =>
        _mediator.Send(new Application.Shared.Command.Save(mapping));

    /// <summary>
    /// Deletion sends a SoftDelete command with the whole mapping, not just its Id.
    /// </summary>
    private Task DeleteTemplateAsync(InvoiceSpreadsheetMapping mapping) =>
        _mediator.Send(new Application.Shared.Command.SoftDelete(mapping));

    /// <summary>
    /// Builds the ordered column list for one import mode, and the order of the Add calls is the
    /// order the columns are offered in. In both modes CustomerCode and CustomerName carry the
    /// supplier labels. Any mode other than Expense or Income falls through the switch and returns
    /// an empty list without querying a schema.
    /// </summary>
    private async Task<List<SpreadsheetMapping>> GetInvoiceMappingsAsync(InvoiceImportMode mode)
    {
        List<SpreadsheetMapping> mappings = [];

        switch (mode)
        {
            case InvoiceImportMode.Expense:
                // Expense has two identity columns, CustomerCode and InvoiceNr. Every column
                // except CustomerName, InvoiceDate and Amount is optional.
                mappings.Add(
                    SpreadsheetMapping.Create<SpreadsheetInvoice>(c => c.CustomerCode).WithLabel(Resources.SupplierCode).WithIdentity());
                mappings.Add(
                    SpreadsheetMapping.Create<SpreadsheetInvoice>(c => c.CustomerName).WithLabel(Resources.SupplierName));
                mappings.Add(
                    SpreadsheetMapping.Create<SpreadsheetInvoice>(c => c.InvoiceNr).WithLabel(Resources.InvoiceNr).WithIdentity());
                mappings.Add(
                    SpreadsheetMapping.Create<SpreadsheetInvoice>(c => c.VoucherNr).WithLabel(Resources.VoucherNr).WithOptional());
                mappings.Add(
                    SpreadsheetMapping.Create<SpreadsheetInvoice>(c => c.InvoiceArrived).WithLabel(Resources.InvoiceArrived).WithOptional());
                mappings.Add(
                    SpreadsheetMapping.Create<SpreadsheetInvoice>(c => c.InvoiceDate).WithLabel(Resources.InvoiceDate));
                mappings.Add(
                    SpreadsheetMapping.Create<SpreadsheetInvoice>(c => c.InvoiceDeadline).WithLabel(Resources.InvoiceDeadline).WithOptional());
                mappings.Add(
                    SpreadsheetMapping.Create<SpreadsheetInvoice>(c => c.Amount).WithLabel(Resources.Amount));
                mappings.Add(
                    SpreadsheetMapping.Create<SpreadsheetInvoice>(c => c.OrderNr).WithLabel(Resources.OrderNr).WithOptional());
                mappings.Add(
                    SpreadsheetMapping.Create<SpreadsheetInvoice>(c => c.ImportId).WithLabel(Resources.ImportId).WithOptional());
                
                // User-defined fields are read from the VendorInvoice schema and appended after
                // the fixed columns.
                var schemaExpense = await _mediator.Send(new Application.UserDefinedSchema.Query.GetCachedUserDefinedSchema(UserDefinedFieldType.VendorInvoice));
                AddUserDefinedProperties(mappings, schemaExpense);
                break;
            case InvoiceImportMode.Income:
                mappings.Add(
                    SpreadsheetMapping.Create<SpreadsheetInvoice>(c => c.CustomerCode).WithLabel(Resources.SupplierCode).WithIdentity());
                mappings.Add(
                    SpreadsheetMapping.Create<SpreadsheetInvoice>(c => c.CustomerName).WithLabel(Resources.SupplierName));
                mappings.Add(
                    SpreadsheetMapping.Create<SpreadsheetInvoice>(c => c.InvoiceNr).WithLabel(Resources.InvoiceNr).WithIdentity());
                mappings.Add(
                    SpreadsheetMapping.Create<SpreadsheetInvoice>(c => c.VoucherNr).WithLabel(Resources.VoucherNr).WithOptional());
                mappings.Add(
                    SpreadsheetMapping.Create<SpreadsheetInvoice>(c => c.InvoiceDate).WithLabel(Resources.InvoiceDate));
                // Income adds ProjectNr as a third identity column. It also adds AdditionNr and
                // CostGroupCode, and moves InvoiceArrived and InvoiceDeadline to the end.
                mappings.Add(
                    SpreadsheetMapping.Create<SpreadsheetInvoice>(c => c.ProjectNr).WithLabel(Resources.ProjectNumber).WithIdentity());
                mappings.Add(
                    SpreadsheetMapping.Create<SpreadsheetInvoice>(c => c.AdditionNr).WithLabel(Resources.AdditionNumber).WithOptional());
                mappings.Add(
                    SpreadsheetMapping.Create<SpreadsheetInvoice>(c => c.CostGroupCode).WithLabel(Resources.CostGroupCode).WithOptional());
                mappings.Add(
                    SpreadsheetMapping.Create<SpreadsheetInvoice>(c => c.Amount).WithLabel(Resources.Amount));
                mappings.Add(
                    SpreadsheetMapping.Create<SpreadsheetInvoice>(c => c.OrderNr).WithLabel(Resources.OrderNr).WithOptional());
                mappings.Add(
                    SpreadsheetMapping.Create<SpreadsheetInvoice>(c => c.ImportId).WithLabel(Resources.ImportId).WithOptional());
                mappings.Add(
                    SpreadsheetMapping.Create<SpreadsheetInvoice>(c => c.InvoiceArrived).WithLabel(Resources.InvoiceArrived).WithOptional());
                mappings.Add(
                    SpreadsheetMapping.Create<SpreadsheetInvoice>(c => c.InvoiceDeadline).WithLabel(Resources.InvoiceDeadline).WithOptional());

                // Income reads its user-defined fields from the CustomerInvoice schema instead.
                var schemaIncome = await _mediator.Send(new Application.UserDefinedSchema.Query.GetCachedUserDefinedSchema(UserDefinedFieldType.CustomerInvoice));
                AddUserDefinedProperties(mappings, schemaIncome);
                break;
        }

        return mappings;
    }

    /// <summary>
    /// Creates and persists a new template for a mode. For Income, the identities are the
    /// PropertyName values of the CustomerCode, InvoiceNr and ProjectNr mappings, because dynamic
    /// fields are added without WithIdentity.
    /// </summary>
    private async Task<InvoiceSpreadsheetMapping> CreateTemplateAsync(string name, InvoiceImportMode mode)
    {
        var mappings = await GetInvoiceMappingsAsync(mode);
        var identities = mappings.Where(c => c.IsIdentity).Select(c => c.PropertyName).ToList();
        var template = new InvoiceTemplate
        {
            Identities = identities,
        };

        var mapping = new InvoiceSpreadsheetMapping
        {
            Id = Guid.CreateVersion7(),
            TemplateName = name?.Trim(),
            Map = _jsonSerializer.Serialize(template),
            ImportMode = mode
        };

        // The save finishes before the mapping is returned, so the caller only receives a template
        // that has already been sent for storage. Because of ConfigureAwait(false), the return may
        // run off the caller's context.
        await SaveTemplateAsync(mapping).ConfigureAwait(false);

        return mapping;
    }

    private Task<List<InvoiceSpreadsheetMapping>> GetTemplatesAsync() =>
        _mediator.Send(new Application.IncomingInvoice.Query.GetInvoiceSpreadsheetMappings());

    /// <summary>
    /// Turns each typed property of the schema into an optional dynamic column, labelled with the
    /// property's Title. The columns are appended in the order GetTypedProperties yields them.
    /// </summary>
    private static void AddUserDefinedProperties(List<SpreadsheetMapping> mappings, IOpenApiSchema schema)
    {
        foreach (var dynProp in schema.GetTypedProperties())
        {
            var mapping = SpreadsheetMapping.CreateDynamic<SpreadsheetInvoice>(dynProp.Name, dynProp.Type)
                 .WithLabel(dynProp.Title)
                 .WithOptional();

            mappings.Add(mapping);
        }
    }

    private string SerializeTemplate(InvoiceTemplate template) => _jsonSerializer.Serialize(template);

    /// <summary>
    /// On a failed TryDeserialize, this returns a new empty InvoiceTemplate instead of throwing, so
    /// an unreadable stored Map loads as a blank template.
    /// </summary>
    private InvoiceTemplate DeserializeTemplate(string json)
    {
        var (success, result) = _jsonSerializer.TryDeserialize<InvoiceTemplate>(json);
        return success ? result : new InvoiceTemplate();
    }
}
