/*
 * Contract for a dialog working with resource banks and groups. The presenter sets both lists and
 * can show an error or a yes/no warning whose answer comes back as a bool. A factory delegate
 * builds its presenter.
 */
using System.Collections.Generic;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.ResourceBank.Views.AddBank;

public delegate IPresenter<IAddBankView> AddBankFactory();

public interface IAddBankView : IViewWithCommand<IAddBankViewCommand>, Controls.IDialog
{
    List<Misazo.MeldeVan.Domain.Entities.ResourceBank> ResourceBanks { get; set; }
    List<Misazo.MeldeVan.Domain.Entities.ResourceGroup> ResourceGroups { get; set; }

    void ShowError(string msg, string title = null);

    bool ShowYesNoWarning(string msg, string title = null);
}
