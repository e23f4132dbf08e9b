/*
 * Defines a person search view: the presenter reads the search text held by the view and writes
 * back the matching people as a list.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using System.Collections.Generic;
using Misazo.MeldeVan.Domain.Custom;

namespace Misazo.MeldeVan.Module.Views.Settings.GeneralSettings.PersonalInfo;

/// <summary>
/// Interface for a view. 
/// </summary>
public interface IPersonalInfoView : IViewWithCommand<IPersonalInfoViewCommand>
{
    string       SearchString   { get; }
    List<Person> SearchResult   { set; }
}

public delegate IPresenter<IPersonalInfoView> PersonalInfoFactory();
