/*
 * Connects a post-selection view to application requests. The constructor gives the view a command
 * object built from four callbacks. Each callback either sends a MediatR request scoped to the
 * stored project or tender id, or builds an editor view. Saving the selected posts also publishes
 * a tender-budget-changed event when the save reports a change, so other subscribers can react.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MediatR;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Application.Tender.Command;
using Misazo.MeldeVan.Application.Tender.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Comparers;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Module.Views.PostnrEditor;

namespace Misazo.MeldeVan.Budgeting.Views.Subcontractor.PostSelector;

public class PostSelectorPresenter : Presenter<IPostSelectorView>
{
  private readonly Guid _tenderId;
  /// <summary>
  /// May be null; it is passed unchanged to the editor factory.
  /// </summary>
  private readonly Guid? _additionId;
  private readonly Guid _projectId;
  private readonly IMediator _mediator;
  private readonly IEventAggregator _events;
  private readonly PostnrEditorFactory _postnrEditorFactory;

  public PostSelectorPresenter(
    Guid projectId,
    Guid tenderId,
    Guid? additionId,
    IPostSelectorView view,
    IEventAggregator events,
    PostnrEditorFactory postnrEditorFactory,
    IMediator mediator) 
    : base(view)
  {
    _projectId = projectId;
    _mediator = mediator;
    _tenderId = tenderId;
    _additionId = additionId;
    _events = events;
    _postnrEditorFactory = postnrEditorFactory;
    
    // The view receives callbacks rather than the presenter, and they are passed by position, so
    // their order must match the command's constructor parameters.
    View.WithCommand(new PostSelectorViewCommand(
      GetPostnrEditor,
      PostsSelectedAsync,
      GetBudgetComparerAsync,
      GetTenderBudgetsAsync));
  }

  private Task<BudgetComparer> GetBudgetComparerAsync() =>
    _mediator.Send(new GetBudgetComparer(_projectId));
  private Task<List<TenderBudget>> GetTenderBudgetsAsync() =>
    _mediator.Send(new GetTenderBudgets(_tenderId));
  
  private async Task<SaveSelectedPostsResult> PostsSelectedAsync(List<TenderBudget> posts)
  {
    var result = await _mediator.Send(new SaveSelectedPosts(_tenderId, posts));
    // The event fires only after the save completes and only when the result flags a change. It
    // carries just the project id.
    if (result.TenderBudgetChanged)
    {
      _events.Publish(new TenderBudgetChangedArgs { ProjectId = _projectId });
    }
    return result;
  }

  /// <summary>
  /// The factory is invoked on every call with a null third argument, and only its View is handed
  /// back.
  /// </summary>
  private Module.Views.PostnrEditor.IPostnrEditorView GetPostnrEditor() =>
    _postnrEditorFactory(_projectId, _additionId, null).View;
}
