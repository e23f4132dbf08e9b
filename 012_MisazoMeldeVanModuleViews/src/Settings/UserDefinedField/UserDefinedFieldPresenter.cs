/*
 * Loads the user-defined field schema for each entity type, hands them to the view as OpenAPI
 * schemas, and saves edited schemas through the mediator. The constructor wires the view's command
 * to the private methods below. ViewReadyAsync has to run first: it caches the user's permission
 * that HasWriteRight reads, fills the entity list, gives any type without a stored schema an empty
 * object schema, and converts every schema into a dictionary keyed by type.
 */
using MediatR;
using Microsoft.OpenApi;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.UserDefinedSchema.Command;
using Misazo.MeldeVan.Application.UserDefinedSchema.Query;
using Misazo.MeldeVan.Application.User.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Json;

namespace Misazo.MeldeVan.Module.Views.Settings.UserDefinedField;

public class UserDefinedFieldPresenter : Presenter<IUserDefinedFieldView>
{
    private readonly IUser _user;
    private readonly IMediator _mediator;
    private UserPermission? _permission;

    public UserDefinedFieldPresenter(IUserDefinedFieldView view,
        IUser user,
        IMediator mediator,
        IOnlineHelp help) : base(view)
    {
        _user = user;
        _mediator = mediator;

        View.WithCommand(new UserDefinedFieldViewCommand(
            ViewReadyAsync,
            SaveAsync,
            HasWriteRight,
            help.Open
        ));
    }

    private async Task ViewReadyAsync()
    {
        // Cached for HasWriteRight, which the view can only call after this load has finished.
        var permission = await _mediator.Send(new GetUserPermission(_user.Id));
        _permission = permission;

        var schemas = await _mediator.Send(new GetUserDefinedFields());

        // The types a field can be defined for, listed before the view binds them.
        View.Entities.AddRange(
        [
            new(WrittingSystem.I("52cb16e4-0a86-4077-93b5-c89ed02b1aff", "Budget"), UserDefinedFieldType.Budget),
            new(WrittingSystem.I("c47e3e43-e5df-42a8-803b-b61ee5bca502", "Addition"), UserDefinedFieldType.Addition),
            new(WrittingSystem.I("8e1c8627-099a-4894-b730-0ee24d327615", "Incoming invoice"), UserDefinedFieldType.IncomingInvoice),
            new(WrittingSystem.I("a81b4ea5-ce4b-45d8-9638-ca89be44e7d4", "Incoming invoice item"), UserDefinedFieldType.IncomingInvoiceItem),
            new(WrittingSystem.I("bc1f766a-7556-4b53-93c9-069d6c570a8d", "Resource"), UserDefinedFieldType.Resource),
            new(WrittingSystem.I("9a5fc04d-6a65-4948-98fe-5e94dceace3c", "Tender"), UserDefinedFieldType.Tender),
            new(WrittingSystem.I("6dea3a67-05d2-4ecf-9a1e-977c10ddc091", "Subcontractor"), UserDefinedFieldType.Subcontractor),
            new(WrittingSystem.I("b77289fe-7002-412c-ab35-09f8e9b48dbc", "Project"), UserDefinedFieldType.Project),
            new(WrittingSystem.I("8c38c306-e82c-49df-8e7d-fd7a997dff0c", "Customer"), UserDefinedFieldType.Customer),
        ]);

        // Has to follow AddRange, because it walks View.Entities. For example, if only Budget is
        // stored, the other eight listed types each get a new entry, so every listed type ends up
        // with a key in Schemas.
        AddMissingEntities(schemas);

        // ToDictionary throws if the stored list holds two entries of the same Type.
        View.Schemas = schemas.ToDictionary(p => p.Type, p => new JsonSchemaString(p.JsonSchema).ToOpenApiSchema() as IOpenApiSchema);
    }

    private Task SaveAsync(UserDefinedFieldType schemaType, IOpenApiSchema schema)
    {
        // A default (zero) type or a null schema makes the call return a completed task without
        // sending anything.
        return schemaType == default || schema == null ? Task.CompletedTask : _mediator.Send(new SaveUserDefinedSchema(schemaType, schema));
    }

    /// <summary>
    /// Throws if called before ViewReadyAsync has set _permission.
    /// </summary>
    private bool HasWriteRight(Right right) => _permission!.HasWriteRight(right);

    private void AddMissingEntities(List<Domain.Entities.UserDefinedField> list)
    {
        View.Entities.ForEach(p =>
        {
            // Each entity item's Value holds the enum it was created with, so this cast works only
            // for items built like those in ViewReadyAsync.
            var type = (UserDefinedFieldType)p.Value!;

            if (!list.Exists(q => q.Type == type))
            {
                // Added to the caller's list in place, so the empty object schema is also
                // converted to OpenAPI in ViewReadyAsync. It is not saved unless SaveAsync is
                // called for that type.
                var entity = new Domain.Entities.UserDefinedField
                {
                    Id = Guid.CreateVersion7(),
                    Type = type,
                    JsonSchema = new OpenApiSchema { Type = JsonSchemaType.Object }.ToJson()
                };

                list.Add(entity);
            }
        });
    }
}
