using System;
using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Module.Views.CopyProject;

/// <summary>
/// Only the project id is passed.
/// </summary>
public delegate IPresenter<ICopyProjectView> CopyProjectFactory(Guid projectId);

/// <summary>
/// The copy-project dialog: Show asks for the new name and what to copy.
/// </summary>
public interface ICopyProjectView : IViewWithCommand<ICopyProjectViewCommand>, Misazo.MeldeVan.Controls.IDialog
{
}
