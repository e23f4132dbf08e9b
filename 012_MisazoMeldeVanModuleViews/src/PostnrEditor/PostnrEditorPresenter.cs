namespace Misazo.MeldeVan.Module.Views.PostnrEditor
{
    using MediatR;
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Misazo.MeldeVan.Application.Budget.Command;
    using Misazo.MeldeVan.Application.Budget.Query;
    using Misazo.MeldeVan.Application.Common.Interfaces;
    using Misazo.MeldeVan.Application.Project.Query;
    using Misazo.MeldeVan.Application.User.Query;
    using Misazo.MeldeVan.CompositeUI.Presentation;
    using Misazo.MeldeVan.Common.Extensions;
    using Misazo.MeldeVan.Domain.Custom;
    using Misazo.MeldeVan.Domain.Entities;
    using Misazo.MeldeVan.Domain.Enums;
    using Misazo.MeldeVan.Infrastructure.Constants;
    using Misazo.MeldeVan.Infrastructure.EventTopics;
    using Misazo.MeldeVan.Infrastructure.Interfaces;
    using Misazo.MeldeVan.Module.Properties;

    public class MovePostArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MovePostArgs" /> class.
        /// </summary>
        /// <param name="direction">The direction.</param>
        public MovePostArgs(Direction direction)
        {
            this.Direction = direction;
        }

        public Direction Direction { get; }
    }

    /// <summary>
    /// Class PostnrEditorPresenter.
    /// </summary>
    /// <seealso cref="Misazo.MeldeVan.CompositeUI.Presentation.Presenter{IPostnrEditorView}" />
    public class PostnrEditorPresenter : Presenter<IPostnrEditorView>
    {
        /// <summary>
        /// The events aggregator
        /// </summary>
        private readonly IEventAggregator _events;

        /// <summary>
        /// The mediator
        /// </summary>
        private readonly IMediator _mediator;

        /// <summary>
        /// The project identifier
        /// </summary>
        private readonly Guid _projectId;

        /// <summary>
        /// The addition identifier
        /// </summary>
        private Guid? _additionId;

        private readonly IUser _user;

        /// <summary>
        /// Chapter tree
        /// </summary>
        private PostnrChapterTree _chapterTree;

        private PostNrSchema _postNrSchema;

        private Project _project;

        /// <summary>
        /// Initializes a new instance of the <see cref="PostnrEditorPresenter"/> class.
        /// </summary>
        /// <param name="projectId">The project id.</param>
        /// <param name="revision">The revision.</param>
        /// <param name="view">The view.</param>
        /// <param name="help">Help.</param>
        /// <param name="mediator">The mediator.</param>
        public PostnrEditorPresenter(
            Guid projectId,
            Guid? additionId,
            Revision revision,
            IPostnrEditorView view,
            IUser user,
            IEventAggregator events,
            IOnlineHelp help,
            IMediator mediator)
            : base(view)
        {
            this._projectId = projectId;
            this._additionId = additionId;
            this._user = user;
            this._events = events;
            this._mediator = mediator;
            // Both subscriptions are disposed together with the view, so handlers stop once the
            // view is gone.
            this.View.DisposeWith(
                events.SubscribeTask<ProjectChangedArgs>(this.ProjectChangedAsync),
                events.SubscribeTask<RefreshPostnrEditorArgs>(this.RefreshPostnrEditorAsync));

            this.View.Revision = revision;
            // The delegates read the presenter fields at call time, so after an addition change
            // they see the new addition id, tree and schema.
            this.View.WithCommand(new PostnrEditorViewCommand(
                help.Open,
                this.LoadTreeAsync,
                this.DeleteChapterAsync,
                () => this._postNrSchema,
                this.IsCodeDuplicated,
                this.SaveChapterAsync,
                this.AdditionChangedAsync,
                () => this._additionId is not null,
                () => this._project.IsBudgetLocked || !this._project.IsTextRedigationAllowed,
                () => new PostnrChapter { ProjectId = this._projectId, AdditionId = this._additionId },
                this.PastePostsToChapterAsync,
                () => this._chapterTree,
                this.ProjectChangedAsync,
                this.IsChapterAddingAllowed,
                this.AddNewChapterAsync,
                this.HasWriteRightAsync
                ));

            this.View.RunBeforeViewReady(
                async () =>
                {
                    var project = await this._mediator.Send(new GetProjectById(this._projectId));
                    this._project = project;
                });
        }

        /// <summary>
        /// Projects the changed.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>The project changed.</returns>
        private async Task ProjectChangedAsync(Guid id)
        {
            if (id == this._projectId)
            {
                var project = await this._mediator.Send(new GetProjectById(id));
                this._project = project;

                await this.LoadTreeAsync();
            }
        }

        /// <summary>
        /// Loads the tree.
        /// </summary>
        private async Task LoadTreeAsync()
        {
            // Order matters here. The tree and schema are fetched first because LoadTreeView and
            // the command getters read _chapterTree and _postNrSchema.
            var tree = await this._mediator.Send(new GetChapterTree(this._projectId, this._additionId));
            this._chapterTree = tree;
            await this.LoadSchemaAsync();
            this.LoadTreeView(null);
        }

        /// <summary>
        /// Loads the PostnrSchema.
        /// </summary>
        private async Task LoadSchemaAsync()
        {
            var schema = await this._mediator.Send(new GetPostNrSchema(this._projectId, this._additionId));
            this._postNrSchema = schema;
        }

        /// <summary>
        /// Deletes chapter and all its childs.
        /// </summary>
        /// <param name="chapter">The chapter to delete.</param>
        /// <returns>Yes if all childs are deleted, No if there is a chapter or post connected to item.</returns>
        private async Task<DeleteChapterResult> DeleteChapterAsync(PostnrChapter chapter)
        {
            // The command receives the in-memory tree. On success the view is rebuilt from
            // _chapterTree without fetching it again.
            var result = await this._mediator.Send(new DeleteChapter(chapter, this._chapterTree));
            if (result == Application.Budget.Command.DeleteChapterResult.Success)
            {
                this.LoadTreeView(null);
                this._events.Publish(new ReloadBudgetArgs { PreventPeripheryLoading = true, ProjectId = this._projectId });
                // A deletion can change the schema, so it is reloaded before level views are told
                // to refresh.
                await this.LoadSchemaAsync();
                this._events.Publish(new RefreshPostnrLevelArgs(this._projectId));
            }

            return result;
        }

        /// <summary>
        /// Gets a value indicating whether is the code duplicatedinc chapters at the same level.
        /// </summary>
        /// <param name="chapterCode">The code to check.</param>
        /// <param name="type">The code type to check.</param>
        /// <param name="chapter">The chapter to save.</param>
        /// <returns>True if the chapter code is duplicated.</returns>
        private bool IsCodeDuplicated(string chapterCode, NodeType type, PostnrChapter chapter)
        {
            // This requires a loaded tree. Only the chapter's Id is passed on.
            return this._chapterTree.IsCodeDuplicated(chapter.Id, type, chapterCode);
        }

        /// <summary>
        /// Saves the chapter.
        /// </summary>
        /// <param name="chapter">The chapter to save.</param>
        private async Task SaveChapterAsync(PostnrChapter chapter)
        {
            var result = await this._mediator.Send(new SaveChapter(chapter, this._projectId, this._additionId, this._chapterTree));

            // Only 2 or more posts sharing a number produce a warning; a count of 0 or 1 stays
            // silent.
            if (result.SamePostnrCount > 1)
            {
                this.View.ShowWarning(
                    string.Format(Resources.PostsWithSamePostnrWarning, result.SamePostnrCount, result.PostNrs),
                    null);
            }

            // Budget views are notified only when the command reports that budget data changed.
            if (result.UpdateBudget)
            {
                this._events.Publish(new UpdateBudgetArgs() { ProjectId = this._projectId });
            }
        }

        /// <summary>
        /// Has user the write right or not
        /// </summary>
        /// <param name="right">The right to check.</param>
        /// <returns>True if the user has the write right.</returns>
        private async Task<bool> HasWriteRightAsync(Right right)
        {
            // Permissions are fetched per user and project.
            var permission = await this._mediator.Send(new GetCachedUserPermission(this._user.Id, this._projectId));
            return permission.HasWriteRight(right);
        }

        /// <summary>
        /// Addition has changed.
        /// </summary>
        /// <param name="addition">The new addition.</param>
        /// <returns>Task.</returns>
        private Task AdditionChangedAsync(Addition addition)
        {
            // A null addition clears the addition id, and the tree and schema then reload for the
            // project alone.
            this._additionId = addition?.Id;
            return this.LoadTreeAsync();
        }

        /// <summary>
        /// Paste post to chapter.
        /// </summary>
        /// <param name="chap">The target Chapter.</param>
        /// <param name="budgets">The budgets to copy.</param>
        private Task PastePostsToChapterAsync(PostnrChapter chap, List<Budget> budgets)
        {
            // No view reload or event follows here, so refreshing after a paste is left to the
            // caller.
            return this._mediator.Send(new PastePostsToChapter(chap, budgets, this._chapterTree));
        }

        /// <summary>
        /// Loads the tree view.
        /// </summary>
        /// <param name="toSelect">The chapter to select.</param>
        private void LoadTreeView(PostnrChapter toSelect)
        {
            // Events can still arrive after the view is gone.
            if (this.View is null)
            {
                return;
            }

            var children = this._chapterTree.GetChildren();
            // This is a synthetic node for posts without a chapter. Its Path "/-1/" and
            // WithoutChapterId keep it apart from real chapters.
            var showPostsWithoutChapter = new PostnrChapter
            {
                Name = Resources.ShowPostsWOChapter,
                Id = PostnrChapter.WithoutChapterId,
                AdditionId = this._additionId,
                ProjectId = this._projectId,
                Path = "/-1/",
                IsPredefined = true
            };

            // The synthetic nodes are marked unchanged, so they do not count as edits.
            showPostsWithoutChapter.MarkAsUnchanged();
            // Index 0 makes this node list first under "Show all posts".
            children.Insert(0, showPostsWithoutChapter);

            // This add to "Show all posts" node to the tree view.
            var showAllPosts = new PostnrChapter
            {
                Name = Resources.ShowAllPosts,
                Id = PostnrChapter.AllPostsId,
                AdditionId = this._additionId,
                ProjectId = this._projectId,
                Path = "/",
                Children = children,
                IsPredefined = true
            };

            showAllPosts.MarkAsUnchanged();

            // TreeLoaded stays false while Chapters is replaced, so the view can tell reload
            // events from user actions.
            this.View.TreeLoaded = false;
            this.View.Chapters = [showAllPosts];
            this.View.TreeLoaded = true;
            if (toSelect is not null)
            {
                this.View.SelectNodeByChapter(toSelect);
            }
            else
            {
                // With nothing to select, the first node, "Show all posts", is selected.
                this.View.SelectFirstNode();
            }
        }

        /// <summary>
        /// Is chapter Adding Allowed.
        /// </summary>
        /// <param name="chapter">The chapter.</param>
        /// <param name="addingPosition">The node type.</param>
        /// <returns>The validation result.</returns>
        private ChapterAddingValidationResult IsChapterAddingAllowed(PostnrChapter chapter, NodeType addingPosition)
        {
            return this._chapterTree.IsChapterAddingAllowed(chapter, addingPosition);
        }

        /// <summary>
        /// Adds the new chapter.
        /// </summary>
        /// <param name="chapter">chapter choose on grid.</param>
        /// <param name="type">The node type .</param>
        /// <param name="code">The input chapter code.</param>
        /// <param name="name">The input chapter name.</param>
        /// <returns>New added chapter.</returns>
        private async Task<AddNewChapterResult> AddNewChapterAsync(PostnrChapter chapter, NodeType type, string code, string name)
        {
            var result = await this._mediator.Send(new AddNewChapter(this._projectId, this._additionId, chapter, type, code, name, this._chapterTree));
            if (result.Success)
            {
                this.LoadTreeView(result.NewChapter);
            }

            // The schema is reloaded whenever the command changed it, even when adding failed.
            if (result.SchemaModified)
            {
                await this.LoadSchemaAsync();
                this._events.Publish(new RefreshPostnrLevelArgs(this._projectId));
            }

            return result;
        }

        private async Task RefreshPostnrEditorAsync(RefreshPostnrEditorArgs args)
        {
            // Refresh requests for other projects are ignored.
            if (this.View is not null && args.ProjectId == this._projectId)
            {
                await this.LoadTreeAsync();
                this._events.Publish(new ReloadBudgetArgs { PreventPeripheryLoading = true, ProjectId = this._projectId });
            }
        }

        private async Task ProjectChangedAsync(ProjectChangedArgs args)
        {
            if (this.View is null)
            {
                return;
            }

            // Only a change to this presenter's own project refreshes the lock state in the view.
            if (args.ProjectId == this._projectId)
            {
                var project = await this._mediator.Send(new GetProjectById(this._projectId));
                this._project = project;

                this.View.BudgetLocked();
            }
        }
    }
}
