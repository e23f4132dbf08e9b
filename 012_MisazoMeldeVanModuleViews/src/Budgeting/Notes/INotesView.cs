/*
 * Declares the notes view contract and a delegate that returns its presenter for a project id. The
 * presenter passes the ordered budgets, and the view reports a chosen note as two Guid values.
 */
using System;
using System.Collections.Generic;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.Budgeting.Notes;

public delegate IPresenter<INotesView> NotesFactory(Guid projectId);

public interface INotesView : IViewWithCommand<INotesViewCommand>
{
    /// <summary>
    /// Both arguments are Guid values, so subscribers must keep the order the sender uses.
    /// </summary>
    event Action<Guid, Guid> NoteSelected;

    void SetOrderedFilteredBudgets(List<Budget> budgets);
    void ShowUnreadNotes();
}
