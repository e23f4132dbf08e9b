/*
 * Contract for the main resource bank view. The presenter pushes in resources, banks, lock flags,
 * a user-defined schema, project mode and editability. It reads back the current bank and the
 * selected resources, and it asks the view to reload, filter, check rights or show errors.
 */
using Microsoft.OpenApi;
using System;
using System.Collections.Generic;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.ResourceBank.Views.ResourceBank;

public interface IResourceBankView : IViewWithCommand<IResourceBankViewCommand>, IView
{
    /// <summary>
    /// Both lock flags are write-only, so their state cannot be read back through this interface.
    /// </summary>
    bool IsBudgetCostLocked { set; }
    bool IsBudgetLocked { set; }

    bool ProjectMode { get; set; }

    List<Resource> Resources { get; set; }

    List<Misazo.MeldeVan.Domain.Entities.ResourceBank> ResourceBanks { get; set; }

    Misazo.MeldeVan.Domain.Entities.ResourceBank CurrentResourceBank { get; }

    IOpenApiSchema UserDefinedSchema { get; set; }

    bool Editable { get; set; }

    void SetViewMode(bool changeButton);

    List<Resource> GetSelectedResources();

    void CheckRights();

    void ShowError(string msg, string title = null);

    void ReloadBank();

    void FilterResources(bool preventHide = false);
}

/// <summary>
/// Both ids are nullable, so the presenter can be built without a project or an addition.
/// </summary>
public delegate IPresenter<IResourceBankView> ResourceBankFactory(Guid? projectId, Guid? additionId);
