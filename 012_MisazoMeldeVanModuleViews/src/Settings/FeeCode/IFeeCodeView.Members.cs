/*
 * Declares part of a fee code view: a read-write fee code list, a warning method with an optional
 * title, and the factory delegate for its presenter.
 */
using System.Collections.Generic;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.Settings.FeeCode;

public delegate IPresenter<IFeeCodeView> FeeCodeFactory();

public partial interface IFeeCodeView : IViewWithCommand<IFeeCodeViewCommand>
{
    #region Setter and Getter

    List<Domain.Entities.FeeCode> FeeCodes { get; set; }
    void ShowWarning(string msg, string? title = null);

    #endregion
}
