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
        var permission = await _mediator.Send(new GetUserPermission(_user.Id));
        // HasWriteRight dereferences this field, so it must not be called before this line has
        // run.
        _permission = permission;

        var schemas = await _mediator.Send(new GetUserDefinedFields());

        // Gives every type listed in View.Entities a schema before the dictionary is built.
        // ToDictionary throws if two stored rows share a Type.
        AddMissingEntities(schemas);

        View.Schemas = schemas.ToDictionary(p => p.Type, p => new JsonSchemaString(p.JsonSchema).ToOpenApiSchema() as IOpenApiSchema);
    }

    private Task SaveAsync(UserDefinedFieldType schemaType, IOpenApiSchema schema)
    {
        // A default type or a null schema is skipped without saving.
        return schemaType == default || schema == null ? Task.CompletedTask : _mediator.Send(new SaveUserDefinedSchema(schemaType, schema));
    }

    private bool HasWriteRight(Right right) => _permission!.HasWriteRight(right);

    private void AddMissingEntities(List<Domain.Entities.UserDefinedField> list)
    {
        View.Entities.ForEach(p =>
        {
            // A Value that is null or not a UserDefinedFieldType throws here.
            var type = (UserDefinedFieldType)p.Value!;

            if (!list.Exists(q => q.Type == type))
            {
                // The placeholder is an empty object schema. It is only added to the list here,
                // not saved.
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
