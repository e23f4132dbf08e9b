/*
 * Contract between the user-defined field view and its presenter: the view exposes the selectable
 * entity types and one schema per type. Command members have default bodies, so an unwired member
 * does nothing or, for HasWriteRight, denies the right.
 */
using Misazo.MeldeVan.Generator;
using Microsoft.OpenApi;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Module.Views.Settings.UserDefinedField;

public partial interface IUserDefinedFieldView : IViewWithCommand<IUserDefinedFieldViewCommand>
{
    List<ListItem> Entities { get; }
    Dictionary<UserDefinedFieldType, IOpenApiSchema> Schemas { get; set; }
}

[DelegatingContractImplementation]
public partial interface IUserDefinedFieldViewCommand : ICommand
{
    Task ViewReadyAsync() => Task.CompletedTask;

    Task SaveAsync(UserDefinedFieldType schemaType, IOpenApiSchema schema) => Task.CompletedTask;
    bool HasWriteRight(Right right) => false;

    void ShowHelp(HelpChapters chapter) { }
}
