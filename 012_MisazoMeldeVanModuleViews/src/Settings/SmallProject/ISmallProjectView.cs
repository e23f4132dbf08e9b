/*
 * Defines a view that edits a single small project entity through one read-write property, with a
 * parameterless presenter factory.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.Settings.SmallProject;

/// <summary>
/// Interface for a view. 
/// </summary>
public interface ISmallProjectView : IViewWithCommand<ISmallProjectViewCommand>
{
    Domain.Entities.SmallProject SmallProject { get; set; }
}

public delegate IPresenter<ISmallProjectView> SmallProjectFactory();
