/*
 * Connects the budget view to MediatR requests scoped to one project. The constructor gives the
 * view a command whose callbacks fetch budget posts, build the chapter tree and load info for a
 * chosen post, each by sending a request through the mediator.
 */
using MediatR;
using Misazo.MeldeVan.Application.MasterProject.Models;
using Misazo.MeldeVan.Application.MasterProject.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.MasterProject.Views.Budget;

public class BudgetPresenter : Presenter<IBudgetView>
{
    private readonly Guid _projectId;
    private readonly IMediator _mediator;

    public BudgetPresenter(Guid projectId, IBudgetView view, IMediator mediator) : base(view)
    {
        _projectId = projectId;
        _mediator = mediator;

        View.WithCommand(new BudgetViewCommand(GetBudgetPostsAsync, GetChapterTreeAsync, post => _mediator.Send(new LoadBudgetPostInfo(post))));
    }
    
    private Task<List<BudgetPost>> GetBudgetPostsAsync() => _mediator.Send(new GetBudgetPosts(_projectId));
    private Task<Domain.Custom.PostnrChapterTree> GetChapterTreeAsync() => _mediator.Send(new GetChapterTrees(_projectId, Properties.Resources.PostsWoChapter));
}
