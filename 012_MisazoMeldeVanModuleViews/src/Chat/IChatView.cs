/*
 * Declares the chat view contract and a delegate that returns its presenter for a project id. The
 * presenter sets the budget, highlights notes by id and sets the save flag.
 */
using System;
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.Chat;

public delegate IPresenter<IChatView> ChatFactory(Guid projectId);

public interface IChatView : IViewWithCommand<IChatViewCommand>
{
    Task SetBudgetAsync(Budget budget);
    void HighlightNote(Guid id);
    bool DoSaveBudget { set; }
}
