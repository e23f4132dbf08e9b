/*
 * Defines a view that edits default project settings through one read-write property, with a
 * parameterless factory delegate that returns its presenter.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.Settings.SimpleAddition;

/// <summary>
/// Interface for a view. 
/// </summary>
public interface ISimpleAdditionView : IViewWithCommand<ISimpleAdditionViewCommand>
{
    DefaultProjectSettings DefaultProjectSettings { get; set; }
}

public delegate IPresenter<ISimpleAdditionView> SimpleAdditionFactory();
