/*
 * Declares the revision view contract and a delegate that returns its presenter for a project, an
 * optional addition id and a user permission. The presenter sets the revision list and selects
 * revisions by id, and the view raises FocusedRevisionChanged and RevisionsEliminated.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.Budgeting.Revision;

public delegate IPresenter<IRevisionView> RevisionFactory(Project project, Guid? additionId, UserPermission userPermission);

public interface IRevisionView : IViewWithCommand<IRevisionViewCommand>
{
    event EventHandler<FocusedRevisionChangedArgs> FocusedRevisionChanged; 
    event EventHandler RevisionsEliminated; 
    /// <summary>
    /// Written with the full namespace, which keeps the name Revision tied to the entity type.
    /// </summary>
    List<Misazo.MeldeVan.Domain.Entities.Revision> Revisions       { get; set; }

    /// <summary>
    /// The bool passed in decides whether events are switched off.
    /// </summary>
    void DisableEvents(bool stat);
    void ShowWarning(string msg, string title = null);
    bool ShowYesNoWarning(string msg, string title = null);
    Task SetAdditionAsync(Addition addition);
    Task RefreshDataAsync();
    void SelectRevision(Guid revisionId);
}
