/*
 * Declares the price request view contract and a delegate that returns its presenter for a project
 * and an addition. The presenter sets the contracts and resets or reloads the view, and the view
 * reports changes through ContractChanged.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Misazo.MeldeVan.Application.Tender.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.Budgeting.PriceRequest;

public delegate IPresenter<IPriceRequestView> PriceRequestFactory(Project project, Addition addition);

public interface IPriceRequestView : IViewWithCommand<IPriceRequestViewCommand>
{
    event EventHandler<ContractChangedArgs> ContractChanged;
    List<ContractPost> Contracts    { get; set; }
    void Reset();
    /// <summary>
    /// Asynchronous, unlike Reset, so callers await it.
    /// </summary>
    Task ReloadViewAsync();
}
