using System;
using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Module.Views.CopyProject;

/// <summary>
/// Only the project id is passed.
/// </summary>
public delegate IPresenter<ICopyProjectView> CopyProjectFactory(Guid projectId);
