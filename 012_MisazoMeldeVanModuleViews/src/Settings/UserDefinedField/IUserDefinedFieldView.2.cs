using System.Collections.Generic;
using Microsoft.OpenApi;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Module.Views.Settings.UserDefinedField;

public interface IUserDefinedFieldView : IViewWithCommand<IUserDefinedFieldViewCommand>
{
    List<ListItem> Entities { get; }
    /// <summary>
    /// One schema per field type, keyed by UserDefinedFieldType.
    /// </summary>
    Dictionary<UserDefinedFieldType, IOpenApiSchema> Schemas { get; set; }
}

public delegate IPresenter<IUserDefinedFieldView> UserDefinedFieldFactory();
