/*
 * Makes the user-defined field view a view that takes its command, and declares a parameterless
 * delegate that returns a presenter for that view.
 */
using System.Collections.Generic;
using Microsoft.OpenApi;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Module.Views.Settings.UserDefinedField;

public partial interface IUserDefinedFieldView : IViewWithCommand<IUserDefinedFieldViewCommand>
{
}

public delegate IPresenter<IUserDefinedFieldView> UserDefinedFieldFactory();
