/*
 * Declares the work code view contract and a parameterless delegate that returns its presenter.
 * The presenter sets the standards and the market and shows a budget's work code, and the view
 * asks back through its events.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Module.Views.Budgeting.Workcodes;

public delegate IPresenter<IWorkCodeView> WorkCodeFactory();

public interface IWorkCodeView : IViewWithCommand<IWorkCodeViewCommand>
{
    event EventHandler<WorkCodeTextEditArgs> OnApplyWorkCodeToBudget;
    /// <summary>
    /// Invoking a multicast Func returns only the last subscriber's result, so one handler should
    /// answer.
    /// </summary>
    event Func<bool> HasSelectedBudget;
    event EventHandler<AddWorkCodePostsArgs> AddWorkCodePosts;

    List<Standard> Standards        { get; set; }
    ProductMarket Market            { get; set; }

    Task ShowWorkCodeAsync(Budget budget, bool selectCode);

    void SetReadOnly();
}
