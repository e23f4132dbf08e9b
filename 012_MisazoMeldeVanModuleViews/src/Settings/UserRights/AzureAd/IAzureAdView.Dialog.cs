/*
 * Declares part of a dialog view that combines the command-based view contract with the IDialog
 * interface, plus its presenter factory.
 */
using System.Collections.Generic;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.Settings.UserRights.AzureAd;

public delegate IPresenter<IAzureAdView> AzureAdFactory();

public partial interface IAzureAdView : IViewWithCommand<IAzureAdViewCommand>, IDialog
{
}
